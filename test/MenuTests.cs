/*
 * Checks that the home page renders one menu group per system (Default and Demo), with a link for
 * each of the three project pages, plus the part-project tree for the Default system. A second
 * test narrows the granted permissions through configuration and expects ungranted entries and
 * empty groups to be left out.
 */
using Microsoft.AspNetCore.Hosting;
using Xunit;

namespace Zalvotia.Ics.ProjectManagement.Tests;

public class MenuTests(HostFixture host) : IClassFixture<HostFixture>
{
    [Fact]
    public async Task Home_page_shows_the_default_and_demo_groups_and_the_part_project_tree()
    {
        var html = await host.CreateClient().GetStringAsync("/");

        foreach (var page in new[] { "ProjectInfo", "UnitProject", "PartProject" })
        {
            Assert.Contains($"href=\"/ProjectManagement/Projects/{page}?SysNo=Default\"", html);
            Assert.Contains($"href=\"/ProjectManagement/Projects/{page}?SysNo=Demo\"", html);
        }

        Assert.Contains(">Project management</a>", html);
        Assert.Contains(">Demo projects</a>", html);
        Assert.Contains("id=\"PartProjectTree_Default\"", html);
    }

    [Fact]
    public async Task Entries_not_granted_and_groups_with_none_granted_are_missing()
    {
        // Builds a separate host from the fixture in which the keys GrantedPermissions:1 to 5 are
        // blank. The assertions expect only the Default ProjectInfo entry to survive, and the Demo
        // group to lose its heading once none of its entries remain.
        var client = host.WithWebHostBuilder(builder =>
        {
            for (var i = 1; i < 6; i++)
            {
                builder.UseSetting($"GrantedPermissions:{i}", "");
            }
        }).CreateClient();

        var html = await client.GetStringAsync("/");

        Assert.Contains("ProjectInfo?SysNo=Default", html);
        Assert.DoesNotContain("UnitProject?SysNo=Default", html);
        Assert.DoesNotContain("SysNo=Demo", html);
        Assert.DoesNotContain("Demo projects", html);
    }
}
