/*
 * Exposes only the ordered client list as JSON at GET api/mix/mix-client, passing the service
 * result straight through.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Mix.Clients.Dtos;

namespace Zalvotia.Ics.Mix.Clients;

[ApiController]
[Route("api/mix/mix-client")]
public class MixClientController(IMixClientAppService service) : ControllerBase
{
	[HttpGet]
	public Task<List<MixClientDto>> GetListAsync() => service.GetListAsync();
}
