/*
 * The runnable demo's root module. It pulls in the web and application modules and registers the
 * demo system's settings as the single IProjectManagementConfig. At start it creates the SQLite
 * schema from the context's model.
 */
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.ProjectManagement.Host.Localization;
using Zalvotia.Ics.ProjectManagement.Web;

namespace Zalvotia.Ics.ProjectManagement.Host;

[DependsOn(typeof(ProjectManagementWebModule), typeof(ProjectManagementApplicationModule))]
public class ProjectManagementHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IProjectManagementConfig, DemoProjectManagementConfig>();
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // The context is scoped, so a scope is needed to resolve it outside a request; disposing
        // the scope also disposes the context.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated does nothing when the database already exists, so later model changes do
        // not reach an existing database file.
        scope.ServiceProvider.GetRequiredService<ProjectManagementDbContext>().Database.EnsureCreated();
    }
}

/// <summary>
/// The example system: its records carry SysNo "Demo", and its menu texts are in DemoResource.
/// </summary>
public class DemoProjectManagementConfig : IProjectManagementConfig
{
    public string Name => "Demo";

    public Type LocalizationResource => typeof(DemoResource);
}
