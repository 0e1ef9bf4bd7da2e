/*
 * EF Core context over four tables. Records, trays and tray details are linked only by Guid
 * columns (RecordId, TrayId), with no navigation properties, so queries join them explicitly.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Records;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore;

public class MixDbContext(DbContextOptions<MixDbContext> options) : DbContext(options)
{
	public DbSet<MixClient> MixClients { get; set; }
	public DbSet<MixRecord> MixRecords { get; set; }
	public DbSet<MixTray> MixTrays { get; set; }
	public DbSet<MixTrayDetail> MixTrayDetails { get; set; }
}
