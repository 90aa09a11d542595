/*
 * Collects leads in two phases through an embedded browser and keeps its state in a JSON session
 * file for each account. A start click resets the session and queues the first search page. Every
 * page load goes through NavigateAfter, which stores the URL and starts a timer with a random
 * delay. Once the page is ready, OnBrowserReady picks the search or detail step from
 * Session.LastProcess. Search gathers distinct user ids page by page; detail takes users from the
 * front of Session.Targets and appends Lead rows. Two timers push new rows to the chosen list and
 * rewrite the session file, and stopping does both once more.
 */
#pragma warning disable IDE0008

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using MiniExcelLibs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmJalveDor : FrmWithCallBack
	{
		private const string SiteUrl = "https://www.laosyp.com/api/";

		/// <summary>
		/// Declared dynamic, so GetLists, AddList and SaveLeads are bound only at run time; a
		/// missing or mismatched member fails only when it is called.
		/// </summary>
		private readonly dynamic FrmMenu;
		/// <summary>
		/// Lives in the application folder and is keyed by account code and id, so each account
		/// resumes its own session.
		/// </summary>
		private readonly string SessionFile;
		private readonly Random Rnd = new Random();
		private AppSession Session;
		private string PendingUrl;
		/// <summary>
		/// Number of Result.Datas rows already passed to SaveLeads; only later rows are sent. It
		/// starts at zero for each form instance, so the first save after opening sends every row
		/// loaded from the session.
		/// </summary>
		private int JmlSaved;

		#region Host

		public FrmJalveDor(Account account, dynamic frmMenu)
		{
			InitializeComponent();
			Category.Items.AddRange(new object[] { "Cars", "Phones" });
			FrmMenu = frmMenu;
			SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Session_" + account.Code + "_" + account.Id + ".json");
			// An existing session file wins, so the account's current name is only used for a
			// fresh session.
			Session = File.Exists(SessionFile)
				? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
				: new AppSession(account.Code, account.Name, new AppSettings());
		}

		public void Start()
		{
			// IndexOf gives -1 for a saved category that is not offered, and Math.Max then falls
			// back to the first item.
			Category.SelectedIndex = Math.Max(0, Category.Items.IndexOf(Session.Category));
			LimitResults.Value = Session.TargetLimit;
			Result.Datas = Session.Results;
			Result.RefreshData();
			BtnRefreshList_Click(null, EventArgs.Empty);
			LoadFilterUrls();
			// Continue is offered only when the saved run stopped during the detail phase.
			BtnContinue.Visible = Session.LastProcess == SelectOptionForm.PROCESS_PROSES_DETAIL;
			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			Progres.Maximum = Session.Targets.Count;
		}

		public void ResetCount()
		{
			Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
		}

		private void BtnRefreshList_Click(object sender, EventArgs e)
		{
			// The selection is remembered by list id rather than position, because the reloaded
			// lists may be ordered differently; a null or vanished id gives -1 and clears the
			// selection.
			string selected = SaveToList.SelectedIndex < 0 ? null : Session.ListIds[SaveToList.SelectedIndex];
			Dictionary<string, string> lists = FrmMenu.GetLists();
			Session.ListIds = lists.Keys.ToList();
			Session.ListIdsStr = lists.Values.ToList();
			SaveToList.Items.Clear();
			SaveToList.Items.AddRange(Session.ListIdsStr.ToArray());
			SaveToList.SelectedIndex = Session.ListIds.IndexOf(selected);
		}

		private void BtnAddList_Click(object sender, EventArgs e)
		{
			FrmMenu.AddList();
			BtnRefreshList_Click(sender, e);
		}

		private void timerSaveToDb_Elapsed(object sender, ElapsedEventArgs e)
		{
			SaveLeadsToList();
		}

		private void timerSaveSetting_Elapsed(object sender, ElapsedEventArgs e)
		{
			SaveSession(true);
		}

		private void SaveLeadsToList()
		{
			if (SaveToList.SelectedIndex < 0 || JmlSaved >= Result.Datas.Count)
				return;
			// The returned array is read as inserted, updated and ignored counts at indexes 0, 1
			// and 2.
			int[] counts = FrmMenu.SaveLeads(Session.ListIds[SaveToList.SelectedIndex], Result.Datas.Skip(JmlSaved).ToList());
			JmlSaved = Result.Datas.Count;
			Session.JmlInsert += counts[0];
			Session.JmlUpdate += counts[1];
			Session.JmlIgnored += counts[2];
			AddLog(string.Format("{0}: {1} inserted, {2} updated, {3} ignored", SaveToList.Text, counts[0], counts[1], counts[2]), "Info", true);
		}

		private void FrmJalveDor_FormClosing(object sender, FormClosingEventArgs e)
		{
			HideWaitingIndicator();
			// ApplyStoppedState already saves the session, so the direct save is only needed when
			// nothing is running.
			if (Session.IsProcessing)
				ApplyStoppedState();
			else
				SaveSession(false);
		}

		#endregion

		#region Controller

		private void BtnProses_Click(object sender, EventArgs e)
		{
			// The same button starts and stops a run.
			if (Session.IsProcessing)
			{
				ApplyStoppedState();
				BtnContinue.Visible = Session.LastProcess == SelectOptionForm.PROCESS_PROSES_DETAIL;
				return;
			}
			Session.Category = Category.Text;
			Session.TargetLimit = (int)LimitResults.Value;
			Session.Targets.Clear();
			Session.Page = 1;
			// An empty LastProcess makes OnBrowserReady run the search step.
			Session.LastProcess = "";
			Session.IsStopScroll = false;
			Session.IsProcessing = true;

			Category.Enabled = LimitResults.Enabled = SaveToList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = false;
			BtnContinue.Visible = BtnExportToExcel.Visible = false;
			BtnProses.Text = BaseConfig<TranslationText>.Current.Stop;
			Progres.Value = 0;
			Progres.Visible = true;
			timerSaveSetting.Enabled = timerSaveToDb.Enabled = true;

			NavigateAfter(SearchUrl(), Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
		}

		private void BtnContinue_Click(object sender, EventArgs e)
		{
			ApplyLastProcessState();
		}

		private void BtnOtherOptions_Click(object sender, EventArgs e)
		{
			using (var frm = new FrmJalveDorSetting(Session))
			{
				if (frm.ShowDialog() == DialogResult.OK)
				{
					SaveSession(false);
					LoadFilterUrls();
				}
			}
		}

		private void BtnExportToExcel_Click(object sender, EventArgs e)
		{
			using (var dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = Session.Code + ".xlsx" })
			{
				if (dialog.ShowDialog() == DialogResult.OK)
					MiniExcel.SaveAs(dialog.FileName, Result.Datas, overwriteFile: true);
			}
		}

		private void NavigateAfter(string url, int min, int max)
		{
			PendingUrl = url;
			Waiting.Visible = true;
			// Random.Next excludes its upper bound, hence the +1: min 2 and max 5 give 2000 to
			// 5000 ms. Math.Max keeps the interval at least 1, because a timer interval must be
			// positive and 0 and 0 would give 0.
			TimerWaiting.Interval = Math.Max(1, Rnd.Next(min * 1000, max * 1000 + 1));
			TimerWaiting.Start();
		}

		private void TimerWaiting_Elapsed(object sender, ElapsedEventArgs e)
		{
			HideWaitingIndicator();
			Browser.Navigate(PendingUrl);
		}

		private void OnBrowserReady(object sender, EventArgs e)
		{
			// Page loads that arrive after a stop are ignored.
			if (!Session.IsProcessing)
				return;
			if (Session.LastProcess == SelectOptionForm.PROCESS_PROSES_DETAIL)
			{
				GetWidgetData();
				GetDetail();
			}
			else
				DoSearch();
		}

		private async Task SearchAsync()
		{
			bool next;
			try
			{
				// The page must be JSON with a data array and a next flag; any parse or cast error
				// logs the page number and stops the run.
				var page = JObject.Parse(Browser.Content);
				foreach (var offer in page["data"])
				{
					string userId = (string)offer["user_id"];
					// Keeps the first offer per user_id up to the limit. With limit 3 and users a,
					// b, a, c, d, the targets are a, b and c.
					if (Session.Targets.Count < Session.TargetLimit && !Session.Targets.Any(t => t.UserId == userId))
						Session.Targets.Add(new LeadTarget { Id = (string)offer["id"], UserId = userId });
				}
				next = (bool)page["next"];
			}
			catch (Exception e)
			{
				AddLog("Search page " + Session.Page + ": " + e.Message, "Error", true);
				ApplyStoppedState();
				return;
			}

			// Paging continues only while more targets are needed, the site reports a next page
			// and no stop was asked for; otherwise the detail phase starts with the progress bar
			// sized to the targets found.
			if (Session.Targets.Count < Session.TargetLimit && next && !Session.IsStopScroll)
			{
				Session.Page++;
				NavigateAfter(SearchUrl(), Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
			}
			else
			{
				Session.LastProcess = SelectOptionForm.PROCESS_PROSES_DETAIL;
				Progres.Maximum = Session.Targets.Count;
				GetDetail();
			}
		}

		private void GetDetail()
		{
			if (Session.Targets.Count > 0)
			{
				NavigateAfter(SiteUrl + "users/" + Session.Targets[0].UserId, Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
			}
			else
			{
				// An empty queue ends the run; clearing LastProcess keeps Continue hidden.
				Session.LastProcess = "";
				ApplyStoppedState();
			}
		}

		/// <summary>
		/// Step is passed by reference, so if an exception escapes, the caller still holds the last
		/// stage reached.
		/// </summary>
		private void RunWidgetSteps(ref int Step)
		{
			Step = 1;
			// The target leaves the queue before its data is parsed, so a user that fails is not
			// retried.
			Session.Targets.RemoveAt(0);
			AdvanceProgress();

			Step = 2;
			LaosypComUserData user = JsonConvert.DeserializeObject<LaosypComUser>(Browser.Content).data;

			Step = 3;
			string phone = GetPhone(user.phone);
			// Users without a usable phone are dropped here, after progress has already advanced.
			if (phone == "" && Session.Cfg.IsSaveOnlyHasPhone)
				return;

			Step = 4;
			LaosypComShowroomAddress address = user.showroom_address;
			Result.Datas.Add(new Lead
			{
				Id = user.id.ToString(),
				Name = user.name,
				Phone = phone,
				City = address?.City,
				Address = address == null ? null : string.Join(", ", new[] { address.addressLine1, address.addressLine2, address.locality, address.state, address.Pincode }.Where(s => !string.IsNullOrEmpty(s)))
			});
			Result.RefreshData();
		}

        private void ApplyLastProcessState()
		{
			BtnContinue.Visible = false;

			if (Session.LastProcess == SelectOptionForm.PROCESS_PROSES_DETAIL)
			{
                Category.Enabled = LimitResults.Enabled = SaveToList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = false;
				Progres.Visible = true;

				BtnExportToExcel.Visible = false;
				Session.IsProcessing = true;
				// Resuming goes straight to the remaining targets saved in the session.
				Session.IsStopScroll = true;

				BtnProses.Text = BaseConfig<TranslationText>.Current.Stop;
				BtnProses.Enabled = true;

				timerSaveSetting.Enabled = timerSaveToDb.Enabled = true;

				GetDetail();
			}
		}
		private void HideWaitingIndicator()
		{
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

        private void ApplyStoppedState()
        {
            // Pending rows are pushed before the save timers are switched off.
            SaveLeadsToList();
            Session.IsStopScroll = true;
            Session.IsProcessing = false;

            Category.Enabled = LimitResults.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = SaveToList.Enabled = true;
            BtnAddList.Enabled = BtnRefreshList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = true;

            BtnProses.Text = BaseConfig<TranslationText>.Current.Start;
            BtnProses.Enabled = true;

            Progres.Visible = false;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        private void AdvanceProgress()
        {
            Progres.Value += 1;
        }

		#endregion

		#region Function

		private string SearchUrl()
		{
			return SiteUrl + "search?category=" + Uri.EscapeDataString(Session.Category) + "&page=" + Session.Page;
		}

		/// <summary>
		/// The phone as calling code + national number, or "" when it has none or starts with none of the initials.
		/// </summary>
		private string GetPhone(string phone)
		{
			string code = Regex.Match(Session.Cfg.PhoneFormat ?? "", @"\+(\d+)").Groups[1].Value;
			string digits = Regex.Replace(phone ?? "", @"\D", "");
			// For example, with format "+856" and phone "+856 020 1234", the digits 8560201234
			// lose the code and the leading zero, leaving 201234. A number that does not start
			// with the code keeps all of its digits.
			string national = (code != "" && digits.StartsWith(code) ? digits.Substring(code.Length) : digits).TrimStart('0');
			var initials = Regex.Matches(Session.Cfg.FilterPhoneInitial ?? "", @"\d+").Cast<Match>().Select(m => m.Value).ToList();
			// An empty initials filter accepts every number. With initials "20 30", 201234 passes
			// and the method returns 856201234.
			if (national == "" || initials.Count > 0 && !initials.Any(national.StartsWith))
				return "";
			return code + national;
		}

		private void AddLog(string message, string type, bool keep)
		{
			// Only kept entries, or every entry in debug mode, go into the session log; App.Debug
			// receives all of them.
			if (keep || Session.IsDebug)
				Session.Logs.Add(new Log { Date = DateTime.Now, Type = type, Message = message });
			App.Debug(message, type);
		}

		private void SaveSession(bool isLog)
		{
			// Copies the grid rows and logs into the session before it is serialized.
			Session.SetData(Result.Datas, Session.Logs);
			File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
			if (isLog)
				AddLog("Session saved", "Info", false);
		}
        private void LoadFilterUrls()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				// FilterUrls is stored as one string whose entries are separated by "ʚ"; each
				// entry is registered for all resource contexts.
				Browser.InitFilterUrl(
				Session.Cfg.FilterUrls.Split("ʚ", StringSplitOptions.None), CoreWebView2WebResourceContext.All);

			}
		}

		#endregion
	}
}
#pragma warning restore IDE0008
