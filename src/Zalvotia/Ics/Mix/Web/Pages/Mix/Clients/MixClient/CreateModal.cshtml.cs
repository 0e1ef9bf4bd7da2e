/*
 * Handles the create-client modal by mapping the posted form into a create DTO and passing it to
 * the client application service.
 */
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Zalvotia.Ics.Mix.Web.Pages.Mix.Clients.MixClient.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Mix.Web.Pages.Mix.Clients.MixClient
{
	public class CreateModalModel : MixPageModel
	{
		private readonly IMixClientAppService _service;
		
		[BindProperty]
		public CreateEditMixClientViewModel ViewModel { get; set; } = default;
		
		public CreateModalModel(IMixClientAppService service)
		{
			_service = service;
		}
		
		public virtual async Task<IActionResult> OnPostAsync()
		{
			// This needs an ObjectMapper mapping from the view model to the DTO to be registered;
			// if it is missing, the call fails at run time.
			var dto = ObjectMapper.Map<CreateEditMixClientViewModel, CreateUpdateMixClientDto>(ViewModel);
			await _service.CreateAsync(dto);
			
			// A successful post answers with an empty 204 response instead of rendering the page
			// again.
			return NoContent();
		}
	}
}
