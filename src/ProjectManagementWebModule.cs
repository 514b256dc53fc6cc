/*
 * Declares the module that plugs the project management pages into an ABP application. It depends
 * on the contracts module for the app service interfaces, on AutoMapper and on the selector tag
 * helper modules. During startup it registers data-annotation localization, this assembly as an
 * MVC part, a menu contributor, the embedded files and the object mapper its pages use.
 */
using Volo.Abp.Modularity;
using Volo.Abp.AspNetCore.Mvc.UI;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using EasyAbp.Abp.TagHelperPlus;
using Zalvotia.Ics.ProjectManagement.Web.Menus;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Zalvotia.Ics.ProjectManagement.Localization;

namespace Zalvotia.Ics.ProjectManagement.Web;

[DependsOn(
    typeof(ProjectManagementApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
)]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesModule))]
[DependsOn(typeof(Bangle.Abp.TagHelperPlus.BangleAbpTagHelperPlusModule))]
[DependsOn(typeof(EasyAbp.Abp.TagHelperPlus.AbpTagHelperPlusModule))]
public class ProjectManagementWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Lets Display names such as ProjectInfoName be looked up as keys in
        // ProjectManagementResource.
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(typeof(ProjectManagementResource), typeof(ProjectManagementWebModule).Assembly);
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Without this, MVC would not discover the Razor pages and page models in this
            // assembly.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(ProjectManagementWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new ProjectManagementMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Serves the views and scripts embedded in this assembly through the virtual file
            // system.
            options.FileSets.AddEmbedded<ProjectManagementWebModule>();
        });

        // Registers an object mapper for this module's context, which is the one
        // ProjectManagementPageModel selects.
        context.Services.AddAutoMapperObjectMapper<ProjectManagementWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // validate: true makes AutoMapper check the maps when they are configured, so an
            // unmapped destination member fails at startup rather than during a request.
            options.AddMaps<ProjectManagementWebModule>(validate: true);
        });

        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}
