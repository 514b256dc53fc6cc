/*
 * Extends the edit fields with hidden ids and SysNo, so a form round-trips the project, unit
 * project and data set that a part project belongs to.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels
{
    public class CreatePartProjectViewModel : EditPartProjectViewModel
    {
        /// <summary>
        /// Shares its display name with ProjectName in the base class; the name is shown read-only
        /// while the id posts as a hidden value.
        /// </summary>
        [HiddenInput]
        [Display(Name = "PartProjectProjectId")]
        public Guid ProjectId { get; set; }

        [HiddenInput]
        [Display(Name = "PartProjectUnitProjectId")]
        public Guid UnitProjectId { get; set; }

        [HiddenInput]
        public string SysNo { get; set; }
    }
}
