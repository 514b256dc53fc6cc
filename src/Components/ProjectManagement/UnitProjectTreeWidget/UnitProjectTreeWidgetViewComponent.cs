/*
 * Declares the unit-project tree widget, which renders Default.cshtml with only the sysNo it is
 * given. The zTree script and style contributors plus this widget's index.js are declared inline
 * in the Widget attribute, so ABP adds them wherever the widget appears.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeWidget
{
    [Widget(
        ScriptTypes = new[] { typeof(zTreeScriptContributor) },
        StyleTypes = new[] { typeof(zTreeStyleContributor) },
        ScriptFiles = new[] { "/Components/ProjectManagement/UnitProjectTreeWidget/index.js" }
    )]
    public class UnitProjectTreeWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var model = new UnitProjectTreeWidgetViewModel
            {
                SysNo = sysNo
            };

            return await Task.FromResult(View("~/Components/ProjectManagement/UnitProjectTreeWidget/Default.cshtml", model));
        }
    }
}
