namespace Zalvotia.Ics.ProjectManagement;

/// <summary>
/// A system besides "Default": its Name is the SysNo of its records and the suffix of its menu
/// names and permissions; its resource holds its menu texts.
/// </summary>
public interface IProjectManagementConfig
{
    string Name { get; }

    Type LocalizationResource { get; }
}
