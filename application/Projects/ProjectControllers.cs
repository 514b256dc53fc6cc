/*
 * Exposes HTTP read endpoints for the three project kinds. A generic base class forwards list and
 * single-item GET requests to the matching service. Each concrete controller only fixes its route
 * and type arguments.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public abstract class ProjectManagementController<TDto, TCreateInput, TUpdateInput, TListInput>(
    IProjectManagementAppService<TDto, TCreateInput, TUpdateInput, TListInput> service) : ControllerBase
{
    [HttpGet]
    public Task<PagedResultDto<TDto>> GetListAsync([FromQuery] TListInput input) => service.GetListAsync(input);

    [HttpGet("{id}")]
    public Task<TDto> GetAsync(Guid id) => service.GetAsync(id);
}

[Route("api/ics/project-management/projects/project-info")]
public class ProjectInfoController(IProjectInfoAppService service)
    : ProjectManagementController<ProjectInfoDto, CreateUpdateProjectInfoDto, CreateUpdateProjectInfoDto, GetProjectInfoListInput>(service);

[Route("api/ics/project-management/projects/unit-project")]
public class UnitProjectController(IUnitProjectAppService service)
    : ProjectManagementController<UnitProjectDto, CreateUnitProjectDto, UpdateUnitProjectDto, GetUnitProjectListInput>(service);

[Route("api/ics/project-management/projects/part-project")]
public class PartProjectController(IPartProjectAppService service)
    : ProjectManagementController<PartProjectDto, CreatePartProjectDto, UpdatePartProjectDto, GetPartProjectListInput>(service);
