/*
 * Registers the AutoMapper maps between the page view models and the application DTOs for
 * projects, unit projects and part projects. DTOs map to view models when a form is loaded, and
 * view models map to create or update DTOs on submit. The module validates these maps at startup.
 */
using AutoMapper;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo.ViewModels;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels;

namespace Zalvotia.Ics.ProjectManagement.Web;

public class ProjectManagementWebAutoMapperProfile : Profile
{
    public ProjectManagementWebAutoMapperProfile()
    {
        CreateMap<ProjectInfoDto, CreateEditProjectInfoViewModel>();
        CreateMap<CreateEditProjectInfoViewModel, CreateUpdateProjectInfoDto>();

        CreateMap<UnitProjectDto, CreateUnitProjectViewModel>();
        CreateMap<CreateUnitProjectViewModel, CreateUnitProjectDto>();
        // This map starts from the base edit type. The create view model has its own map, so its
        // extra ids reach the create DTO.
        CreateMap<EditUnitProjectViewModel, UpdateUnitProjectDto>();

        CreateMap<PartProjectDto, CreatePartProjectViewModel>();
        CreateMap<CreatePartProjectViewModel, CreatePartProjectDto>();
        CreateMap<EditPartProjectViewModel, UpdatePartProjectDto>();
    }
}
