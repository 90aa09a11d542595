#pragma warning disable IDE0008

using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Obsalin.Core;
using Obsalin.Core.Argument;
using Obsalin.Core.Object;
using Obsalin.Core.Parser;
using Serenity;
using Sunny.UI;
using Timer = System.Timers.Timer;

namespace Obsalin
{
	public partial class FrmJalveDor : FrmWithCallBack
	{
        #region Controller

        private void ApplyLastProcessState()
		{
			BtnContinue.Visible = false;

			if (Session.LastProcess == SelectOptionForm.PROCESS_PROSES_DETAIL)
			{
                Category.Enabled = LimitResults.Enabled = SaveToList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = false;
				Progres.Visible = true;

				BtnExportToExcel.Visible = false;
				Session.IsProcessing = true;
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
            Session.IsStopScroll = true;
            Session.IsProcessing = false;

            Category.Enabled = LimitResults.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = SaveToList.Enabled = true;
            BtnAddList.Enabled = BtnRefreshList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = true;

            BtnProses.Text = BaseConfig<TranslationText>.Current.Start;
            BtnProses.Enabled = true;

            Progres.Visible = false;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        private void AdvanceProgress()
        {
            Progres.Value += 1;
        }

		#endregion

		#region Function
        private void LoadFilterUrls()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				Browser.InitFilterUrl(
				Session.Cfg.FilterUrls.Split("ʚ", StringSplitOptions.None), CoreWebView2WebResourceContext.All);

			}
		}

		#endregion
	}
}
#pragma warning restore IDE0008
