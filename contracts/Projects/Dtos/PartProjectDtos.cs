/*
 * The part project DTOs are layered by inheritance. The update input holds the editable fields,
 * and the create input adds the parent ids and SysNo, which are set only at creation. The output
 * adds Id and both parent names, and the list input narrows by project or unit project.
 */
namespace Zalvotia.Ics.ProjectManagement.Projects.Dtos;

public class UpdatePartProjectDto
{
    public string? Name { get; set; }

    public string? Description { get; set; }

    public int State { get; set; }
}

public class CreatePartProjectDto : UpdatePartProjectDto
{
    public Guid ProjectId { get; set; }

    public Guid UnitProjectId { get; set; }

    public string? SysNo { get; set; }
}

public class PartProjectDto : CreatePartProjectDto
{
    public Guid Id { get; set; }

    public string? ProjectName { get; set; }

    public string? UnitProjectName { get; set; }
}

public class GetPartProjectListInput : PagedListInput
{
    public Guid? ProjectId { get; set; }

    public Guid? UnitProjectId { get; set; }
}
