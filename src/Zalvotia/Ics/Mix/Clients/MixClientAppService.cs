/*
 * Implements the client operations directly on MixDbContext and converts between entities and DTOs
 * with the object mapper. Each write saves at once, so every call is its own unit of work.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Zalvotia.Ics.Mix.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Clients;

public class MixClientAppService(MixDbContext dbContext, IObjectMapper objectMapper) : IMixClientAppService, ITransientDependency
{
	public async Task<MixClientDto> GetAsync(Guid id) =>
		objectMapper.Map<MixClient, MixClientDto>(await dbContext.MixClients.FindAsync(id));

	public async Task<List<MixClientDto>> GetListAsync() =>
		objectMapper.Map<List<MixClient>, List<MixClientDto>>(await dbContext.MixClients.OrderBy(x => x.Name).ToListAsync());

	public async Task CreateAsync(CreateUpdateMixClientDto input)
	{
		// The input has no Id, so EF Core generates the Guid key when the entity is added.
		dbContext.MixClients.Add(objectMapper.Map<CreateUpdateMixClientDto, MixClient>(input));
		await dbContext.SaveChangesAsync();
	}

	public async Task UpdateAsync(Guid id, CreateUpdateMixClientDto input)
	{
		var client = await dbContext.MixClients.FindAsync(id);
		(client.Name, client.DeviceNo, client.Remark) = input;
		await dbContext.SaveChangesAsync();
	}
}
