// Stand-in for ABP's unserved MVC packages: module, base classes, object mapping (on Mapster), widgets, bundling, static files.
using System.Reflection;
using Mapster;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.AspNetCore.Rewrite;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap
{
	/// <summary>
	/// Minimal ABP MVC pieces. The module swaps in a view component activator that records each
	/// rendered widget's WidgetAttribute in HttpContext.Items, and GetFiles later turns those into
	/// style and script lists, running DependsOn contributors first.
	/// </summary>
	public class AbpAspNetCoreMvcUiBootstrapModule : AbpModule
	{
		public override void ConfigureServices(ServiceConfigurationContext context) =>
			context.Services.AddSingleton<IViewComponentActivator, WidgetViewComponentActivator>();
	}

	public static class AbpStaticFilesExtensions
	{
		/// <summary>
		/// Unlike ABP's version, which serves its virtual file system, this rewrites /libs/ to
		/// node_modules and serves the content root.
		/// </summary>
		public static void UseAbpStaticFiles(this WebApplication app) => app
			.UseRewriter(new RewriteOptions().AddRewrite("^libs/(.*)", "node_modules/$1", true))
			.UseStaticFiles()
			.UseStaticFiles(new StaticFileOptions { FileProvider = app.Environment.ContentRootFileProvider,
				ContentTypeProvider = new FileExtensionContentTypeProvider(new Dictionary<string, string> { [".js"] = "text/javascript", [".css"] = "text/css" }) });
	}
}

namespace Volo.Abp.AspNetCore.Mvc
{
	public abstract class AbpViewComponent : ViewComponent;
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
	public abstract class AbpPageModel : PageModel
	{
		protected IObjectMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IObjectMapper>();
		protected IActionResult NoContent() => new NoContentResult();
	}
}

namespace Volo.Abp.ObjectMapping
{
	public interface IObjectMapper
	{
		TDestination Map<TSource, TDestination>(TSource source);
	}

	public class MapsterObjectMapper : IObjectMapper, ISingletonDependency
	{
		public TDestination Map<TSource, TDestination>(TSource source) => source.Adapt<TSource, TDestination>();
	}
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
	public abstract class BundleContributor
	{
		public abstract void ConfigureBundle(BundleConfigurationContext context);
	}

	public class BundleConfigurationContext
	{
		public List<string> Files { get; } = [];
	}
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
	public class WidgetAttribute : Attribute
	{
		public Type[] ScriptTypes { get; set; }
		public string[] ScriptFiles { get; set; }
		public string[] StyleFiles { get; set; }
	}

	public class WidgetViewComponentActivator : IViewComponentActivator
	{
		public object Create(ViewComponentContext context)
		{
			var type = context.ViewComponentDescriptor.TypeInfo.AsType();
			if (type.GetCustomAttribute<WidgetAttribute>() is { } widget)
			{
				Rendered(context.ViewContext.HttpContext).Add(widget);
			}
			return ActivatorUtilities.CreateInstance(context.ViewContext.HttpContext.RequestServices, type);
		}

		public void Release(ViewComponentContext context, object viewComponent) => (viewComponent as IDisposable)?.Dispose();

		public static (List<string> Styles, List<string> Scripts) GetFiles(HttpContext httpContext)
		{
			var widgets = Rendered(httpContext);
			var bundle = new BundleConfigurationContext();
			void Contribute(Type type)
			{
				type.GetCustomAttributes<DependsOnAttribute>().SelectMany(d => d.DependedTypes).ToList().ForEach(Contribute);
				((BundleContributor)Activator.CreateInstance(type)).ConfigureBundle(bundle);
			}
			widgets.SelectMany(w => w.ScriptTypes).ToList().ForEach(Contribute);
			return (widgets.SelectMany(w => w.StyleFiles).Distinct().ToList(), bundle.Files.Concat(widgets.SelectMany(w => w.ScriptFiles)).Distinct().ToList());
		}

		private static List<WidgetAttribute> Rendered(HttpContext httpContext) =>
			(List<WidgetAttribute>)(httpContext.Items[typeof(WidgetAttribute)] ??= new List<WidgetAttribute>());
	}
}
