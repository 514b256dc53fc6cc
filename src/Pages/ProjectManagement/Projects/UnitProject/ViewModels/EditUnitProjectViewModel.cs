/*
 * Holds the editable unit project fields. The create view model inherits them, and the profile
 * maps them to the update DTO.
 */
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels;

public class EditUnitProjectViewModel
{
    /// <summary>
    /// Shown read-only, so the user sees the parent project's name but does not edit it.
    /// </summary>
    [ReadOnlyInput]
    [Display(Name = "UnitProjectProjectId")]
    public string ProjectName { get; set; }

    [Display(Name = "UnitProjectName")]
    public string? Name { get; set; }

    [Display(Name = "UnitProjectCode")]
    public string? Code { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "UnitProjectDescription")]
    public string? Description { get; set; }

    /// <summary>
    /// Hidden, so the state loaded on GET is posted back unchanged.
    /// </summary>
    [HiddenInput]
    [Display(Name = "UnitProjectState")]
    public int State { get; set; }
}
