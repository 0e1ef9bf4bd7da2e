// Stand-in for the maker's unpublished ECharts package.
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.Modularity;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;

/// <summary>
/// Script contributors; DependsOn makes the ECharts script come before the helper.
/// </summary>
public class EchartsScriptContributor : BundleContributor
{
	public override void ConfigureBundle(BundleConfigurationContext context) => context.Files.Add("/libs/echarts/dist/echarts.min.js");
}

[DependsOn(typeof(EchartsScriptContributor))]
public class EchartsHelperScriptContributor : BundleContributor
{
	public override void ConfigureBundle(BundleConfigurationContext context) => context.Files.Add("/_content/Volo.Abp.AspNetCore.Mvc.UI.Bootstrap/echarts-helper.js");
}
