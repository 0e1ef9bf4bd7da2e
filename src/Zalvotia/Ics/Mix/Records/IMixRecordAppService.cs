/*
 * Read-only queries over mixing records, their trays and tray details, plus aggregates for the
 * charts.
 */
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Records;

public interface IMixRecordAppService
{
	Task<List<MixRecordDto>> GetListAsync(MixRecordListInput input);
	Task<MixRecordDto> GetAsync(Guid id);
	Task<List<MixTrayDto>> GetTrayListAsync(Guid recordId);
	/// <summary>
	/// Takes a record id, not a tray id, and returns the details of every tray of that record.
	/// </summary>
	Task<List<MixTrayDetailDto>> GetTrayDetailListAsync(Guid recordId);
	Task<List<string>> GetConcreteStrengthListAsync();
	/// <summary>
	/// start is inclusive and end exclusive.
	/// </summary>
	Task<List<MixDailyOutputDto>> GetDailyOutputListAsync(DateTime start, DateTime end);
	Task<List<MixMaterialStatDto>> GetMaterialStatListAsync(DateTime start, DateTime end);
}
