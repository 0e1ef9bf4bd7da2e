/*
 * ABP module that registers the SQLite context, MVC with view and data-annotation localization,
 * and the Mix menu contributor; Program.cs adds it to the services and initializes it.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Localization;
using Zalvotia.Ics.Mix.Web.Menus;

namespace Zalvotia.Ics.Mix.Web;

[DependsOn(typeof(AbpAspNetCoreMvcUiBootstrapModule))]
public class MixWebModule : AbpModule
{
	public override void ConfigureServices(ServiceConfigurationContext context)
	{
		context.Services.AddDbContext<MixDbContext>((services, options) =>
			options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
		context.Services.AddMvc()
			.AddViewLocalization()
			.AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(MixResource)));
		Configure<AbpNavigationOptions>(options => options.MenuContributors.Add(new MixMenuContributor()));
	}
}
