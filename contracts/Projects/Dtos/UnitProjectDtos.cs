/*
 * The unit project DTOs follow the same layered shape. Code stays editable, while ProjectId and
 * SysNo are set only at creation. The output adds Id and ProjectName, and the list input narrows
 * by project and by code.
 */
namespace Zalvotia.Ics.ProjectManagement.Projects.Dtos;

public class UpdateUnitProjectDto
{
    public string? Name { get; set; }

    public string? Code { get; set; }

    public string? Description { get; set; }

    public int State { get; set; }
}

public class CreateUnitProjectDto : UpdateUnitProjectDto
{
    public Guid ProjectId { get; set; }

    public string? SysNo { get; set; }
}

public class UnitProjectDto : CreateUnitProjectDto
{
    public Guid Id { get; set; }

    public string? ProjectName { get; set; }
}

public class GetUnitProjectListInput : PagedListInput
{
    public Guid? ProjectId { get; set; }

    public string? Code { get; set; }
}
