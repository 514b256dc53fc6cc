// Stand-in for Zalvotia.Abp.AspNetCore.Mvc.UI.Packages, which no registry here serves: the zTree
// contributors name the files of the npm package @ztree/ztree_v3 that the host serves under /libs.
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.Modularity;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesModule : AbpModule
    {
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree
{
    public class zTreeScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/libs/@ztree/ztree_v3/js/jquery.ztree.all.min.js");
        }
    }

    public class zTreeStyleContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/libs/@ztree/ztree_v3/css/zTreeStyle/zTreeStyle.css");
        }
    }
}
