/*
 * A project uses one input for both create and update, so its SysNo, unlike that of unit and part
 * projects, can also be changed by an update. The output adds only the Id.
 */
using Zalvotia.Ics.ProjectManagement.Enums;

namespace Zalvotia.Ics.ProjectManagement.Projects.Dtos;

public class CreateUpdateProjectInfoDto
{
    public string? Name { get; set; }

    public string? ShortName { get; set; }

    public string? Code { get; set; }

    public DateTime StartTime { get; set; }

    public string? Owner { get; set; }

    public string? Description { get; set; }

    public ProjectInfoState State { get; set; }

    public string? SysNo { get; set; }
}

public class ProjectInfoDto : CreateUpdateProjectInfoDto
{
    public Guid Id { get; set; }
}

public class GetProjectInfoListInput : PagedListInput
{
    /// <summary>
    /// Matches the name or the code.
    /// </summary>
    public string? Filter { get; set; }

    /// <summary>
    /// A substring match on the code alone, applied together with Filter when both are given.
    /// </summary>
    public string? Code { get; set; }
}
