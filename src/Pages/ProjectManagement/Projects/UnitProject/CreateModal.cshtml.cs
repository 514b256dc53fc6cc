/*
 * Backs a modal form for creating a unit project inside a project. GET reads ProjectId and an
 * optional SysNo from the query, loads that project and fills the view model with its id and name.
 * POST maps the bound view model to the create DTO and calls the unit project service. The
 * parent's id travels in a hidden field of the view model, so it comes back with the form.
 */
using Zalvotia.Ics.ProjectManagement.Projects;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject
{
    public class CreateModalModel : ProjectManagementPageModel
    {
        private readonly IUnitProjectAppService _service;
        private readonly IProjectInfoAppService _projectInfoService;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid ProjectId { get; set; }

        [BindProperty(SupportsGet = true)] public string? SysNo { get; set; }

        [BindProperty]
        public CreateUnitProjectViewModel ViewModel { get; set; }

        public CreateModalModel(IUnitProjectAppService service, IProjectInfoAppService projectInfoService)
        {
            _service = service;
            _projectInfoService = projectInfoService;
        }

        public virtual async Task OnGetAsync()
        {
            // The project must be loaded first because the form shows its name read-only.
            var project = await _projectInfoService.GetAsync(ProjectId);
            ViewModel = new CreateUnitProjectViewModel();
            ViewModel.ProjectId = project.Id;
            ViewModel.ProjectName = project.Name;
            ViewModel.SysNo = SysNo;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateUnitProjectViewModel, CreateUnitProjectDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Answers 204 with no body.
            return NoContent();
        }
    }
}
