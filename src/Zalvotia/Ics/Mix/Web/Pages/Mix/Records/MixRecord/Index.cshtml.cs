/*
 * The record list page. It binds Filter from the query string on GET, fills the client and
 * strength drop-downs, then maps the filter to MixRecordListInput and lists the matching records.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Records;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Web.Pages.Mix.Records.MixRecord
{
	public class IndexModel(IMixRecordAppService service, IMixClientAppService clientService) : MixPageModel
	{
		/// <summary>
		/// SupportsGet lets query parameters such as Filter.ProjectName bind on GET requests.
		/// </summary>
		[BindProperty(SupportsGet = true)]
		public MixRecordFilterInput Filter { get; set; } = new();
		public SelectList ClientList { get; set; }
		public SelectList ConcreteStrengthList { get; set; }
		public List<MixRecordDto> Records { get; set; }

		public virtual async Task OnGetAsync()
		{
			// Each option's value is the client Id and its text the Name.
			ClientList = new(await clientService.GetListAsync(), "Id", "Name");
			ConcreteStrengthList = new(await service.GetConcreteStrengthListAsync());
			Records = await service.GetListAsync(ObjectMapper.Map<MixRecordFilterInput, MixRecordListInput>(Filter));
		}
	}
}
