/*
 * Carries the sysNo that selects which set of part projects the tree shows.
 */
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeWidget
{
    public class PartProjectTreeWidgetViewModel
    {
        public string SysNo { get; set; }
    }
}
