/*
 * Adds project-management groups to the main menu. One group uses the base permissions and links
 * with SysNo=Default. One more group is then built for each registered IProjectManagementConfig,
 * with that config's Name appended to the permission names, menu item names and the SysNo query
 * value. Each group gets only the items whose permission is granted. A group is added only if at
 * least one item survives the checks.
 */
using Zalvotia.Ics.ProjectManagement.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.ProjectManagement.Web.Menus
{
    public class ProjectManagementMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // Other menus, such as the user menu, are left untouched.
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenuAsync(context);
                // Runs after the default group, so config-specific groups are added to the menu
                // after it.
                await CustomConfigureMainMenuAsync(context);
            }
        }

        private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<ProjectManagementResource>();

            var group = new ApplicationMenuItem(ProjectManagementMenus.Prefix, l["Menu:ProjectManagement"]);

            // Each item checks its own permission, so a user may see any subset of the three
            // pages.
            var projectInfoPolicyResult = await context.IsGrantedAsync("ProjectManagement.ProjectInfo");
            if (projectInfoPolicyResult)
            {
                // SysNo=Default is the query value that the page models bind as SysNo, which marks
                // the non-config data set.
                group.AddItem(new ApplicationMenuItem(ProjectManagementMenus.ProjectInfo, l["Menu:ProjectInfo"], "/ProjectManagement/Projects/ProjectInfo?SysNo=Default"));
            }

            var unitProjectPolicyResult = await context.IsGrantedAsync("ProjectManagement.UnitProject");
            if (unitProjectPolicyResult)
            {
                group.AddItem(new ApplicationMenuItem(ProjectManagementMenus.UnitProject, l["Menu:UnitProject"], "/ProjectManagement/Projects/UnitProject?SysNo=Default"));
            }

            var partProjectPolicyResult = await context.IsGrantedAsync("ProjectManagement.PartProject");
            if (partProjectPolicyResult)
            {
                group.AddItem(new ApplicationMenuItem(ProjectManagementMenus.PartProject, l["Menu:PartProject"], "/ProjectManagement/Projects/PartProject?SysNo=Default"));
            }

            // With no granted items the empty group is dropped, so no bare heading is shown.
            if (group.Items.Count > 0)
            {
                context.Menu.AddItem(group);
            }
        }

        private async Task CustomConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            // Every IProjectManagementConfig registered in the container gets its own group, in
            // the order the sequence yields them.
            var configs = context.ServiceProvider.GetService<System.Collections.Generic.IEnumerable<IProjectManagementConfig>>();

            foreach (var config in configs)
            {
                // Each config supplies its own localization resource, so the same keys can be
                // translated differently per group.
                var l = context.GetLocalizer(config.LocalizationResource);

                // For a config named Demo, the group name becomes ProjectManagement.Demo and its
                // label key Menu:ProjectManagement.Demo.
                var group = new ApplicationMenuItem(ProjectManagementMenus.Prefix + "." + config.Name, l["Menu:ProjectManagement." + config.Name]);

                // For Demo, this checks ProjectManagement.ProjectInfo.Demo, a permission separate
                // from the default one.
                var projectInfoPolicyResult = await context.IsGrantedAsync("ProjectManagement.ProjectInfo." + config.Name);
                if (projectInfoPolicyResult)
                {
                    // For Demo, the item is named ProjectManagement.ProjectInfo.Demo and links to
                    // ProjectInfo?SysNo=Demo.
                    group.AddItem(new ApplicationMenuItem(ProjectManagementMenus.ProjectInfo + "." + config.Name, l["Menu:ProjectInfo"], "/ProjectManagement/Projects/ProjectInfo?SysNo=" + config.Name));
                }

                var unitProjectPolicyResult = await context.IsGrantedAsync("ProjectManagement.UnitProject." + config.Name);
                if (unitProjectPolicyResult)
                {
                    group.AddItem(new ApplicationMenuItem(ProjectManagementMenus.UnitProject + "." + config.Name, l["Menu:UnitProject"], "/ProjectManagement/Projects/UnitProject?SysNo=" + config.Name));
                }

                var partProjectPolicyResult = await context.IsGrantedAsync("ProjectManagement.PartProject." + config.Name);
                if (partProjectPolicyResult)
                {
                    group.AddItem(new ApplicationMenuItem(ProjectManagementMenus.PartProject + "." + config.Name, l["Menu:PartProject"], "/ProjectManagement/Projects/PartProject?SysNo=" + config.Name));
                }

                // As for the default group, a config group with no granted items is not added.
                if (group.Items.Count > 0)
                {
                    context.Menu.AddItem(group);
                }
            }
        }
    }
}
