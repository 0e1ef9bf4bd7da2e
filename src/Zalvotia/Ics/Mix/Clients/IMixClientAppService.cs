/*
 * Contract for reading and writing clients; the record page and the API controller depend on it
 * rather than on the database.
 */
using Zalvotia.Ics.Mix.Clients.Dtos;

namespace Zalvotia.Ics.Mix.Clients;

public interface IMixClientAppService
{
	Task<MixClientDto> GetAsync(Guid id);
	Task<List<MixClientDto>> GetListAsync();
	Task CreateAsync(CreateUpdateMixClientDto input);
	Task UpdateAsync(Guid id, CreateUpdateMixClientDto input);
}
