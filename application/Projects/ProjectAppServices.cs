/*
 * The three concrete services add only the type-specific part of list filtering; getting, listing,
 * creating and updating all come from the shared base service. Each is registered as transient
 * through ITransientDependency and receives the context and mapper through its constructor.
 * WhereIf adds its condition only when its first argument is true, so an empty or absent criterion
 * leaves the query unnarrowed.
 */
using AutoMapper;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public class ProjectInfoAppService(ProjectManagementDbContext dbContext, IMapper mapper)
    : ProjectManagementAppService<ProjectInfo, ProjectInfoDto, CreateUpdateProjectInfoDto, CreateUpdateProjectInfoDto, GetProjectInfoListInput>(dbContext, mapper),
        IProjectInfoAppService, ITransientDependency
{
    protected override IQueryable<ProjectInfo> Filter(IQueryable<ProjectInfo> query, GetProjectInfoListInput input)
    {
        return query
            .WhereIf(!string.IsNullOrEmpty(input.Filter), e => e.Name.Contains(input.Filter) || e.Code.Contains(input.Filter))
            .WhereIf(!string.IsNullOrEmpty(input.Code), e => e.Code.Contains(input.Code));
    }
}

public class UnitProjectAppService(ProjectManagementDbContext dbContext, IMapper mapper)
    : ProjectManagementAppService<UnitProject, UnitProjectDto, CreateUnitProjectDto, UpdateUnitProjectDto, GetUnitProjectListInput>(dbContext, mapper),
        IUnitProjectAppService, ITransientDependency
{
    protected override IQueryable<UnitProject> Filter(IQueryable<UnitProject> query, GetUnitProjectListInput input)
    {
        return query
            .WhereIf(input.ProjectId.HasValue, e => e.ProjectId == input.ProjectId)
            .WhereIf(!string.IsNullOrEmpty(input.Code), e => e.Code.Contains(input.Code));
    }
}

public class PartProjectAppService(ProjectManagementDbContext dbContext, IMapper mapper)
    : ProjectManagementAppService<PartProject, PartProjectDto, CreatePartProjectDto, UpdatePartProjectDto, GetPartProjectListInput>(dbContext, mapper),
        IPartProjectAppService, ITransientDependency
{
    protected override IQueryable<PartProject> Filter(IQueryable<PartProject> query, GetPartProjectListInput input)
    {
        return query
            .WhereIf(input.ProjectId.HasValue, e => e.ProjectId == input.ProjectId)
            .WhereIf(input.UnitProjectId.HasValue, e => e.UnitProjectId == input.UnitProjectId);
    }
}
