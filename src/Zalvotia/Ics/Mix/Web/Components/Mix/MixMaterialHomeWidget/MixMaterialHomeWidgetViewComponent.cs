/*
 * Wraps a caller-chosen inline style in a view model and renders it with a fixed Razor view.
 * Unlike a plain ECharts widget, this one registers the ECharts helper script contributor as well
 * as its own script and stylesheet.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Mix.Web.Components.Mix.MixMaterialHomeWidget;

[Widget(ScriptTypes = [typeof(EchartsHelperScriptContributor)], ScriptFiles = ["/Components/Mix/MixMaterialHomeWidget/index.js"], StyleFiles = ["/Components/Mix/MixMaterialHomeWidget/index.css"])]
public class MixMaterialHomeWidgetViewComponent : AbpViewComponent
{
    public MixMaterialHomeWidgetViewComponent()
    {
    }

    /// <summary>
    /// The view is given an absolute path, so it is found the same way whichever page hosts the
    /// widget.
    /// </summary>
    public IViewComponentResult Invoke(string style = "height:20rem")
    {
        var viewModel = new MixMaterialHomeWidgetViewModel()
        {
            Style = style
        };

        return View("~/Components/Mix/MixMaterialHomeWidget/Default.cshtml", viewModel);
    }

}

public class MixMaterialHomeWidgetViewModel
{
    public string Style { get; set; }
}
