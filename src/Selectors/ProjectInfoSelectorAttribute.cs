/*
 * Marks a property so it renders as a searchable project dropdown that fetches pages of projects
 * from the project-info API.
 */
using EasyAbp.Abp.TagHelperPlus.EasySelector;
namespace Zalvotia.Ics.ProjectManagement.Web.Selectors;

public class ProjectInfoSelectorAttribute : EasySelectorAttribute
{
    /// <summary>
    /// Entries come from the items array of the list response, each shown by name and stored by id.
    /// Typed text is sent as the filter parameter, with at most maxResultCount results per request
    /// (10 by default). The by-id URL looks up the text for an id that is already selected.
    /// </summary>
    public ProjectInfoSelectorAttribute(
        string? moduleName = null,
        int maxResultCount = 10,
        bool runScriptOnWindowLoad = false)
        : base(
            apiUrl: "/api/ics/project-management/projects/project-info",
            apiGetByIdTemplateUrl: "/api/ics/project-management/projects/project-info/{id}",
            idKey: "id",
            textKey: "name",
            valueKey: "id",
            containerDataKey: "items",
            moduleName: moduleName,
            filterKey: "filter",
            maxResultCount: maxResultCount,
            showAll: true,
            runScriptOnWindowLoad: runScriptOnWindowLoad)
    {
    }
}
