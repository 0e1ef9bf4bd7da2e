/*
 * Severity levels, from Normal (0) to High (3).
 */
namespace Zalvotia.Ics.Mix.Enums;

public enum MixAlarmLevel
{
	Normal,
	Low,
	Medium,
	High
}
