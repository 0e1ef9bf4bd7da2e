/*
 * Loads a client by Id into the edit modal on GET, and on POST maps the edited form back into a
 * DTO and updates that same Id through the application service.
 */
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Zalvotia.Ics.Mix.Web.Pages.Mix.Clients.MixClient.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Mix.Web.Pages.Mix.Clients.MixClient
{
    public class EditModalModel : MixPageModel
	{
		private readonly IMixClientAppService _service;
		
		/// <summary>
		/// Id is bound from the query on GET and sent back as a hidden field, so the POST updates
		/// the same record it loaded.
		/// </summary>
		[HiddenInput]
		[BindProperty(SupportsGet = true)]
		public Guid Id { get; set; }
		
		[BindProperty]
		public CreateEditMixClientViewModel ViewModel { get; set; } = default;
		
		public EditModalModel(IMixClientAppService service)
		{
			_service = service;
		}
		
		public virtual async Task OnGetAsync()
		{
			var dto = await _service.GetAsync(Id);
			ViewModel = ObjectMapper.Map<MixClientDto, CreateEditMixClientViewModel>(dto);
		}

		public virtual async Task<IActionResult> OnPostAsync()
		{
			var dto = ObjectMapper.Map<CreateEditMixClientViewModel, CreateUpdateMixClientDto>(ViewModel);
			// Id comes from the bound property and not from the view model, because the view model
			// has no Id.
			await _service.UpdateAsync(Id, dto);
			
			return NoContent();
		}
	}
}
