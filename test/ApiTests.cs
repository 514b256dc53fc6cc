/*
 * Tests the project-management JSON endpoints over HTTP against the host held by HostFixture. Each
 * test seeds records through application services resolved from that host, then queries the API
 * and compares the returned names or fields. All tests in this class share one fixture instance,
 * so records from one test can appear in another's queries. The SysNo and code filters keep each
 * assertion to its own records.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;
using Zalvotia.Ics.ProjectManagement.Projects;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Tests;

public class ApiTests(HostFixture host) : IClassFixture<HostFixture>
{
    private const string Api = "/api/ics/project-management/projects/";

    /// <summary>
    /// Takes a path relative to Api and returns items[].name in response order, so every comparison
    /// also checks sorting.
    /// </summary>
    private async Task<string[]> NamesAsync(string query)
    {
        var result = await host.CreateClient().GetFromJsonAsync<JsonElement>(Api + query);
        return result.GetProperty("items").EnumerateArray().Select(i => i.GetProperty("name").GetString()).ToArray();
    }

    [Fact]
    public async Task Lists_filter_by_system_name_code_and_parent_and_page()
    {
        var projects = host.Service<IProjectInfoAppService>();
        var alpha = await projects.CreateAsync(new CreateUpdateProjectInfoDto { Name = "Alpha", Code = "A1", SysNo = "Lists" });
        var beta = await projects.CreateAsync(new CreateUpdateProjectInfoDto { Name = "Beta", Code = "B1", SysNo = "Lists" });
        await projects.CreateAsync(new CreateUpdateProjectInfoDto { Name = "Gamma", Code = "A2", SysNo = "Other" });
        var units = host.Service<IUnitProjectAppService>();
        var wing = await units.CreateAsync(new CreateUnitProjectDto { ProjectId = alpha.Id, Name = "Wing", Code = "W", SysNo = "Lists" });
        await units.CreateAsync(new CreateUnitProjectDto { ProjectId = beta.Id, Name = "Hall", Code = "H", SysNo = "Lists" });
        var parts = host.Service<IPartProjectAppService>();
        await parts.CreateAsync(new CreatePartProjectDto { ProjectId = alpha.Id, UnitProjectId = wing.Id, Name = "Roof", SysNo = "Lists" });
        await parts.CreateAsync(new CreatePartProjectDto { ProjectId = alpha.Id, UnitProjectId = wing.Id, Name = "Door", SysNo = "Lists" });

        Assert.Equal(["Alpha", "Beta"], await NamesAsync("project-info?sysNo=Lists"));
        // code=A matches both A1 and A2 across different SysNo values, so the code filter matches
        // partially and ignores the system.
        Assert.Equal(["Alpha", "Gamma"], await NamesAsync("project-info?code=A"));
        Assert.Equal(["Beta"], await NamesAsync("project-info?sysNo=Lists&filter=B"));
        // Skipping one of the two Lists projects leaves Beta, which relies on Alpha sorting first.
        Assert.Equal(["Beta"], await NamesAsync("project-info?sysNo=Lists&skipCount=1&maxResultCount=5"));
        Assert.Equal(["Hall"], await NamesAsync($"unit-project?projectId={beta.Id}"));
        // name=in matches "Wing" by substring, and code=W excludes "Hall".
        Assert.Equal(["Wing"], await NamesAsync("unit-project?sysNo=Lists&name=in&code=W"));
        // Roof was created before Door but is listed after it, so parts are ordered by name rather
        // than by creation.
        Assert.Equal(["Door", "Roof"], await NamesAsync($"part-project?unitProjectId={wing.Id}"));
        // name=oo matches both Door and Roof; skipping 1 and taking 1 leaves Roof.
        Assert.Equal(["Roof"], await NamesAsync($"part-project?projectId={alpha.Id}&name=oo&maxResultCount=1&skipCount=1"));

        var page = await host.CreateClient().GetFromJsonAsync<JsonElement>(Api + "part-project?sysNo=Lists&maxResultCount=1");
        // totalCount counts every match (2) even though maxResultCount limits items to 1.
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        // Each part item carries its parent project's and unit project's names as well as their
        // ids.
        Assert.Equal("Alpha", page.GetProperty("items")[0].GetProperty("projectName").GetString());
        Assert.Equal("Wing", page.GetProperty("items")[0].GetProperty("unitProjectName").GetString());
    }

    [Fact]
    public async Task Project_picker_finds_projects_by_filter_and_by_id()
    {
        // No SysNo is set, so the distinctive code PK-7 is what isolates this record.
        var project = await host.Service<IProjectInfoAppService>().CreateAsync(new CreateUpdateProjectInfoDto { Name = "Picked", Code = "PK-7" });

        // filter matches on the code here, not only on the name.
        var found = await host.CreateClient().GetFromJsonAsync<JsonElement>(Api + "project-info?filter=PK-7&maxResultCount=10");
        var byId = await host.CreateClient().GetFromJsonAsync<JsonElement>(Api + $"project-info/{project.Id}");

        Assert.Equal(project.Id, found.GetProperty("items")[0].GetProperty("id").GetGuid());
        Assert.Equal("Picked", found.GetProperty("items")[0].GetProperty("name").GetString());
        Assert.Equal("Picked", byId.GetProperty("name").GetString());
    }
}
