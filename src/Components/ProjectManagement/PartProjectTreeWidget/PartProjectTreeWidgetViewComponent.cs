/*
 * Declares the part-project tree widget and its asset contributors. The widget renders
 * Default.cshtml with a model that carries only the sysNo it was invoked with. Its script and
 * style contributors depend on the zTree contributors, so ABP bundles the zTree library before the
 * widget's own index.js. The style contributor adds no files and exists only to pull in the zTree
 * styles through its dependency.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeWidget
{
    /// <summary>
    /// DependsOn makes the zTree scripts load before index.js, which is added below.
    /// </summary>
    [DependsOn(typeof(zTreeScriptContributor))]
    public class PartProjectTreeWidgetScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/Components/ProjectManagement/PartProjectTreeWidget/index.js");
        }
    }

    [DependsOn(typeof(zTreeStyleContributor))]
    public class PartProjectTreeWidgetStyleContributor : BundleContributor
    {
        /// <summary>
        /// Intentionally empty: the zTree styles come in through the DependsOn dependency.
        /// </summary>
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
        }
    }

    /// <summary>
    /// Registering both contributors through the Widget attribute lets ABP include their bundles on
    /// any page that uses this component.
    /// </summary>
    [Widget(ScriptTypes = new[] { typeof(PartProjectTreeWidgetScriptContributor) }, StyleTypes = new[] { typeof(PartProjectTreeWidgetStyleContributor) })]
    public class PartProjectTreeWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            // The model is built from sysNo and nothing else, so the client script must load the
            // tree data itself.
            var model = new PartProjectTreeWidgetViewModel
            {
                SysNo = sysNo
            };

            return await Task.FromResult(View("~/Components/ProjectManagement/PartProjectTreeWidget/Default.cshtml", model));
        }
    }
}
