/*
 * Holds the client fields for both the create and edit modals; each Display name is the label key
 * for its field.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Mix.Web.Pages.Mix.Clients.MixClient.ViewModels
{
    public class CreateEditMixClientViewModel
    {
		[Display(Name = "MixClientName")]
		public string Name { get; set; }
		
		[Display(Name = "MixClientDeviceNo")]
		public string DeviceNo { get; set; }
		
		[Display(Name = "MixClientRemark")]
		public string Remark { get; set; }
		
    }
}
