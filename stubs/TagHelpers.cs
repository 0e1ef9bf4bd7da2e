// Stand-in for ABP's unserved Bootstrap tag helpers, and a type in each namespace that the views import.
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers
{
	/// <summary>
	/// Each tag helper renders a div with a fixed Bootstrap class plus wrapping markup; this is a
	/// small subset of ABP's helpers, which take many more attributes.
	/// </summary>
	public abstract class AbpTagHelper(string cssClass) : TagHelper
	{
		protected virtual string Before => "";
		protected virtual string After => "";

		public override void Process(TagHelperContext context, TagHelperOutput output)
		{
			output.TagName = "div";
			output.Attributes.SetAttribute("class", cssClass);
			output.PreContent.SetHtmlContent(Before);
			output.PostContent.SetHtmlContent(After);
		}
	}
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal
{
	public enum AbpModalSize { Default, ExtraLarge }

	[Flags]
	public enum AbpModalButtons { Save = 1, Cancel = 2 }

	public class AbpModalTagHelper() : AbpTagHelper("modal fade")
	{
		public AbpModalSize Size { get; set; }
		protected override string Before => $"<div class=\"modal-dialog {(Size == AbpModalSize.ExtraLarge ? "modal-xl" : "")}\"><div class=\"modal-content\">";
		protected override string After => "</div></div>";
	}

	public class AbpModalHeaderTagHelper() : AbpTagHelper("modal-header")
	{
		public string Title { get; set; }
		protected override string Before => $"<h5 class=\"modal-title\">{HtmlEncoder.Default.Encode(Title)}</h5>";
	}

	public class AbpModalBodyTagHelper() : AbpTagHelper("modal-body");

	public class AbpModalFooterTagHelper() : AbpTagHelper("modal-footer")
	{
		public AbpModalButtons Buttons { get; set; }
		/// <summary>
		/// Button captions are fixed English here, whereas ABP localizes them.
		/// </summary>
		protected override string After =>
			(Buttons.HasFlag(AbpModalButtons.Cancel) ? "<button type=\"button\" class=\"btn btn-secondary\" data-bs-dismiss=\"modal\">Cancel</button>" : "") +
			(Buttons.HasFlag(AbpModalButtons.Save) ? "<button type=\"submit\" class=\"btn btn-primary\">Save</button>" : "");
	}
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
	public class SelectItemsAttribute(string itemsListPropertyName) : Attribute
	{
		public string ItemsListPropertyName { get; } = itemsListPropertyName;
	}
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Button { public enum AbpButtonType { } }

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Table { public enum AbpTableStyle { } }

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Toolbars { public static class StandardToolbars; }
