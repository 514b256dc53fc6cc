/*
 * Declares one contract for fetching, paging, creating and updating records, and binds it for
 * project info, unit projects and part projects. Project info takes the same DTO type for create
 * and update; unit and part projects take separate ones.
 */
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public interface IProjectManagementAppService<TDto, TCreateInput, TUpdateInput, TListInput>
{
    Task<TDto> GetAsync(Guid id);

    /// <summary>
    /// The list input type chooses which records make up the returned page.
    /// </summary>
    Task<PagedResultDto<TDto>> GetListAsync(TListInput input);

    Task<TDto> CreateAsync(TCreateInput input);

    Task<TDto> UpdateAsync(Guid id, TUpdateInput input);
}

public interface IProjectInfoAppService
    : IProjectManagementAppService<ProjectInfoDto, CreateUpdateProjectInfoDto, CreateUpdateProjectInfoDto, GetProjectInfoListInput>
{
}

public interface IUnitProjectAppService
    : IProjectManagementAppService<UnitProjectDto, CreateUnitProjectDto, UpdateUnitProjectDto, GetUnitProjectListInput>
{
}

/// <summary>
/// UpdateAsync also takes a CreatePartProjectDto, as the edit page hands it; only the fields of
/// UpdatePartProjectDto change.
/// </summary>
public interface IPartProjectAppService
    : IProjectManagementAppService<PartProjectDto, CreatePartProjectDto, UpdatePartProjectDto, GetPartProjectListInput>
{
}
