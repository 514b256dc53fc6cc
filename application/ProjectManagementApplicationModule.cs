/*
 * Registers the module's services. Its assembly is queued as an MVC application part, so its
 * controllers are discovered. That step runs only if some module later executes the pre-configured
 * IMvcBuilder actions. The database context is bound to SQLite with the connection string named
 * Default, and the assembly's AutoMapper profiles are registered.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.ProjectManagement;

[DependsOn(typeof(ProjectManagementApplicationContractsModule), typeof(AbpAutoMapperModule))]
public class ProjectManagementApplicationModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(ProjectManagementApplicationModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<ProjectManagementDbContext>((provider, options) =>
            options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set to true, the assembly's maps join the set checked at start-up, so
            // a destination member with no source makes that check throw.
            options.AddMaps<ProjectManagementApplicationModule>(validate: true);
        });
    }
}
