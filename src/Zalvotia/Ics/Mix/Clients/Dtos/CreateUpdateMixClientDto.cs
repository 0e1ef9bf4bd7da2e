/*
 * Input for creating or updating a client; it carries no Id.
 */
namespace Zalvotia.Ics.Mix.Clients.Dtos;

public record CreateUpdateMixClientDto(string Name, string DeviceNo, string Remark);
