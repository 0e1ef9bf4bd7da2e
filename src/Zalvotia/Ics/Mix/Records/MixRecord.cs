/*
 * A mixing record, tied to a client by ClientId. Btime drives every date filter and the daily
 * grouping, and AlarmLevel is the record-level severity that the list filter matches.
 */
using Zalvotia.Ics.Mix.Enums;

namespace Zalvotia.Ics.Mix.Records;

public class MixRecord
{
	public Guid Id { get; set; }
	public Guid ClientId { get; set; }
	public string ProjectName { get; set; }
	public string CustomerName { get; set; }
	public string UseArea { get; set; }
	public string ConcreteStrength { get; set; }
	public string ToneName { get; set; }
	public double Cube { get; set; }
	public double ActualCube { get; set; }
	public int TrayIdx { get; set; }
	public DateTime Btime { get; set; }
	public DateTime Etime { get; set; }
	public MixAlarmLevel AlarmLevel { get; set; }
}
