/*
 * An empty class whose type the demo config hands out as its localization resource.
 */
namespace Zalvotia.Ics.ProjectManagement.Host.Localization;

public class DemoResource
{
}
