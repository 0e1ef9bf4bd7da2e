/*
 * Answers every record query with EF Core LINQ on MixDbContext, so filtering, grouping and sums
 * run in the database. Lists and single items are loaded as entities and mapped to DTOs through
 * the object mapper, while the chart aggregates project straight into DTO constructors. Records,
 * trays and details are related only through their RecordId and TrayId columns, so any query that
 * crosses them joins or filters on those ids.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Mix.Enums;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Records;

public class MixRecordAppService(MixDbContext dbContext, IObjectMapper objectMapper) : IMixRecordAppService, ITransientDependency
{
	public async Task<List<MixRecordDto>> GetListAsync(MixRecordListInput input)
	{
		// Moves the end to midnight after EndTime's day, so the whole end day is kept: an EndTime
		// at 15:00 on day D becomes 00:00 on D+1, and Btime must be earlier than that.
		var endTime = input.EndTime.Date.AddDays(1);
		var records = await dbContext.MixRecords
			.WhereIf(input.StartTime != default, x => x.Btime >= input.StartTime)
			.WhereIf(input.EndTime != default, x => x.Btime < endTime)
			.WhereIf(input.ClientId.HasValue, x => x.ClientId == input.ClientId)
			.WhereIf(!input.ConcreteStrength.IsNullOrEmpty(), x => x.ConcreteStrength == input.ConcreteStrength)
			.WhereIf(!input.ProjectName.IsNullOrEmpty(), x => x.ProjectName.Contains(input.ProjectName))
			.WhereIf(!input.CustomerName.IsNullOrEmpty(), x => x.CustomerName.Contains(input.CustomerName))
			.WhereIf(!input.UseArea.IsNullOrEmpty(), x => x.UseArea.Contains(input.UseArea))
			.WhereIf(input.AlarmLevel.HasValue, x => x.AlarmLevel == input.AlarmLevel)
			.OrderByDescending(x => x.Btime)
			.ToListAsync();
		return objectMapper.Map<List<MixRecord>, List<MixRecordDto>>(records);
	}

	public async Task<MixRecordDto> GetAsync(Guid id) =>
		objectMapper.Map<MixRecord, MixRecordDto>(await dbContext.MixRecords.FindAsync(id));

	public async Task<List<MixTrayDto>> GetTrayListAsync(Guid recordId) =>
		objectMapper.Map<List<MixTray>, List<MixTrayDto>>(await dbContext.MixTrays.Where(x => x.RecordId == recordId).OrderBy(x => x.CardTrayIdx).ToListAsync());

	public async Task<List<MixTrayDetailDto>> GetTrayDetailListAsync(Guid recordId) =>
		objectMapper.Map<List<MixTrayDetail>, List<MixTrayDetailDto>>(await dbContext.MixTrayDetails
			.Where(x => dbContext.MixTrays.Any(t => t.Id == x.TrayId && t.RecordId == recordId)).ToListAsync());

	public Task<List<string>> GetConcreteStrengthListAsync() =>
		dbContext.MixRecords.Select(x => x.ConcreteStrength).Where(x => !string.IsNullOrEmpty(x)).Distinct().OrderBy(x => x).ToListAsync();

	public Task<List<MixDailyOutputDto>> GetDailyOutputListAsync(DateTime start, DateTime end) =>
		dbContext.MixRecords.Where(x => x.Btime >= start && x.Btime < end).GroupBy(x => x.Btime.Date).OrderBy(g => g.Key)
			.Select(g => new MixDailyOutputDto(g.Key, g.Count(), g.Sum(x => x.Cube), g.Sum(x => x.ActualCube)))
			.ToListAsync();

	public Task<List<MixMaterialStatDto>> GetMaterialStatListAsync(DateTime start, DateTime end) =>
		(from detail in dbContext.MixTrayDetails
			join tray in dbContext.MixTrays on detail.TrayId equals tray.Id
			join record in dbContext.MixRecords on tray.RecordId equals record.Id
			where record.Btime >= start && record.Btime < end
			group detail by detail.Material into g
			orderby g.Key
			select new MixMaterialStatDto(g.Key, g.Sum(x => x.Design), g.Sum(x => x.Actual),
				g.Count(x => x.AlarmLevel == MixAlarmLevel.Low), g.Count(x => x.AlarmLevel == MixAlarmLevel.Medium), g.Count(x => x.AlarmLevel == MixAlarmLevel.High))).ToListAsync();
}
