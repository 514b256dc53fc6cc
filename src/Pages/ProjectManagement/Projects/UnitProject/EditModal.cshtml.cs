/*
 * Backs a modal form for editing a unit project. GET loads the unit project by Id and maps it into
 * the view model. POST maps the edited fields to an update DTO and updates the unit project whose
 * Id came back in the hidden field.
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
    public class EditModalModel : ProjectManagementPageModel
    {
        private readonly IUnitProjectAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditUnitProjectViewModel ViewModel { get; set; }

        public EditModalModel(IUnitProjectAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            // The profile maps UnitProjectDto only to the create view model. That type derives
            // from EditUnitProjectViewModel, so the result fits ViewModel.
            ViewModel = ObjectMapper.Map<UnitProjectDto, CreateUnitProjectViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditUnitProjectViewModel, UpdateUnitProjectDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
