/*
 * Adds the Mix section to the application's main menu and ignores every other menu. Each child
 * entry is added only if the current user holds its own permission, and the permission names are
 * separate strings from the menu item names. The section is attached only when at least one child
 * was added. For example, a user granted only Mix.MixClient sees a Mix group with a single client
 * entry, and a user with none of the five permissions sees no Mix group at all.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.Mix.Web.Menus;

public class MixMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // ABP calls the contributor for each menu it builds, so this check keeps the items out of
        // any other menu.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        //Add main menu items.
        var l = context.GetLocalizer<MixResource>();
        // The arguments after the display text are the URL and icon, both null because the group
        // only holds children, and 1000 for the sort order.
        var group = new ApplicationMenuItem(
            "Mix",
            l["Menu:Mix"],
            null, null, 1000
        );
        
        //任务单
        if (await context.IsGrantedAsync("Mix.MixRecord"))
        {
            group.AddItem(new ApplicationMenuItem(
                "Mix.MixRecord",
                l["Menu:MixRecord"],
                url: "/Mix/Records/MixRecord"
            ));
        }
        //月报
        if (await context.IsGrantedAsync("Mix.MixReport.ReportMonthly"))
        {
        group.AddItem(new ApplicationMenuItem(
            "Mix.ReportMonthly",
            l["Menu:ReportMonthly"],
            url: "/Mix/Reports/Monthly"
        ));
        }
        //日报
        if (await context.IsGrantedAsync("Mix.MixReport.ReportDay"))
        {
            group.AddItem(new ApplicationMenuItem(
                 "Mix.ReportDay",
                 l["Menu:ReportDay"],
                 url: "/Mix/Reports/Day"
            ));
        }
        //质量报表
        if (await context.IsGrantedAsync("Mix.MixReport.ZLReport"))
        {
            group.AddItem(new ApplicationMenuItem(
                 "Mix.ZLReport",
                 l["Menu:ZLReport"],
                 url: "/Mix/Reports/ZLReport"
            ));
        }
        //客户
        if (await context.IsGrantedAsync("Mix.MixClient"))
        {
            group.AddItem(new ApplicationMenuItem(
                "Mix.MixClient",
                l["Menu:MixClient"],
                url: "/Mix/Clients/MixClient"
            ));
        }

        // An empty group is not added, so users with no permissions never see a heading that has
        // nothing under it.
        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}
