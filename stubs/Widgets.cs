// Stand-in for the widget and bundling parts of the ABP MVC UI packages, which no registry here
// serves: a rendered widget's contributors and script files are put on its page, for the layout.
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
    public abstract class BundleContributor
    {
        public abstract void ConfigureBundle(BundleConfigurationContext context);
    }

    public class BundleConfigurationContext
    {
        public List<string> Files { get; } = new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public Type[] ScriptTypes { get; set; } = [];

        public Type[] StyleTypes { get; set; } = [];

        /// <summary>
        /// There is no StyleFiles list here, unlike ABP's WidgetAttribute, so a widget's styles can
        /// come only from StyleTypes.
        /// </summary>
        public string[] ScriptFiles { get; set; } = [];
    }

    public class WidgetViewComponentActivator : IViewComponentActivator
    {
        public object Create(ViewComponentContext context)
        {
            var type = context.ViewComponentDescriptor.TypeInfo;
            var widget = type.GetCustomAttribute<WidgetAttribute>();
            if (widget != null)
            {
                context.ViewContext.HttpContext.GetWidgetFiles().Add(widget);
            }

            return ActivatorUtilities.CreateInstance(context.ViewContext.HttpContext.RequestServices, type);
        }

        public void Release(ViewComponentContext context, object viewComponent)
        {
            (viewComponent as IDisposable)?.Dispose();
        }
    }

    /// <summary>
    /// The style and script files of the widgets rendered in one request, each once, in order.
    /// </summary>
    public class WidgetFiles
    {
        public List<string> Styles { get; } = new();

        public List<string> Scripts { get; } = new();

        public void Add(WidgetAttribute widget)
        {
            AddContributors(Styles, widget.StyleTypes);
            AddContributors(Scripts, widget.ScriptTypes);
            Scripts.AddRange(widget.ScriptFiles.Except(Scripts));
        }

        private static void AddContributors(List<string> files, IEnumerable<Type> contributors)
        {
            foreach (var type in contributors)
            {
                AddContributors(files, type.GetCustomAttributes<DependsOnAttribute>().SelectMany(d => d.DependedTypes));
                var context = new BundleConfigurationContext();
                ((BundleContributor)Activator.CreateInstance(type)!).ConfigureBundle(context);
                files.AddRange(context.Files.Except(files));
            }
        }
    }

    public static class WidgetHttpContextExtensions
    {
        public static WidgetFiles GetWidgetFiles(this HttpContext httpContext)
        {
            if (httpContext.Items[typeof(WidgetFiles)] is not WidgetFiles files)
            {
                httpContext.Items[typeof(WidgetFiles)] = files = new WidgetFiles();
            }

            return files;
        }
    }
}
