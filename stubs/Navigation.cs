// Stand-in for Volo.Abp.UI.Navigation and the permission service, which no registry here serves:
// menus built by the registered contributors; a permission is granted when the configuration
// array GrantedPermissions lists it.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public static class StandardMenus
{
    public const string Main = "Main";
}

public class ApplicationMenuItem(string name, string displayName, string? url = null)
{
    public string Name { get; } = name;

    public string DisplayName { get; } = displayName;

    public string? Url { get; } = url;

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenu(string name) : ApplicationMenuItem(name, name)
{
}

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu { get; } = menu;

    public IServiceProvider ServiceProvider { get; } = serviceProvider;

    public IStringLocalizer GetLocalizer<T>() => GetLocalizer(typeof(T));

    public IStringLocalizer GetLocalizer(Type resourceType) =>
        ServiceProvider.GetRequiredService<IStringLocalizerFactory>().Create(resourceType);

    public Task<bool> IsGrantedAsync(string permissionName) =>
        ServiceProvider.GetRequiredService<PermissionChecker>().IsGrantedAsync(permissionName);
}

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : ITransientDependency
{
    /// <summary>
    /// Items keep the order in which contributors added them; ABP's menu items carry an Order that
    /// its menu manager sorts by.
    /// </summary>
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), serviceProvider);
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }

        return context.Menu;
    }
}

public class PermissionChecker(IConfiguration configuration) : ITransientDependency
{
    public Task<bool> IsGrantedAsync(string name) =>
        Task.FromResult(configuration.GetSection("GrantedPermissions").GetChildren().Any(p => p.Value == name));
}
