/*
 * The card model inherits SysNo from the plain part-project tree model and adds nothing of its
 * own.
 */
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeWidget;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeCardWidget
{
    public class PartProjectTreeCardWidgetViewModel : PartProjectTreeWidgetViewModel
    {
    }
}
