/*
 * One tray of a mixing record, linked by RecordId; a record's trays are listed in CardTrayIdx
 * order.
 */
namespace Zalvotia.Ics.Mix.Records;

public class MixTray
{
	public Guid Id { get; set; }
	public Guid RecordId { get; set; }
	public int CardTrayIdx { get; set; }
	public DateTime Btime { get; set; }
	public int Time { get; set; }
	public double Cube { get; set; }
	public double TrayCube { get; set; }
}
