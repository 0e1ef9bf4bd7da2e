/*
 * Builds the web host from MixWebModule, initializes the module, creates the database if it is
 * missing, then serves static files, Razor pages and API controllers.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Web;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
var application = builder.Services.AddApplication<MixWebModule>();
var app = builder.Build();
application.Initialize(app.Services);
using (var scope = app.Services.CreateScope())
{
	// EnsureCreated builds the schema only when the database does not exist yet; it never alters
	// an existing one.
	scope.ServiceProvider.GetRequiredService<MixDbContext>().Database.EnsureCreated();
}
app.UseAbpStaticFiles();
app.MapRazorPages();
app.MapControllers();
app.Run();
