/*
 * Holds the sysNo that selects the project tree's data set.
 */
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeWidget
{
    public class ProjectTreeWidgetViewModel
    {
        public string SysNo { get; set; }
    }
}
