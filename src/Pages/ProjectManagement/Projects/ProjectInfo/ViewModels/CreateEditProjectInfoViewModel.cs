/*
 * Holds the fields of the project create and edit forms. The AutoMapper profile maps it from the
 * project DTO for editing and to the create/update DTO on submit, and its Display names are
 * localization keys.
 */
using Zalvotia.Ics.ProjectManagement.Enums;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo.ViewModels;
public class CreateEditProjectInfoViewModel
{
    [Display(Name = "ProjectInfoName")]
    public string? Name { get; set; }

    [Display(Name = "ProjectInfoShortName")]
    public string? ShortName { get; set; }

    [Display(Name = "ProjectInfoCode")]
    public string? Code { get; set; }

    /// <summary>
    /// Not nullable, so an unset value is DateTime.MinValue; the create page sets it to today.
    /// </summary>
    [Display(Name = "ProjectInfoStartTime")]
    public DateTime StartTime { get; set; }

    [Display(Name = "ProjectInfoOwner")]
    public string? Owner { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "ProjectInfoDescription")]
    public string? Description { get; set; }

    [Display(Name = "ProjectInfoState")]
    public ProjectInfoState State { get; set; }

    /// <summary>
    /// Kept in a hidden field so that it posts back with the rest of the form.
    /// </summary>
    [HiddenInput]
    public string? SysNo { get; set; }
}
