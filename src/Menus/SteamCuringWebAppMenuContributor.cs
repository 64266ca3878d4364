/*
 * Adds a steam-curing group to the main menu, with one link for each of three permissions the
 * current user holds. ConfigureMenuAsync is the entry point for every menu being built and only
 * goes on to ConfigureMainMenuAsync for the main menu. The group is attached only if at least one
 * permission check succeeded, so a user with none of them sees no empty heading.
 */
using Zalvotia.Ics.SteamCuring.Localization;
using Microsoft.Extensions.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.SteamCuring.Web.Menus;

public class SteamCuringWebAppMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Any other menu, such as a user or toolbar menu, is left untouched.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<SteamCuringResource>();
        // The group has no URL, so it only serves as a container for the links added below.
        var group = new ApplicationMenuItem("SteamCuring", l["Menu:SteamCuring"]);
        // This permission name must match the defined permission exactly, or the link stays
        // hidden.
        if (await context.IsGrantedAsync("SteamCuring.SteamCuringBeamManagement"))
        {
            group.AddItem(
                new ApplicationMenuItem(
                    "SteamCuring.SteamCuringBeamManagement",
                    l["Menu:SteamCuringBeamManagementHome"],
                    "/SteamCuringBeamManagement/Home"
                )
            );
        }
        if (await context.IsGrantedAsync("SteamCuring.SteamCuringBeamRecord"))
        {
            group.AddItem(
                new ApplicationMenuItem(
                    "SteamCuring.SteamCuringBeamRecord",
                    l["Menu:SteamCuringBeamRecord"],
                    "/SteamCuring/Records/SteamCuringBeamRecord"
                )
            );
        }
        if (await context.IsGrantedAsync("SteamCuring.SteamCuringRecord"))
        {
            group.AddItem(
                new ApplicationMenuItem(
                    "SteamCuring.SteamCuringRecord",
                    l["Menu:SteamCuringRecord"],
                    "/SteamCuring/Records/SteamCuringRecord"
                )
            );
        }
        // For example, a user holding only the record permission gets a group with a single link.
        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}
