/*
 * Menu item name constants, each built on Prefix; for example, ProjectInfo evaluates to
 * ProjectManagement.ProjectInfo.
 */
namespace Zalvotia.Ics.ProjectManagement.Web.Menus
{
    public class ProjectManagementMenus
    {
        public const string Prefix = "ProjectManagement";

        public const string ProjectInfo = Prefix + ".ProjectInfo";

        public const string UnitProject = Prefix + ".UnitProject";

        public const string PartProject = Prefix + ".PartProject";
    }
}
