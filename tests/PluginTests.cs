using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiniExcelLibs;
using Obsalin;
using Obsalin.Core.Object;
using Obsalin.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests
{
	private readonly FrmMenu Menu = new FrmMenu();

	private AppPlugin Load(string code)
	{
		var plugin = new AppPlugin(new Account { Id = 7, Code = code, Name = code }, Menu);
		plugin.Start();
		plugin.PluginForm().Show();
		return plugin;
	}

	/// <summary>
	/// A new account's plug-in with no waiting between pages and the phone rules of the site's country.
	/// </summary>
	private AppPlugin LoadFast(string initials = "20")
	{
		var plugin = new AppPlugin(new Account { Id = 7, Code = Guid.NewGuid().ToString("N"), Name = "test" }, Menu);
		AppSettings cfg = Session(plugin).Cfg;
		cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
		cfg.PhoneFormat = "Laos (+856)";
		cfg.FilterPhoneInitial = initials;
		plugin.Start();
		plugin.PluginForm().Show();
		return plugin;
	}

	private static T Get<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	private static AppSession Session(AppPlugin plugin) => Get<AppSession>(plugin.FrmPlugin, "Session");

	private static List<Lead> Leads(AppPlugin plugin) => Get<ResultView<Lead>>(plugin.FrmPlugin, "Result").Datas;

	private static void Click(object form, string button) => Get<Button>(form, button).PerformClick();

	private static void Until(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(30);
		while (!done() && DateTime.Now < end)
			Application.DoEvents();
		Assert.True(done());
	}

	private static void Run(AppPlugin plugin)
	{
		Click(plugin.FrmPlugin, "BtnProses");
		Until(() => !Session(plugin).IsProcessing);
	}

	/// <summary>
	/// Acts on the next modal window as soon as it shows.
	/// </summary>
	private static void OnDialog(Action<Form> act)
	{
		var timer = new Timer { Interval = 200 };
		timer.Tick += (sender, e) =>
		{
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
			if (dialog == null)
				return;
			timer.Stop();
			act(dialog);
		};
		timer.Start();
	}

	[Fact]
	public void PluginLoadsAsTheHostLoadsItAndStops()
	{
		AppPlugin plugin = Load("host");
		Assert.StartsWith("host", plugin.Name());
		Assert.EndsWith("7", plugin.Name());
		Assert.Contains(plugin.FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
		plugin.Stop();
		Assert.True(plugin.FrmPlugin.IsDisposed);
		plugin.PluginForm().Close();
	}

	[Fact]
	public void RunCollectsLeadsPageByPageAndHandsThemToTheList()
	{
		AppPlugin plugin = LoadFast();
		Click(plugin.FrmPlugin, "BtnAddList");
		Get<ComboBox>(plugin.FrmPlugin, "SaveToList").SelectedIndex = 0;
		Run(plugin);
		Assert.Equal(3, Session(plugin).Page);
		Assert.Equal(new[] { "1 8562055123456", "2 8562077889900", "3 ", "4 ", "5 ", "6 8562099887766" }, Leads(plugin).Select(l => l.Id + " " + l.Phone));
		Assert.Equal("Vientiane: 12 Lane Xang Avenue, Sisattanak, Vientiane Capital, 01000", Leads(plugin)[4].City + ": " + Leads(plugin)[4].Address);
		Assert.Equal(6, Menu.Lists["1"].Count);
		Assert.Equal(6, Session(plugin).JmlInsert);

		Run(plugin);
		Assert.Equal(new[] { 6, 0, 6 }, new[] { Session(plugin).JmlInsert, Session(plugin).JmlUpdate, Session(plugin).JmlIgnored });
		plugin.ResetCount();
		Assert.Equal(0, Session(plugin).JmlInsert + Session(plugin).JmlIgnored);
		plugin.PluginForm().Close();
	}
}
