/*
 * The target of the application module's DependsOn; it adds no services or settings of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.ProjectManagement;

public class ProjectManagementApplicationContractsModule : AbpModule
{
}
