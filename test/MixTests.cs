/*
 * Integration tests that run the whole app in memory through WebApplicationFactory, each on a new
 * temporary SQLite file. Seed writes three records, one tray and five tray details directly
 * through MixDbContext. The tests then request pages and JSON endpoints over HTTP and compare the
 * rendered text, so changes to view markup can break them.
 */
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Mix.Clients.Dtos;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Enums;
using Zalvotia.Ics.Mix.Records;
using Zalvotia.Ics.Mix.Records.Dtos;

namespace Zalvotia.Ics.Mix.Web.Tests;

public class MixTests : WebApplicationFactory<Program>
{
	private static readonly DateTime Today = DateTime.Today;
	private static readonly Guid ClientId = Guid.NewGuid(), RecordId = Guid.NewGuid();

	/// <summary>
	/// xUnit creates a new instance for every test, so each test gets its own database file and a
	/// fresh schema from EnsureCreated.
	/// </summary>
	protected override void ConfigureWebHost(IWebHostBuilder builder) =>
		builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempPath()}{Guid.NewGuid()}.db");

	private void Seed()
	{
		using var scope = Services.CreateScope();
		var dbContext = scope.ServiceProvider.GetRequiredService<MixDbContext>();
		double[] designs = [300, 700, 150, 1100, 0], actuals = [303, 730, 140, 1250, 2];
		// ClientId doubles as the single tray's Id, so all five details belong to RecordId's tray.
		// The level i % 4 gives M0 Normal, M1 Low, M2 Medium, M3 High and M4 Normal again.
		dbContext.AddRange(designs.Select((design, i) => new MixTrayDetail { TrayId = ClientId, Material = "M" + i, Design = design, Actual = actuals[i], AlarmLevel = (MixAlarmLevel)(i % 4) }));
		dbContext.AddRange(
			new MixRecord { Id = RecordId, ProjectName = "North", ConcreteStrength = "C30", Btime = Today.AddHours(8), Cube = 6, ActualCube = 5.5, AlarmLevel = MixAlarmLevel.Low },
			new MixRecord { ProjectName = "South", ConcreteStrength = "C40", Btime = Today.AddDays(-6).AddHours(23), Cube = 1, ActualCube = 2, AlarmLevel = MixAlarmLevel.High, ClientId = ClientId },
			new MixRecord { ProjectName = "Old", Btime = Today.AddDays(-7), Cube = 9 },
			new MixTray { Id = ClientId, RecordId = RecordId });
		dbContext.SaveChanges();
	}

	private static async Task<string> MenuAsync(WebApplicationFactory<Program> factory)
	{
		var html = await factory.CreateClient().GetStringAsync("/");
		// Collects the visible text between tags inside the first nav element, joined by commas.
		return string.Join(",", Regex.Matches(html[html.IndexOf("<nav")..html.IndexOf("</nav>")], @">\s*([^<\s][^<]*)<").Select(m => m.Groups[1].Value));
	}

	[Fact]
	public async Task Main_menu_has_an_item_per_granted_permission_and_no_group_without_one()
	{
		// With the test settings every item shows. Granting only Mix.MixClient leaves the group
		// with just Clients, and granting nothing removes the Mix group entirely.
		Assert.Equal("Home,Mix:,Mixing records,Monthly report,Daily report,Quality report,Clients", await MenuAsync(this));
		Assert.Equal("Home,Mix:,Clients", await MenuAsync(WithWebHostBuilder(b => b.UseSetting("Permissions", "Mix.MixClient"))));
		Assert.Equal("Home", await MenuAsync(WithWebHostBuilder(b => b.UseSetting("Permissions", ""))));
	}

	[Fact]
	public async Task Create_and_edit_modals_change_the_listed_client()
	{
		var client = CreateClient();
		async Task<string> PostModalAsync(string url, string form)
		{
			var html = await client.GetStringAsync(url);
			// The anti-forgery token scraped from the GET form has to accompany the POST.
			form += "&__RequestVerificationToken=" + Regex.Match(html, "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
			var response = await client.PostAsync(url, new StringContent(form, null, "application/x-www-form-urlencoded"));
			Assert.Equal(204, (int)response.StatusCode);
			return html;
		}
		async Task<MixClientDto> ListedAsync() => Assert.Single(await client.GetFromJsonAsync<List<MixClientDto>>("/api/mix/mix-client"));

		await PostModalAsync("/Mix/Clients/MixClient/CreateModal", "ViewModel.Name=Plant+A&ViewModel.DeviceNo=D1");
		var created = await ListedAsync();
		Assert.Equal(("Plant A", "D1"), (created.Name, created.DeviceNo));
		Assert.Contains("value=\"Plant A\"", await PostModalAsync($"/Mix/Clients/MixClient/EditModal?id={created.Id}", $"Id={created.Id}&ViewModel.Name=Plant+B"));
		// The edit form sends no DeviceNo, and the update copies every input field, so DeviceNo
		// becomes null.
		Assert.Equal(created with { Name = "Plant B", DeviceNo = null }, await ListedAsync());
	}

	[Fact]
	public async Task Each_filter_field_narrows_the_record_list()
	{
		Seed();
		foreach (var (filter, expected) in new[]
		{
			("StartTime=0001-01-01&ProjectName=", "North,South,Old"), ($"StartTime={Today.AddDays(-6):yyyy-MM-dd}", "North,South"), ($"EndTime={Today.AddDays(-6):yyyy-MM-dd}", "South,Old"),
			($"ClientId={ClientId}", "South"), ("ConcreteStrength=C30", "North"), ("ProjectName=ort", "North"), ("AlarmLevel=3", "South"),
		})
		{
			var html = await CreateClient().GetStringAsync("/Mix/Records/MixRecord?Filter." + filter);
			Assert.Equal(expected, string.Join(",", new[] { "North", "South", "Old" }.Where(name => html.Contains($"<td>{name}</td>"))));
		}
	}

	[Fact]
	public async Task Detail_shows_the_deviation_coloured_by_alarm_level()
	{
		Seed();
		var html = Regex.Replace(await CreateClient().GetStringAsync($"/Mix/Records/MixRecord/DetailModal?id={RecordId}"), @"\s+", "");
		// The expected cells equal (Actual − Design) / Design × 100 to two places, for example
		// (730 − 700) / 700 gives 4.29, and 0 where Design is 0. The CSS class follows the
		// detail's alarm level.
		Assert.All(["success\">1.00<", "warning-emphasis\">4.29<", "warning\">-6.67<", "danger\">13.64<", "success\">0<"], cell => Assert.Contains("<tdclass=\"text-" + cell, html));
		// ClientId is a tray id, not a record id, so the lookup misses and the page answers 404.
		Assert.Equal(404, (int)(await CreateClient().GetAsync($"/Mix/Records/MixRecord/DetailModal?id={ClientId}")).StatusCode);
	}

	[Fact]
	public async Task Widgets_load_on_the_home_page_alone_with_the_figures_of_the_last_7_days()
	{
		Seed();
		var client = CreateClient();
		// Old, at midnight seven days ago, falls before the window start, so only South's day and
		// today appear.
		Assert.Equal([new(Today.AddDays(-6), 1, 1, 2), new(Today, 1, 6, 5.5)], await client.GetFromJsonAsync<List<MixDailyOutputDto>>("/api/mix/mix-record/daily-output"));
		// All five details count because their record, North, is from today; the Normal details M0
		// and M4 add to no level column.
		Assert.Equal([new("M0", 300, 303, 0, 0, 0), new("M1", 700, 730, 1, 0, 0), new("M2", 150, 140, 0, 1, 0), new("M3", 1100, 1250, 0, 0, 1), new("M4", 0, 2, 0, 0, 0)],
			await client.GetFromJsonAsync<List<MixMaterialStatDto>>("/api/mix/mix-record/material-stat"));

		var html = await client.GetStringAsync("/");
		Assert.Equal(["/libs/echarts/dist/echarts.min.js", "/_content/Volo.Abp.AspNetCore.Mvc.UI.Bootstrap/echarts-helper.js",
			"/Components/Mix/MixHomeWidget/index.js", "/Components/Mix/MixAlarmHomeWidget/index.js", "/Components/Mix/MixMaterialHomeWidget/index.js"],
			Regex.Matches(html, "<script src=\"([^\"]+)").Select(m => m.Groups[1].Value).Skip(4));
		Assert.Contains("/Components/Mix/MixMaterialHomeWidget/index.css", html);
		// Widget assets appear only on pages that render widgets.
		Assert.DoesNotContain("/Components/", await client.GetStringAsync("/Mix/Clients/MixClient"));
	}
}
