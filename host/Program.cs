/*
 * Builds the web host from the ABP module tree and initializes the modules, which creates the
 * database, before the request pipeline starts.
 */
using Microsoft.Extensions.FileProviders;
using Zalvotia.Ics.ProjectManagement.Host;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<ProjectManagementHostModule>();
var app = builder.Build();
application.Initialize(app.Services);

app.UseStaticFiles();
// node_modules is served under /libs only when that folder exists in the content root.
var libs = Path.Combine(app.Environment.ContentRootPath, "node_modules");
if (Directory.Exists(libs))
{
    app.UseStaticFiles(new StaticFileOptions { RequestPath = "/libs", FileProvider = new PhysicalFileProvider(libs) });
}

app.UseRouting();
app.MapRazorPages();
app.MapControllers();
app.Run();
