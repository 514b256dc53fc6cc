/*
 * A project's lifecycle states, which EF stores as the integers 0 to 2 in this order.
 */
namespace Zalvotia.Ics.ProjectManagement.Enums;

public enum ProjectInfoState
{
    NotStarted,
    InProgress,
    Closed
}
