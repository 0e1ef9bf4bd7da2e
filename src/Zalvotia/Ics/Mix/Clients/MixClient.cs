/*
 * Client entity stored through MixDbContext.MixClients; by EF Core convention Id is its key.
 */
namespace Zalvotia.Ics.Mix.Clients;

public class MixClient
{
	public Guid Id { get; set; }
	public string Name { get; set; }
	public string DeviceNo { get; set; }
	public string Remark { get; set; }
}
