/*
 * The card model inherits SysNo from the unit-project tree model and adds nothing.
 */
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeWidget;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeCardWidget
{
    public class UnitProjectTreeCardWidgetViewModel : UnitProjectTreeWidgetViewModel
    {
    }
}
