/*
 * Declares the project tree widget, whose view receives only sysNo. Unlike the part-project
 * widget, it lists the zTree contributors and its index.js straight in the Widget attribute
 * instead of using its own contributor classes.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeWidget
{
    /// <summary>
    /// The ScriptFiles path must match where index.js is served, or the tree script will be missing
    /// from the bundle.
    /// </summary>
    [Widget(
        ScriptTypes = new[] { typeof(zTreeScriptContributor) },
        StyleTypes = new[] { typeof(zTreeStyleContributor) },
        ScriptFiles = new[] { "/Components/ProjectManagement/ProjectTreeWidget/index.js" }
    )]
    public class ProjectTreeWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var model = new ProjectTreeWidgetViewModel
            {
                SysNo = sysNo
            };

            return View("~/Components/ProjectManagement/ProjectTreeWidget/Default.cshtml", model);
        }
    }
}
