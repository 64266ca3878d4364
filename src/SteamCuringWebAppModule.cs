/*
 * Plugs the steam-curing web UI into the host: this assembly's pages and controllers, embedded
 * files, validation localization, menu contributor and AutoMapper profiles. The assembly is added
 * as an MVC application part during PreConfigureServices, so it is in place before the MVC builder
 * is set up.
 */
using Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme.WebApp;
using Zalvotia.Ics.SteamCuring.Localization;
using Zalvotia.Ics.SteamCuring.Web.Menus;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.SteamCuring.Web;

[DependsOn(typeof(SteamCuringWebSharedModule))]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiThemeWebAppModule))]
public class SteamCuringWebAppModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options => {
                // Data-annotation messages for this assembly's models are localized through
                // SteamCuringResource.
                options.AddAssemblyResource(typeof(SteamCuringResource), typeof(SteamCuringWebAppModule).Assembly);});
        PreConfigure<IMvcBuilder>(mvcBuilder => {mvcBuilder.AddApplicationPartIfNotExists(typeof(SteamCuringWebAppModule).Assembly);});
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // This contributor is what adds the steam-curing menu group.
        Configure<AbpNavigationOptions>(options =>{options.MenuContributors.Add(new SteamCuringWebAppMenuContributor());});
        Configure<AbpVirtualFileSystemOptions>(options => {options.FileSets.AddEmbedded<SteamCuringWebAppModule>();});
        context.Services.AddAutoMapperObjectMapper<SteamCuringWebAppModule>();
        // With validate set to true, AutoMapper checks this assembly's mapping configuration.
        Configure<AbpAutoMapperOptions>(options => {options.AddMaps<SteamCuringWebAppModule>(validate: true);});
    }
}
