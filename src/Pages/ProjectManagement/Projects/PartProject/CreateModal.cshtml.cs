/*
 * Backs a modal form for creating a part project under an existing unit project. On GET, the unit
 * project id and an optional SysNo come from the query string, and the handler loads the unit
 * project to pre-fill the form with its id and name and its parent project's id and name. On POST,
 * the bound form is mapped to a create DTO and passed to the part project service.
 */
using Zalvotia.Ics.ProjectManagement.Projects;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject
{
    public class CreateModalModel : ProjectManagementPageModel
    {
        private readonly IPartProjectAppService _service;
        private readonly IUnitProjectAppService _unitProjectService;

        /// <summary>
        /// Rendered as a hidden input, so the id read from the query on GET is posted back with the
        /// form.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid UnitProjectId { get; set; }

        [BindProperty(SupportsGet = true)] public string? SysNo { get; set; }

        [BindProperty]
        public CreatePartProjectViewModel ViewModel { get; set; }

        public CreateModalModel(IPartProjectAppService service, IUnitProjectAppService unitProjectService)
        {
            _service = service;
            _unitProjectService = unitProjectService;
        }

        public virtual async Task OnGetAsync()
        {
            // The unit project is loaded first so the form can show the names and carry the ids
            // without the user typing them.
            var unitProject = await _unitProjectService.GetAsync(UnitProjectId);
            ViewModel = new CreatePartProjectViewModel();
            ViewModel.ProjectId = unitProject.ProjectId;
            ViewModel.ProjectName = unitProject.ProjectName;
            ViewModel.UnitProjectId = unitProject.Id;
            ViewModel.UnitProjectName = unitProject.Name;
            ViewModel.SysNo = SysNo;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreatePartProjectViewModel, CreatePartProjectDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Returns 204 with no body instead of re-rendering the page.
            return NoContent();
        }
    }
}
