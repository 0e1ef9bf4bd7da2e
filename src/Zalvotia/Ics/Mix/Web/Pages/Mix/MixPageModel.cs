/*
 * Common base for the Mix page models; it adds nothing beyond AbpPageModel.
 */
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Mix.Web.Pages.Mix;

public abstract class MixPageModel : AbpPageModel;
