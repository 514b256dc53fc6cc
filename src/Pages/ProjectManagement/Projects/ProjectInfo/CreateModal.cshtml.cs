/*
 * Backs a modal form for creating a top-level project. GET builds an empty view model, copies the
 * SysNo query value into it and defaults the start date to today. POST maps the submitted view
 * model to the shared create/update DTO, calls the create service and returns 204.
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
    public class CreateModalModel : ProjectManagementPageModel
    {
        private readonly IProjectInfoAppService _service;

        [BindProperty(SupportsGet = true)] public string? SysNo { get; set; }

        [BindProperty]
        public CreateEditProjectInfoViewModel ViewModel { get; set; }

        public CreateModalModel(IProjectInfoAppService service)
        {
            _service = service;
        }

        public virtual Task OnGetAsync()
        {
            ViewModel = new CreateEditProjectInfoViewModel();
            // SysNo is copied into the view model so its hidden field posts it back as part of
            // ViewModel, the object that is mapped to the DTO.
            ViewModel.SysNo = SysNo;
            // DateTime.Today gives the server's local date at midnight, for example 2024-03-05
            // 00:00.
            ViewModel.StartTime = DateTime.Today;
            return Task.CompletedTask;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditProjectInfoViewModel, CreateUpdateProjectInfoDto>(ViewModel);
            await _service.CreateAsync(dto);
            return NoContent();
        }
    }
}
