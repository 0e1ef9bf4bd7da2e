/*
 * Chart endpoints that fix the window to the last seven days, from midnight six days ago up to,
 * but not including, tomorrow's midnight, so today counts as the seventh day.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Records;

[ApiController]
[Route("api/mix/mix-record")]
public class MixRecordController(IMixRecordAppService service) : ControllerBase
{
	[HttpGet("daily-output")]
	public Task<List<MixDailyOutputDto>> GetDailyOutputListAsync() => service.GetDailyOutputListAsync(DateTime.Today.AddDays(-6), DateTime.Today.AddDays(1));

	[HttpGet("material-stat")]
	public Task<List<MixMaterialStatDto>> GetMaterialStatListAsync() => service.GetMaterialStatListAsync(DateTime.Today.AddDays(-6), DateTime.Today.AddDays(1));
}
