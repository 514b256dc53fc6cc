/*
 * The stored records are projects, their unit projects, and part projects that point to both a
 * project and a unit project. All share the base class's Id, SysNo, Name and Description, which
 * the generic service uses to look up, filter and order records.
 */
using Zalvotia.Ics.ProjectManagement.Enums;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public abstract class ProjectManagementEntity
{
    public Guid Id { get; set; }

    public string? SysNo { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }
}

public class ProjectInfo : ProjectManagementEntity
{
    public string? ShortName { get; set; }

    public string? Code { get; set; }

    public DateTime StartTime { get; set; }

    public string? Owner { get; set; }

    public ProjectInfoState State { get; set; }
}

public class UnitProject : ProjectManagementEntity
{
    public Guid ProjectId { get; set; }

    public ProjectInfo Project { get; set; }

    public string? Code { get; set; }

    /// <summary>
    /// A plain int here, unlike the enum State of ProjectInfo; the unit and part DTOs carry it as
    /// an int too.
    /// </summary>
    public int State { get; set; }
}

public class PartProject : ProjectManagementEntity
{
    public Guid ProjectId { get; set; }

    public ProjectInfo Project { get; set; }

    public Guid UnitProjectId { get; set; }

    public UnitProject UnitProject { get; set; }

    public int State { get; set; }
}
