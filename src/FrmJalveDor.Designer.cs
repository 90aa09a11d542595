using System.Windows.Forms;
using Sunny.UI;
using Obsalin.Core;
using Obsalin.Core.Object;
using Timer = System.Timers.Timer;

namespace Obsalin
{
	partial class FrmJalveDor
	{
		private FlowLayoutPanel PnlTop;
		private UIComboBox Category;
		private UIIntegerUpDown LimitResults;
		private UIComboBox SaveToList;
		private UISymbolButton BtnRefreshList;
		private UISymbolButton BtnAddList;
		private UISymbolButton BtnProses;
		private UISymbolButton BtnContinue;
		private UISymbolButton BtnOtherOptions;
		private UISymbolButton BtnActions;
		private UISymbolButton BtnExportToExcel;
		private UILabel Waiting;
		private UIProcessBar Progres;
		private WebView2Browser Browser;
		private ResultView<Lead> Result;
		private Timer timerSaveSetting;
		private Timer timerSaveToDb;
		private Timer TimerWaiting;

		private void InitializeComponent()
		{
			this.PnlTop = new FlowLayoutPanel { Name = "PnlTop", Dock = DockStyle.Top, Height = 72 };
			this.Category = new UIComboBox { Name = "Category", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
			this.LimitResults = new UIIntegerUpDown { Name = "LimitResults", Minimum = 1, Maximum = 100000, Width = 70 };
			this.SaveToList = new UIComboBox { Name = "SaveToList", DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
			this.BtnRefreshList = new UISymbolButton { Name = "BtnRefreshList", Text = "Refresh", AutoSize = true };
			this.BtnAddList = new UISymbolButton { Name = "BtnAddList", Text = "Add list", AutoSize = true };
			this.BtnProses = new UISymbolButton { Name = "BtnProses", Text = "Start", AutoSize = true };
			this.BtnContinue = new UISymbolButton { Name = "BtnContinue", Text = "Continue", AutoSize = true, Visible = false };
			this.BtnOtherOptions = new UISymbolButton { Name = "BtnOtherOptions", Text = "Options", AutoSize = true };
			this.BtnActions = new UISymbolButton { Name = "BtnActions", Text = "Actions", AutoSize = true };
			this.BtnExportToExcel = new UISymbolButton { Name = "BtnExportToExcel", Text = "Export to Excel", AutoSize = true, Visible = false };
			this.Waiting = new UILabel { Name = "Waiting", Text = "Waiting...", AutoSize = true, Visible = false };
			this.Progres = new UIProcessBar { Name = "Progres", Width = 200, Visible = false };
			this.Browser = new WebView2Browser { Name = "Browser", Dock = DockStyle.Bottom, Height = 160 };
			this.Result = new ResultView<Lead> { Name = "Result", Dock = DockStyle.Fill };
			this.timerSaveSetting = new Timer(60000) { SynchronizingObject = this };
			this.timerSaveToDb = new Timer(10000) { SynchronizingObject = this };
			this.TimerWaiting = new Timer { AutoReset = false, SynchronizingObject = this };

			this.PnlTop.Controls.AddRange(new Control[] {
				new UILabel { Text = "Category", AutoSize = true }, this.Category,
				new UILabel { Text = "Limit results", AutoSize = true }, this.LimitResults,
				new UILabel { Text = "Save to list", AutoSize = true }, this.SaveToList, this.BtnRefreshList, this.BtnAddList,
				this.BtnProses, this.BtnContinue, this.BtnOtherOptions, this.BtnActions, this.BtnExportToExcel, this.Progres, this.Waiting });
			this.BtnRefreshList.Click += new System.EventHandler(this.BtnRefreshList_Click);
			this.BtnAddList.Click += new System.EventHandler(this.BtnAddList_Click);
			this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
			this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
			this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
			this.BtnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcel_Click);
			this.Browser.Ready += new System.EventHandler(this.OnBrowserReady);
			this.timerSaveSetting.Elapsed += new System.Timers.ElapsedEventHandler(this.timerSaveSetting_Elapsed);
			this.timerSaveToDb.Elapsed += new System.Timers.ElapsedEventHandler(this.timerSaveToDb_Elapsed);
			this.TimerWaiting.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerWaiting_Elapsed);
			this.FormClosing += new FormClosingEventHandler(this.FrmJalveDor_FormClosing);

			this.ClientSize = new System.Drawing.Size(1080, 640);
			this.Controls.AddRange(new Control[] { this.Result, this.Browser, this.PnlTop });
		}
	}
}
