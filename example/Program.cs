/*
 * Builds and initializes the web app module, turns every argument after the first into a
 * Permission claim on the thread principal, then prints the groups and item URLs of the menu named
 * by the first argument.
 */
#:project ../src/Zalvotia.Ics.SteamCuring.Web.csproj
using System.Security.Claims;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.SteamCuring.Web;

using var app = await AbpApplicationFactory.CreateAsync<SteamCuringWebAppModule>();
await app.InitializeAsync();
Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(args.Skip(1).Select(name => new Claim("Permission", name))));
var menu = await app.ServiceProvider.GetRequiredService<MenuManager>().GetAsync(args[0]);
foreach (var group in menu.Items)
{
    Console.WriteLine(group.DisplayName);
    foreach (var item in group.Items)
    {
        Console.WriteLine($"  {item.DisplayName} {item.Url}");
    }
}
