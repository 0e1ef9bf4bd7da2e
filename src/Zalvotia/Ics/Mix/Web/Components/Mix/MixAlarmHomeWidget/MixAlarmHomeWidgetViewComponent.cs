/*
 * Builds the model for a home-page widget and renders it with a fixed Razor view. The Widget
 * attribute makes ABP add the ECharts script contributor and this widget's own index.js and
 * index.css wherever the widget is placed.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Mix.Web.Components.Mix.MixAlarmHomeWidget;

[Widget(ScriptTypes = [typeof(EchartsScriptContributor)], ScriptFiles = ["/Components/Mix/MixAlarmHomeWidget/index.js"], StyleFiles = ["/Components/Mix/MixAlarmHomeWidget/index.css"])]
public class MixAlarmHomeWidgetViewComponent : AbpViewComponent
{
    public MixAlarmHomeWidgetViewComponent()
    {
    }

    /// <summary>
    /// The style string goes into the view model unchanged and is not checked, so any inline CSS a
    /// caller passes reaches the view as is.
    /// </summary>
    public IViewComponentResult Invoke(string style = "height:18rem")
    {
        var viewModel = new MixAlarmHomeWidgetViewModel()
        {
            Style = style
        };

        return View("~/Components/Mix/MixAlarmHomeWidget/Default.cshtml", viewModel);
    }

}

public class MixAlarmHomeWidgetViewModel
{
    public string Style { get; set; }
}
