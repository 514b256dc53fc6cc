/*
 * Carries the sysNo that scopes the unit-project tree.
 */
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeWidget
{
    public class UnitProjectTreeWidgetViewModel
    {
        public string SysNo { get; set; }
    }
}
