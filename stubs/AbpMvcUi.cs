// Stand-in for the ABP MVC UI packages (Volo.Abp.AspNetCore.Mvc, .Mvc.UI, .Mvc.UI.Theme.Shared), which
// no registry here serves: the base classes of pages and view components, the MVC set-up with
// localized [Display] names, and the embedded files served at their own paths.
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (mvcBuilder.PartManager.ApplicationParts.All(p => p.Name != assembly.GetName().Name))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        protected Type LocalizationResourceType { get; set; }

        protected Type ObjectMapperContext { get; set; }

        protected IObjectMapper ObjectMapper => (IObjectMapper)HttpContext.RequestServices
            .GetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

        protected IStringLocalizer L => HttpContext.RequestServices
            .GetRequiredService<IStringLocalizerFactory>().Create(LocalizationResourceType);

        protected NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var services = context.Services;
            var resources = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>().AssemblyResources;
            services.AddLocalization();
            var mvcBuilder = services.AddMvc()
                .AddViewLocalization()
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider =
                    (type, factory) => factory.Create(resources.GetValueOrDefault(type.Assembly) ?? type));
            services.ExecutePreConfiguredActions(mvcBuilder);
            services.AddTransient<IViewComponentActivator, WidgetViewComponentActivator>();

            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<AbpAspNetCoreMvcUiThemeSharedModule>());
            services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>>((options, fileSystem) =>
                options.FileProvider = new CompositeFileProvider(fileSystem.Value.FileSets.Select(a => new EmbeddedFileProvider(a))));
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    /// <summary>
    /// Assemblies whose embedded files are served at their paths below the assembly's root namespace.
    /// </summary>
    public class VirtualFileSetList : List<Assembly>
    {
        /// <summary>
        /// Adds the whole assembly and takes no arguments; ABP's AddEmbedded also accepts an
        /// optional base namespace and base folder.
        /// </summary>
        public void AddEmbedded<T>()
        {
            Add(typeof(T).Assembly);
        }
    }
}
