/*
 * Backs a modal form for editing a project. GET loads the project DTO by Id and maps it into the
 * same view model the create form uses. POST maps the edited fields to the create/update DTO and
 * updates the project with that Id.
 */
using Zalvotia.Ics.ProjectManagement.Projects;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo
{
    public class EditModalModel : ProjectManagementPageModel
    {
        private readonly IProjectInfoAppService _service;

        /// <summary>
        /// Rendered as a hidden input, so the POST carries the same Id that the GET loaded.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditProjectInfoViewModel ViewModel { get; set; }

        public EditModalModel(IProjectInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<ProjectInfoDto, CreateEditProjectInfoViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditProjectInfoViewModel, CreateUpdateProjectInfoDto>(ViewModel);
            // The Id is passed alongside the DTO rather than inside it, and the handler answers
            // 204 once the update completes.
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
