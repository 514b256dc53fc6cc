/*
 * Builds the project tree card model from sysNo and renders its Default.cshtml view directly,
 * without wrapping the result in a task.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeCardWidget
{
    public class ProjectTreeCardWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var model = new ProjectTreeCardWidgetViewModel
            {
                SysNo = sysNo
            };

            return View("~/Components/ProjectManagement/ProjectTreeCardWidget/Default.cshtml", model);
        }
    }
}
