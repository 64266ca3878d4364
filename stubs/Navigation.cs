// Stand-in for ABP's navigation package and its permission check.
using System.Security.Claims;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public static class StandardMenus
{
    public const string Main = "Main";
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public record ApplicationMenuItem(string Name, string DisplayName, string Url = null)
{
    public List<ApplicationMenuItem> Items { get; } = new();

    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public record MenuConfigurationContext(ApplicationMenuItem Menu, IServiceProvider ServiceProvider)
{
    public IStringLocalizer<T> GetLocalizer<T>() => ServiceProvider.GetRequiredService<IStringLocalizer<T>>();

    /// <summary>
    /// In this stub a permission is granted only when Thread.CurrentPrincipal holds a Permission
    /// claim with that name, while ABP asks its authorization service instead.
    /// </summary>
    public Task<bool> IsGrantedAsync(string name) =>
        Task.FromResult((Thread.CurrentPrincipal as ClaimsPrincipal)?.HasClaim("Permission", name) == true);
}

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider services) : ITransientDependency
{
    public async Task<ApplicationMenuItem> GetAsync(string menuName)
    {
        var menu = new ApplicationMenuItem(menuName, menuName);
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(new MenuConfigurationContext(menu, services));
        }
        return menu;
    }
}
