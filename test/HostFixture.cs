using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.ProjectManagement.Tests;

/// <summary>
/// The host in memory, on a database of its own.
/// </summary>
public class HostFixture : WebApplicationFactory<Program>
{
    private readonly string _database = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_database}");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        File.Delete(_database);
    }

    public T Service<T>() => Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    /// <summary>
    /// Posts a form as the page rendered it (its inputs and antiforgery token), with some fields changed.
    /// </summary>
    public static async Task<HttpStatusCode> SubmitAsync(HttpClient client, string url, string html, params (string Name, string Value)[] changes)
    {
        var fields = Regex.Matches(html, "<input[^>]*? name=\"([^\"]+)\"[^>]*? value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        foreach (var (name, value) in changes)
        {
            fields[name] = value;
        }

        return (await client.PostAsync(url, new FormUrlEncodedContent(fields))).StatusCode;
    }
}
