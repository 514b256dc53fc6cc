/*
 * Shared paging types: the list criteria that every kind accepts, defaulting to ten items per
 * page, and a result holding one page plus the total match count.
 */
namespace Zalvotia.Ics.ProjectManagement.Projects.Dtos;

public class PagedResultDto<T>
{
    public long TotalCount { get; set; }

    public List<T> Items { get; set; }
}

public class PagedListInput
{
    public string? SysNo { get; set; }

    public string? Name { get; set; }

    public int SkipCount { get; set; }

    public int MaxResultCount { get; set; } = 10;
}
