/*
 * Renders a home-page widget from a fixed Razor view and hands it one inline style string, which
 * defaults to a height of 22rem. The Widget attribute makes ABP load ECharts along with this
 * widget's own script and stylesheet.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
namespace Zalvotia.Ics.Mix.Web.Components.Mix.MixHomeWidget;

[Widget(ScriptTypes = [typeof(EchartsScriptContributor)], ScriptFiles = ["/Components/Mix/MixHomeWidget/index.js"], StyleFiles = ["/Components/Mix/MixHomeWidget/index.css"])]
public class MixHomeWidgetViewComponent : AbpViewComponent
{
    public MixHomeWidgetViewComponent()
    {
    }

    /// <summary>
    /// Callers that pass no argument get the 22rem height; any other string replaces it completely
    /// rather than being merged with it.
    /// </summary>
    public IViewComponentResult Invoke(string style = "height:22rem")
    {
        var viewModel = new MixHomeWidgetViewModel()
        {
            Style = style
        };

        return View("~/Components/Mix/MixHomeWidget/Default.cshtml", viewModel);
    }

}

public class MixHomeWidgetViewModel
{
    public string Style { get; set; }
}
