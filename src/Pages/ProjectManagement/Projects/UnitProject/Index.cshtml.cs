/*
 * Supplies the unit project list page with a SysNo bound from the query and kept in a hidden
 * field. A nested filter type provides name and code fields, drawn as small form controls and
 * labelled through the localization keys in Display.
 */
using Zalvotia.Ics.ProjectManagement.Projects;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject
{
    public class IndexModel : ProjectManagementPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public string? SysNo { get; set; }

        /// <summary>
        /// Not bound; the view uses this type's attributes to render the filter inputs.
        /// </summary>
        public UnitProjectFilterInput Filter { get; set; }

        public class UnitProjectFilterInput
        {
            [FormControlSize(AbpFormControlSize.Small)]
            [Display(Name = "UnitProjectName")]
            public string? Name { get; set; }

            [FormControlSize(AbpFormControlSize.Small)]
            [Display(Name = "UnitProjectCode")]
            public string? Code { get; set; }
        }
    }
}
