/*
 * Drives the Razor list pages and modal forms for project info, unit projects and part projects.
 * Each test GETs a modal, posts it back through HostFixture.SubmitAsync with some fields
 * overridden and expects 204 No Content. It then reads the stored record through the application
 * service to confirm the values. Each test uses its own SysNo (PI, UP, PP), so Assert.Single still
 * holds when other tests have added records to the shared host.
 */
using System.Net;
using Xunit;
using Zalvotia.Ics.ProjectManagement.Enums;
using Zalvotia.Ics.ProjectManagement.Projects;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Tests;

public class PageTests(HostFixture host) : IClassFixture<HostFixture>
{
    private const string Pages = "/ProjectManagement/Projects/";

    /// <summary>
    /// Requires the zTree stylesheet inside &lt;head&gt; and the zTree script before the widget's
    /// own index.js. Any missing string yields IndexOf -1, which fails the check. For example, with
    /// no &lt;/head&gt; the bound becomes -1, so style &lt; -1 is false.
    /// </summary>
    private static void AssertTreeFilesInOrder(string html, string widget)
    {
        var style = html.IndexOf("zTreeStyle.css\"");
        var script = html.IndexOf("jquery.ztree.all.min.js\"");
        Assert.True(style > 0 && style < html.IndexOf("</head>"));
        Assert.True(script > 0 && script < html.IndexOf($"/Components/ProjectManagement/{widget}/index.js\""));
    }

    [Fact]
    public async Task Project_info_is_listed_created_and_edited()
    {
        var client = host.CreateClient();
        // The list page for a SysNo exposes a Code filter field.
        Assert.Contains("name=\"Filter.Code\"", await client.GetStringAsync(Pages + "ProjectInfo?SysNo=PI"));

        var url = Pages + "ProjectInfo/CreateModal?SysNo=PI";
        var form = await client.GetStringAsync(url);
        // The create form pre-fills a date with today at 00:00, in the yyyy-MM-ddTHH:mm format
        // that a datetime-local input uses.
        Assert.Contains($"value=\"{DateTime.Today:yyyy-MM-ddTHH:mm}\"", form);
        // The SysNo from the query string is carried into the form as a field, so the created
        // record lands in that system.
        Assert.Contains("name=\"ViewModel.SysNo\" value=\"PI\"", form);
        Assert.Equal(HttpStatusCode.NoContent, await HostFixture.SubmitAsync(client, url, form, ("ViewModel.Name", "Bridge"), ("ViewModel.State", "InProgress")));

        // The PI system is unique to this test, so exactly one project is expected.
        var project = Assert.Single((await host.Service<IProjectInfoAppService>().GetListAsync(new GetProjectInfoListInput { SysNo = "PI" })).Items);
        Assert.Equal(("Bridge", ProjectInfoState.InProgress), (project.Name, project.State));

        url = Pages + $"ProjectInfo/EditModal?Id={project.Id}";
        form = await client.GetStringAsync(url);
        Assert.Contains("value=\"Bridge\"", form);
        // The edit form preselects the stored state. Posting only a new name should therefore keep
        // InProgress.
        Assert.Contains("value=\"InProgress\" selected", form);
        Assert.Equal(HttpStatusCode.NoContent, await HostFixture.SubmitAsync(client, url, form, ("ViewModel.Name", "Tunnel")));
        Assert.Equal("Tunnel", (await host.Service<IProjectInfoAppService>().GetAsync(project.Id)).Name);
    }

    [Fact]
    public async Task Unit_project_is_created_and_edited_under_the_picked_project()
    {
        var client = host.CreateClient();
        var project = await host.Service<IProjectInfoAppService>().CreateAsync(new CreateUpdateProjectInfoDto { Name = "Campus", SysNo = "UP" });
        AssertTreeFilesInOrder(await client.GetStringAsync(Pages + "UnitProject?SysNo=UP"), "ProjectTreeWidget");

        var url = Pages + $"UnitProject/CreateModal?ProjectId={project.Id}&SysNo=UP";
        var form = await client.GetStringAsync(url);
        // The parent project is resolved from ProjectId and shown read-only by name.
        Assert.Contains("name=\"ViewModel.ProjectName\" value=\"Campus\" readonly", form);
        Assert.Equal(HttpStatusCode.NoContent, await HostFixture.SubmitAsync(client, url, form, ("ViewModel.Name", "Library")));

        var units = host.Service<IUnitProjectAppService>();
        var unit = Assert.Single((await units.GetListAsync(new GetUnitProjectListInput { ProjectId = project.Id })).Items);
        // SysNo comes from the create URL, not from a posted field override.
        Assert.Equal(("Library", "UP"), (unit.Name, unit.SysNo));

        url = Pages + $"UnitProject/EditModal?Id={unit.Id}";
        form = await client.GetStringAsync(url);
        Assert.Contains("value=\"Library\"", form);
        Assert.Equal(HttpStatusCode.NoContent, await HostFixture.SubmitAsync(client, url, form, ("ViewModel.Name", "Archive")));
        unit = await units.GetAsync(unit.Id);
        // Editing must not move the unit to another project or system.
        Assert.Equal(("Archive", project.Id, "UP"), (unit.Name, unit.ProjectId, unit.SysNo));
    }

    [Fact]
    public async Task Part_project_is_created_and_edited_under_the_picked_unit_project()
    {
        var client = host.CreateClient();
        var project = await host.Service<IProjectInfoAppService>().CreateAsync(new CreateUpdateProjectInfoDto { Name = "Harbour", SysNo = "PP" });
        var unit = await host.Service<IUnitProjectAppService>().CreateAsync(new CreateUnitProjectDto { ProjectId = project.Id, Name = "Pier", SysNo = "PP" });
        // Each level's page loads the tree widget for the level above it. The home page loads the
        // part-project tree.
        AssertTreeFilesInOrder(await client.GetStringAsync(Pages + "PartProject?SysNo=PP"), "UnitProjectTreeWidget");
        AssertTreeFilesInOrder(await client.GetStringAsync("/"), "PartProjectTreeWidget");

        // Only UnitProjectId is passed. The test expects the project to be found through the unit,
        // both for the read-only name and for the stored ProjectId.
        var url = Pages + $"PartProject/CreateModal?UnitProjectId={unit.Id}&SysNo=PP";
        var form = await client.GetStringAsync(url);
        Assert.Contains("value=\"Harbour\" readonly", form);
        Assert.Contains("value=\"Pier\" readonly", form);
        Assert.Equal(HttpStatusCode.NoContent, await HostFixture.SubmitAsync(client, url, form, ("ViewModel.Name", "Crane")));

        var parts = host.Service<IPartProjectAppService>();
        var part = Assert.Single((await parts.GetListAsync(new GetPartProjectListInput { UnitProjectId = unit.Id })).Items);
        Assert.Equal(("Crane", project.Id, "PP"), (part.Name, part.ProjectId, part.SysNo));

        url = Pages + $"PartProject/EditModal?Id={part.Id}";
        form = await client.GetStringAsync(url);
        Assert.Contains("value=\"Crane\"", form);
        Assert.Equal(HttpStatusCode.NoContent, await HostFixture.SubmitAsync(client, url, form, ("ViewModel.Name", "Buoy")));
        part = await parts.GetAsync(part.Id);
        // After the edit, the unit, project and system links must all be unchanged.
        Assert.Equal(("Buoy", unit.Id, project.Id, "PP"), (part.Name, part.UnitProjectId, part.ProjectId, part.SysNo));
    }
}
