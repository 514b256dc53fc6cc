// Stand-in for EasyAbp.Abp.TagHelperPlus and Bangle.Abp.TagHelperPlus, which no registry here
// serves: their modules, and the easy selector attribute keeping its arguments for whatever renders it.
using Volo.Abp.Modularity;

namespace EasyAbp.Abp.TagHelperPlus
{
    public class AbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace EasyAbp.Abp.TagHelperPlus.EasySelector
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EasySelectorAttribute(
        string apiUrl,
        string apiGetByIdTemplateUrl,
        string idKey,
        string textKey,
        string valueKey,
        string containerDataKey,
        string? moduleName,
        string filterKey,
        int maxResultCount,
        bool showAll,
        bool runScriptOnWindowLoad) : Attribute
    {
        public string ApiUrl { get; } = apiUrl;
        public string ApiGetByIdTemplateUrl { get; } = apiGetByIdTemplateUrl;
        public string IdKey { get; } = idKey;
        public string TextKey { get; } = textKey;
        public string ValueKey { get; } = valueKey;
        public string ContainerDataKey { get; } = containerDataKey;
        public string? ModuleName { get; } = moduleName;
        public string FilterKey { get; } = filterKey;
        public int MaxResultCount { get; } = maxResultCount;
        public bool ShowAll { get; } = showAll;
        public bool RunScriptOnWindowLoad { get; } = runScriptOnWindowLoad;
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule
    {
    }
}
