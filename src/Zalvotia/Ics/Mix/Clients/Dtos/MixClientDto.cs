/*
 * A client as returned to callers: its Id plus the editable fields.
 */
namespace Zalvotia.Ics.Mix.Clients.Dtos;

public record MixClientDto(Guid Id, string Name, string DeviceNo, string Remark);
