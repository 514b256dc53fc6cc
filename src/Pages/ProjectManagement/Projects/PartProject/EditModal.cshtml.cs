using Zalvotia.Ics.ProjectManagement.Projects;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject
{
    /// <summary>
    /// Razor page model for the part-project edit modal. On GET it loads the project by Id and maps
    /// it into the view model. On POST it maps the bound view model to a CreatePartProjectDto and
    /// updates the same Id. Id travels as a hidden input, so the POST targets the record that was
    /// loaded.
    /// </summary>
    public class EditModalModel : ProjectManagementPageModel
    {
        private readonly IPartProjectAppService _service;

        /// <summary>
        /// SupportsGet lets Id bind from the query on GET, and the hidden input posts it back on
        /// submit.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreatePartProjectViewModel ViewModel { get; set; }

        public EditModalModel(IPartProjectAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var model = await _service.GetAsync(Id);

            // Maps into the create view model so the hidden ProjectId, UnitProjectId and SysNo
            // fields are filled and posted back with the edits.
            ViewModel = ObjectMapper.Map<PartProjectDto, CreatePartProjectViewModel>(model);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The update reuses the create DTO shape, so every mapped field, including the hidden
            // ones, is sent to UpdateAsync.
            var dto = ObjectMapper.Map<CreatePartProjectViewModel, CreatePartProjectDto>(ViewModel);

            await _service.UpdateAsync(Id, dto);

            // Returns 204 with no body; the client decides what to do after a successful save.
            return NoContent();
        }
    }
}
