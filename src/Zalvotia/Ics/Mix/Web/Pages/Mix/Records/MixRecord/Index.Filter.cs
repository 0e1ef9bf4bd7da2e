/*
 * Holds the filter fields for the mix record list. Its attributes decide how each field is
 * rendered: DataType.Date gives date pickers, and SelectItems fills dropdowns from named lists on
 * the page model. The nullable fields can be left empty, while the two dates always hold a value.
 */
using Zalvotia.Ics.Mix.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Mix.Web.Pages.Mix.Records.MixRecord
{
	public class MixRecordFilterInput
	{
		[DataType(DataType.Date)]
		[Display(Name = "MixRecordStartTime")]
		public DateTime StartTime { get; set; }
        
		[DataType(DataType.Date)]
		[Display(Name = "MixRecordEndTime")]
		public DateTime EndTime { get; set; }
        
		/// <summary>
		/// SelectItems refers to a property named ClientList on the page model, so renaming either
		/// side breaks the dropdown.
		/// </summary>
		[SelectItems("ClientList")]
		[Display(Name = "MixRecordClientName")]
		public Guid? ClientId { get; set; }
        
		[SelectItems("ConcreteStrengthList")]
		[Display(Name = "MixRecordConcreteStrength")]
		public string ConcreteStrength { get; set; }

		[Display(Name = "MixRecordProjectName")]
		public string ProjectName { get; set; }

		[Display(Name = "MixRecordCustomerName")]
		public string CustomerName { get; set; }

		[Display(Name = "MixRecordUseArea")]
		public string UseArea { get; set; }

		/// <summary>
		/// Because this is nullable, the alarm level can be left unselected instead of being forced
		/// to a default enum member.
		/// </summary>
		[Display(Name = "MixRecordAlarmLevel")]
		public MixAlarmLevel? AlarmLevel { get; set; }
    }
}
