// Stand-in for ABP's unserved navigation and permission packages: the setting "Permissions" lists what is granted.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Authorization.Permissions
{
	/// <summary>
	/// Permissions come from the comma-separated Permissions setting, and an unset setting grants
	/// nothing, unlike ABP, which consults its permission stores.
	/// </summary>
	public interface IPermissionChecker
	{
		Task<bool> IsGrantedAsync(string name);
	}

	public class SettingPermissionChecker(IConfiguration configuration) : IPermissionChecker, ITransientDependency
	{
		public Task<bool> IsGrantedAsync(string name) =>
			Task.FromResult((configuration["Permissions"] ?? "").Split(',', StringSplitOptions.TrimEntries).Contains(name));
	}
}

namespace Volo.Abp.UI.Navigation
{
	public static class StandardMenus
	{
		public const string Main = "Main";
	}

	public interface IMenuContributor
	{
		Task ConfigureMenuAsync(MenuConfigurationContext context);
	}

	public class AbpNavigationOptions
	{
		public List<IMenuContributor> MenuContributors { get; } = [];
	}

	public class ApplicationMenuItem(string name, string displayName, string url = null, string icon = null, int order = 1000)
	{
		public string Name => name;
		public string DisplayName => displayName;
		public string Url => url;
		public string Icon => icon;
		public int Order => order;
		public List<ApplicationMenuItem> Items { get; } = [];

		public void AddItem(ApplicationMenuItem item) => Items.Add(item);
	}

	public class ApplicationMenu(string name) : ApplicationMenuItem(name, name);

	public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
	{
		public ApplicationMenu Menu => menu;

		public IStringLocalizer GetLocalizer<TResource>() => serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();

		public Task<bool> IsGrantedAsync(string name) => serviceProvider.GetRequiredService<IPermissionChecker>().IsGrantedAsync(name);
	}
}
