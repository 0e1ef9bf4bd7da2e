/*
 * Loads one record with its trays and tray details for the detail modal, and returns 404 when the
 * record does not exist.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Mix.Records;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Web.Pages.Mix.Records.MixRecord
{
	public class DetailModalModel(IMixRecordAppService service) : MixPageModel
	{
		public MixRecordDto RecordDto { get; set; }
		public List<MixTrayDto> TrayList { get; set; }
		public List<MixTrayDetailDto> TrayDetailList { get; set; }
		public List<string> MaterialList { get; set; }

		public virtual async Task<IActionResult> OnGetAsync(Guid id)
		{
			RecordDto = await service.GetAsync(id);
			// Checked before the tray queries, so an unknown id costs only one query.
			if (RecordDto == null)
			{
				return NotFound();
			}
			TrayList = await service.GetTrayListAsync(id);
			TrayDetailList = await service.GetTrayDetailListAsync(id);
			// Distinct material names, in the order they first appear among the details, for the
			// view to lay out per material.
			MaterialList = TrayDetailList.Select(x => x.Material).Distinct().ToList();
			return Page();
		}
	}
}
