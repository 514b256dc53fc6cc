using Zalvotia.Ics.ProjectManagement.Projects;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject
{
    /// <summary>
    /// Page model for the part-project list. It binds SysNo from the query string, as in the menu
    /// links, and exposes a filter model used to render the name filter field.
    /// </summary>
    public class IndexModel : ProjectManagementPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public string SysNo { get; set; }

        /// <summary>
        /// Not marked BindProperty, so the filter is not filled from the request.
        /// </summary>
        public PartProjectFilterInput Filter { get; set; }

        public class PartProjectFilterInput
        {
            [Display(Name = "PartProjectName")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Name { get; set; }
        }
    }
}
