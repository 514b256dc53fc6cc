/*
 * Extends the editable unit project fields with the parent project's id and SysNo, both in hidden
 * fields, for use on the create form.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels;

public class CreateUnitProjectViewModel : EditUnitProjectViewModel
{
    [HiddenInput]
    [Display(Name = "UnitProjectProjectId")]
    public Guid ProjectId { get; set; }

    [HiddenInput]
    public string? SysNo { get; set; }
}
