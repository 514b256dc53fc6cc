/*
 * Builds the unit-project tree card model from sysNo and renders the card's Default.cshtml,
 * wrapping the view result in a completed task.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeCardWidget
{
    public class UnitProjectTreeCardWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var model = new UnitProjectTreeCardWidgetViewModel
            {
                SysNo = sysNo
            };

            return await Task.FromResult(View("~/Components/ProjectManagement/UnitProjectTreeCardWidget/Default.cshtml", model));
        }
    }
}
