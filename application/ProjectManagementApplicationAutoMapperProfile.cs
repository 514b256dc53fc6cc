using AutoMapper;
using Zalvotia.Ics.ProjectManagement.Projects;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement;

/// <summary>
/// Input maps leave the id, and on update the parents and SysNo, as the record has them.
/// </summary>
public class ProjectManagementApplicationAutoMapperProfile : Profile
{
    public ProjectManagementApplicationAutoMapperProfile()
    {
        CreateMap<ProjectInfo, ProjectInfoDto>();
        CreateMap<UnitProject, UnitProjectDto>();
        CreateMap<PartProject, PartProjectDto>();

        CreateMap<CreateUpdateProjectInfoDto, ProjectInfo>(MemberList.Source);
        CreateMap<UpdateUnitProjectDto, UnitProject>(MemberList.Source);
        CreateMap<CreateUnitProjectDto, UnitProject>(MemberList.Source);
        CreateMap<UpdatePartProjectDto, PartProject>(MemberList.Source);
        CreateMap<CreatePartProjectDto, PartProject>(MemberList.Source);
    }
}
