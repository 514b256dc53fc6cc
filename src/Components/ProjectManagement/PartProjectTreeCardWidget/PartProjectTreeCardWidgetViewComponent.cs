/*
 * Builds the card variant of the part-project tree for a given sysNo and renders it through its
 * own Default.cshtml, adding no logic beyond the plain tree widget's model.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeCardWidget
{
    public class PartProjectTreeCardWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var model = new PartProjectTreeCardWidgetViewModel
            {
                SysNo = sysNo
            };

            // The view is built synchronously and wrapped in a completed task to fit the async
            // signature.
            return await Task.FromResult(View("~/Components/ProjectManagement/PartProjectTreeCardWidget/Default.cshtml", model));
        }
    }
}
