/*
 * Defines the part-project form fields. The project and unit-project names are shown read-only,
 * Name and Description are editable, and State is posted as a hidden integer, so its value passes
 * through the form unchanged.
 */
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels
{
    public class EditPartProjectViewModel
    {
        [ReadOnlyInput]
        [Display(Name = "PartProjectProjectId")]
        public string ProjectName { get; set; }

        [ReadOnlyInput]
        [Display(Name = "PartProjectUnitProjectId")]
        public string UnitProjectName { get; set; }

        [Display(Name = "PartProjectName")]
        public string Name { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "PartProjectDescription")]
        public string Description { get; set; }

        /// <summary>
        /// Being hidden, State keeps whatever value was loaded and the form cannot edit it.
        /// </summary>
        [HiddenInput]
        [Display(Name = "PartProjectState")]
        public int State { get; set; }
    }
}
