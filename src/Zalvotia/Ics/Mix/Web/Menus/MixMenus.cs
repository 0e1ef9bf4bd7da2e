/*
 * Holds the Mix menu item names, each built from the "Mix" prefix, so that MixClient becomes
 * "Mix.MixClient". The menu contributor writes its item names as literals, so changing a value
 * here does not change the menu.
 */
namespace Zalvotia.Ics.Mix.Web.Menus
{
    public class MixMenus
    {
        public const string Prefix = "Mix";
        public const string MixClient = Prefix + ".MixClient";
        public const string MixTask = Prefix + ".MixTask";
        public const string MixRecord = Prefix + ".MixRecord";
        public const string MixTray = Prefix + ".MixTray";
        public const string MixTrayDetail = Prefix + ".MixTrayDetail";
        public const string ZLReport = Prefix + ".ZLReport";
        public const string ReportMonthly = Prefix + ".ReportMonthly";
        public const string ReportDay = Prefix + ".ReportDay";
	}
}
