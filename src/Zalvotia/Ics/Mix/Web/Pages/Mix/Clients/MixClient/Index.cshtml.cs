/*
 * The client list page model does no server-side work when it loads.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.Mix.Web.Pages.Mix.Clients.MixClient
{
	public class IndexModel : MixPageModel
	{
		public virtual async Task OnGetAsync()
		{
			await Task.CompletedTask;
		}
	}
}
