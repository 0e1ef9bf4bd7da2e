/*
 * The Design and Actual amounts of one material within a tray, linked by TrayId, with the alarm
 * level of that detail.
 */
using Zalvotia.Ics.Mix.Enums;

namespace Zalvotia.Ics.Mix.Records;

public class MixTrayDetail
{
	public Guid Id { get; set; }
	public Guid TrayId { get; set; }
	public string Material { get; set; }
	public double Design { get; set; }
	public double Actual { get; set; }
	public MixAlarmLevel AlarmLevel { get; set; }
}
