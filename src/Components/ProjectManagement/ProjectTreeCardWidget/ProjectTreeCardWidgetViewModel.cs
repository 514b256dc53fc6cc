/*
 * The card model reuses SysNo from the plain project tree model and adds no members.
 */
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeWidget;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeCardWidget
{
    public class ProjectTreeCardWidgetViewModel : ProjectTreeWidgetViewModel
    {
    }
}
