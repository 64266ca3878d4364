/*
 * Builds and initializes the web app module, then asks MenuManager for menus under different
 * granted permissions, which the local GroupsAsync helper sets as claims on the thread principal.
 * No group appears when nothing is granted or for a menu other than Main. With both permissions
 * granted, Main has one group, Steam curing, whose two URLs come in a fixed order.
 */
using System.Security.Claims;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.SteamCuring.Web.Tests;

[TestClass]
public class SteamCuringWebAppMenuContributorTests
{
    [TestMethod]
    public async Task MainMenuGetsOneGroupOfTheGrantedEntries()
    {
        using var app = await AbpApplicationFactory.CreateAsync<SteamCuringWebAppModule>();
        await app.InitializeAsync();
        async Task<List<ApplicationMenuItem>> GroupsAsync(string menu, params string[] granted)
        {
            Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(granted.Select(name => new Claim("Permission", name))));
            return (await app.ServiceProvider.GetRequiredService<MenuManager>().GetAsync(menu)).Items;
        }

        Assert.IsEmpty(await GroupsAsync(StandardMenus.Main));
        Assert.IsEmpty(await GroupsAsync("Other", "SteamCuring.SteamCuringRecord"));
        var group = (await GroupsAsync(StandardMenus.Main, "SteamCuring.SteamCuringBeamManagement", "SteamCuring.SteamCuringRecord")).Single();
        Assert.AreEqual("Steam curing", group.DisplayName);
        CollectionAssert.AreEqual(new[] { "/SteamCuringBeamManagement/Home", "/SteamCuring/Records/SteamCuringRecord" }, group.Items.Select(item => item.Url).ToArray());
    }
}
