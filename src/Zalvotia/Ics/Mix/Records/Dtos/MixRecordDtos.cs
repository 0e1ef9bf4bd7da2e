/*
 * Query input and result shapes for mixing records and their chart aggregates.
 */
using Zalvotia.Ics.Mix.Enums;

namespace Zalvotia.Ics.Mix.Records.Dtos;

/// <summary>
/// A default DateTime or a null or empty string means no filter on that field; EndTime covers its
/// whole day.
/// </summary>
public record MixRecordListInput(DateTime StartTime, DateTime EndTime, Guid? ClientId, string ConcreteStrength,
	string ProjectName, string CustomerName, string UseArea, MixAlarmLevel? AlarmLevel);

public record MixRecordDto(Guid Id, string ProjectName, string CustomerName, string UseArea, string ConcreteStrength, string ToneName,
	double Cube, double ActualCube, int TrayIdx, DateTime Btime, DateTime Etime, MixAlarmLevel AlarmLevel);

public record MixTrayDto(Guid Id, int CardTrayIdx, DateTime Btime, int Time, double Cube, double TrayCube);

public record MixTrayDetailDto(Guid TrayId, string Material, double Design, double Actual, MixAlarmLevel AlarmLevel);

/// <summary>
/// One row per calendar day of Btime, with the record count and both summed cube values.
/// </summary>
public record MixDailyOutputDto(DateTime Date, int Count, double Cube, double ActualCube);

/// <summary>
/// Per material: summed Design and Actual, and how many details reached Low, Medium or High; Normal
/// details are counted nowhere.
/// </summary>
public record MixMaterialStatDto(string Material, double Design, double Actual, int Low, int Medium, int High);
