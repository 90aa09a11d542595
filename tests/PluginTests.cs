/*
 * Drives the plug-in end to end through its window: each test builds an AppPlugin for an account,
 * starts it, shows its form and clicks its buttons, reaching private fields by reflection. Work
 * moves only while the test pumps the message queue, so Run clicks a button and pumps until the
 * session stops processing. A dialog opened by a click is handled by a timer that OnDialog sets up
 * beforehand. Pages come from LaosypSite's data, three offers a page, and saved leads land in the
 * in-memory lists of the shared FrmMenu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiniExcelLibs;
using Obsalin;
using Obsalin.Core;
using Obsalin.Core.Object;
using Obsalin.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with no lists; a plug-in and
	/// the one reopened after it in the same test share this menu.
	/// </summary>
	private readonly FrmMenu Menu = new FrmMenu();

	// With initials: no waiting and the phone format of the site's country.
	private AppPlugin Load(string code, string initials = null)
	{
		// Account Id 7 is what the name test looks for at the end of Name().
		var plugin = new AppPlugin(new Account { Id = 7, Code = code, Name = code }, Menu);
		AppSettings cfg = Session(plugin).Cfg;
		if (initials != null)
		{
			// Zero for every interval minimum and maximum removes each wait between list,
			// next-page and detail loads; when no initials are given, the intervals are left as
			// they are.
			cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
			cfg.PhoneFormat = "Laos (+856)";
			cfg.FilterPhoneInitial = initials;
		}
		plugin.Start();
		// The form is shown because PerformClick does nothing on a button that cannot be selected,
		// which needs it visible, and the browser posts Ready with BeginInvoke, which needs a
		// window handle.
		plugin.PluginForm().Show();
		return plugin;
	}

	/// <summary>
	/// A fresh code per call keeps anything saved under an earlier code from being loaded; the
	/// stop-and-continue test reopens with the same code to get it back.
	/// </summary>
	private AppPlugin LoadFast(string initials = "20") => Load(Guid.NewGuid().ToString("N"), initials);

	/// <summary>
	/// Reads a private instance field declared on the object's runtime type; a misspelled name
	/// gives null from GetField and so a NullReferenceException, and a field declared only on a
	/// base class is not found.
	/// </summary>
	private static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

	private static AppSession Session(AppPlugin plugin) => Get<AppSession>(plugin.FrmPlugin, "Session");

	private static List<Lead> Leads(AppPlugin plugin) => Get<ResultView<Lead>>(plugin.FrmPlugin, "Result").Datas;

	private static void Click(object form, string button) => Get<Button>(form, button).PerformClick();

	private static void Run(AppPlugin plugin, string button = "BtnProses")
	{
		Click(plugin.FrmPlugin, button);
		// The browser raises Ready through BeginInvoke and the timers marshal onto the form, so
		// the run advances only while messages are pumped here; after thirty seconds the assertion
		// below fails.
		PumpWhile(() => Session(plugin).IsProcessing, 30);
		Assert.False(Session(plugin).IsProcessing);
	}

	private static void PumpWhile(Func<bool> busy, int seconds)
	{
		// busy is checked before each pass, so the loop returns at once when nothing is running.
		for (DateTime end = DateTime.Now.AddSeconds(seconds); busy() && DateTime.Now < end; )
			Application.DoEvents();
	}

	private static void OnDialog(Action<Form> act)
	{
		// A WinForms timer ticks on the UI thread even inside the modal loop of ShowDialog, so it
		// can reach a dialog that the next Click opened and is blocked on; it must be set up
		// before that Click.
		var timer = new Timer { Interval = 200 };
		timer.Tick += (sender, e) =>
		{
			// The last open modal form is taken as the newest dialog; the timer stops at the first
			// one found, so act runs once.
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
			if (dialog != null)
			{
				timer.Stop();
				act(dialog);
			}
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
		// Stop is expected to dispose the plug-in's form.
		plugin.Stop();
		Assert.True(plugin.FrmPlugin.IsDisposed);
	}

	[Fact]
	public void RunCollectsLeadsPageByPageAndHandsThemToTheList()
	{
		AppPlugin plugin = LoadFast();
		// FrmMenu names a new list by count plus one, so the first list added has id 1, the key
		// read from Lists below.
		Click(plugin.FrmPlugin, "BtnAddList");
		Get<ComboBox>(plugin.FrmPlugin, "SaveToList").SelectedIndex = 0;
		Run(plugin);
		Assert.Equal(3, Session(plugin).Page);
		// With initials 20, lead 4 keeps its place with an empty phone, whereas the test without
		// initials sees 856305123344 for it; lead 3 has no phone in either.
		Assert.Equal(new[] { "1 8562055123456", "2 8562077889900", "3 ", "4 ", "5 ", "6 8562099887766" }, Leads(plugin).Select(l => l.Id + " " + l.Phone));
		Assert.Equal("Vientiane: 12 Lane Xang Avenue, Sisattanak, Vientiane Capital, 01000", Leads(plugin)[4].City + ": " + Leads(plugin)[4].Address);
		Assert.Equal(6, Menu.Lists["1"].Count);

		Run(plugin);
		// The counts add up over both runs: six inserts from the first, then six leads the menu
		// already holds with equal values, counted as ignored.
		Assert.Equal(new[] { 6, 0, 6 }, new[] { Session(plugin).JmlInsert, Session(plugin).JmlUpdate, Session(plugin).JmlIgnored });
		plugin.ResetCount();
		Assert.Equal(0, Session(plugin).JmlInsert + Session(plugin).JmlIgnored);
	}

	[Fact]
	public void StoppedRunIsKeptAndContinuedByANewWindow()
	{
		AppPlugin plugin = LoadFast();
		// Clicking Start while processing, once two leads are in, stops the run part way.
		Get<WebView2Browser>(plugin.FrmPlugin, "Browser").Ready += (sender, e) =>
		{
			if (Leads(plugin).Count == 2 && Session(plugin).IsProcessing)
				Click(plugin.FrmPlugin, "BtnProses");
		};
		Run(plugin);
		// After the stop the test expects four targets kept and the Continue button shown.
		Assert.Equal(4, Session(plugin).Targets.Count);
		Assert.True(Get<Button>(plugin.FrmPlugin, "BtnContinue").Visible);
		plugin.Stop();

		// Reopening with the same account code is expected to bring back the two leads, and
		// Continue to finish the rest in order.
		AppPlugin next = Load(Session(plugin).Code);
		Assert.Equal(2, Leads(next).Count);
		Run(next, "BtnContinue");
		Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, Leads(next).Select(l => l.Id));
	}

	[Fact]
	public void PhoneRulesAndLimitDecideTheLeads()
	{
		AppPlugin plugin = LoadFast("");
		Session(plugin).Cfg.IsSaveOnlyHasPhone = true;
		// With phone-only on and a limit of four, the run is expected to end on page 2 with leads
		// 1, 2 and 4, lead 4 keeping its number since no initials are set.
		Get<NumericUpDown>(plugin.FrmPlugin, "LimitResults").Value = 4;
		Run(plugin);
		Assert.Equal(2, Session(plugin).Page);
		Assert.Equal(new[] { "1 8562055123456", "2 8562077889900", "4 856305123344" }, Leads(plugin).Select(l => l.Id + " " + l.Phone));
	}

	[Fact]
	public void SearchThatFailsIsLoggedAndCanBeStopped()
	{
		AppPlugin plugin = LoadFast();
		Session(plugin).Cfg.IntervalNextPageMin = 2; // over its max: the wait for page 2 throws
		Click(plugin.FrmPlugin, "BtnProses");
		// Waits up to five seconds for the failure to be logged, then expects exactly one entry.
		PumpWhile(() => Session(plugin).Logs.Count == 0, 5);
		Assert.Single(Session(plugin).Logs);
		// The run is still processing after the failure; Run clicks Start, which stops it, and
		// checks that it ended.
		Run(plugin);
	}

	[Fact]
	public void BlockedPagesAreLoggedAndNotLoaded()
	{
		AppPlugin plugin = LoadFast();
		// The entry ends with the separator the settings put between lines; the browser drops
		// blank entries, and blocking lead 3's user page is expected to leave lead 3 out with one
		// log entry.
		Session(plugin).Cfg.FilterUrls = "users/3ʚ";
		// Start runs again after each filter change, and the expectations below rely on the new
		// filter being in effect.
		plugin.Start();
		Run(plugin);
		Assert.Equal(new[] { "1", "2", "4", "5", "6" }, Leads(plugin).Select(l => l.Id));
		Assert.Single(Session(plugin).Logs);

		Session(plugin).Cfg.FilterUrls = "page=2";
		plugin.Start();
		Run(plugin);
		// With page 2 blocked, the test expects a second log entry and five leads.
		Assert.Equal(2, Session(plugin).Logs.Count);
		Assert.Equal(5, Leads(plugin).Count);
	}

	[Fact]
	public void ExportWritesTheLeadsToTheNamedFile()
	{
		AppPlugin plugin = LoadFast();
		Run(plugin);
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
		OnDialog(dialog =>
		{
			// The dialog is expected to hold an editable combo box for the file name and a button
			// labelled Save.
			dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
			dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
		});
		Click(plugin.FrmPlugin, "BtnExportToExcel");
		// MiniExcel maps the sheet's header row onto Lead; name, phone and city must match the
		// grid row by row.
		Assert.Equal(Leads(plugin).Select(l => l.Name + l.Phone + l.City), MiniExcel.Query<Lead>(file).Select(l => l.Name + l.Phone + l.City));
	}

	[Fact]
	public void OptionsAreWrittenOnOkOnlyAndResetToDefaults()
	{
		AppPlugin plugin = LoadFast();
		var seen = new List<string>();
		OnDialog(dialog =>
		{
			seen.Add(Get<Label>(dialog, "FilterPhoneInitialInfo").Text);
			Get<TextBox>(dialog, "FilterPhoneInitial").Text = "30";
			// The info label is read before and after the initials change, and the assertion below
			// needs the two texts to differ.
			seen.Add(Get<Label>(dialog, "FilterPhoneInitialInfo").Text);
			Get<ComboBox>(dialog, "PhoneFormat").SelectedItem = "Thailand (+66)";
			Get<TextBox>(dialog, "Username").Text = "somchai";
			Get<TextBox>(dialog, "Password").Text = "secret";
			Get<TextBox>(dialog, "IntervalDetailMax").Text = "9";
			Get<TextBox>(dialog, "FilterUrls").Lines = new[] { "ads.test", "track.test" };
			// AcceptButton is the OK button, so the dialog ends with OK and the values are written
			// to the settings.
			dialog.AcceptButton.PerformClick();
		});
		Click(plugin.FrmPlugin, "BtnOtherOptions");
		AppSettings cfg = Session(plugin).Cfg;
		Assert.NotEqual(seen[0], seen[1]);
		// The two filter lines come back joined into one string by the separator character.
		Assert.Equal(new[] { "Thailand (+66)", "30", "somchai", "9", "ads.testʚtrack.test" }, new[] { cfg.PhoneFormat, cfg.FilterPhoneInitial, cfg.Username, cfg.IntervalDetailMax.ToString(), cfg.FilterUrls });
		// The password must not be kept as it was typed.
		Assert.NotEqual("secret", cfg.Password);

		OnDialog(dialog =>
		{
			// Reopening is expected to show the password as it was typed.
			seen.Add(Get<TextBox>(dialog, "Password").Text);
			Click(dialog, "BtnReset");
			seen.Add(Get<TextBox>(dialog, "Username").Text + Get<TextBox>(dialog, "IntervalDetailMax").Text);
			// Reset fills the dialog with defaults, and Cancel must leave the saved username and
			// interval as they were, which the last assertion checks.
			dialog.CancelButton.PerformClick();
		});
		Click(plugin.FrmPlugin, "BtnOtherOptions");
		Assert.Equal(new[] { "secret", new AppSettings().Username + new AppSettings().IntervalDetailMax }, seen.Skip(2));
		Assert.Equal("somchai 9", cfg.Username + " " + cfg.IntervalDetailMax);
	}
}
