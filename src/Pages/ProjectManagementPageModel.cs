/*
 * Base class for this module's pages. It sets the localization resource behind L and the object
 * mapper context, so that ObjectMapper uses the mapper registered for this module.
 */
using Zalvotia.Ics.ProjectManagement.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages
{
    public abstract class ProjectManagementPageModel : AbpPageModel
    {
        protected ProjectManagementPageModel()
        {
            LocalizationResourceType = typeof(ProjectManagementResource);
            ObjectMapperContext = typeof(ProjectManagementWebModule);
        }
    }
}
