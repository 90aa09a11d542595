/*
 * Edits the session's AppSettings in a Sunny.UI edit dialog. On Load, SetCfg copies the settings
 * into the controls and decrypts the stored password. Only after that is SdhInit set, so the
 * phone-filter handlers can start rebuilding the preview label. The phone format, the phone prefix
 * filter and the save-only-with-phone box write to Session.Cfg as soon as they change. The login,
 * interval and URL fields are written back only in OnFormClosing, when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmJalveDorSetting : Sunny.UI.UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false until Load has filled the controls, so the change handlers do not rebuild
        /// the preview from half-set values while SetCfg runs.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmJalveDorSetting(AppSession session)
        {
            InitializeComponent();

            this.Session = session;

            // The tab pages take the form's background color so they match the dialog.
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;

            // Adds the form to App.TranslateForms, then sets its captions once now.
            App.TranslateForms.Add(this);

            this.TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the choice at once, even before SdhInit is set; only the preview rebuild
            // waits for initialization.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        private void FrmJalveDorSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(Session.Cfg);
            // Set after SetCfg so the change events it raises skip the preview; the call below
            // then builds it once from the loaded values.
            this.SdhInit = true;
            this.SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only refills the controls; the interval, login and URL values reach Session.Cfg only
            // if the dialog is then closed with OK.
            AppSettings cfg = new AppSettings();
            this.SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            // Written immediately, so cancelling the dialog does not undo it.
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first, so a password shown by an earlier SetCfg call does not remain when
            // cfg has none.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            // Decrypts with the same key string that OnFormClosing uses to encrypt.
            if(!string.IsNullOrEmpty(cfg.Password))
                Password.Text = cfg.Password.DecryptRSA(Module1.SERT("➋➒➖➎➓➑➒➑➐➌➣➇➐➌➎➎毦", 1179335394));

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            // Intervals are shown as integer text; OnFormClosing parses them back with int.Parse.
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var l = Sunny.UI.BaseConfig<TranslationText>.Current;
            this.Text = l.Options;
            this.TabOptions.Text = l.Options;
            this.TabFilters.Text = l.Filters;
            LblLogin.Text = l.Login;
            LblUsername.Text = l.Username;
            LblPassword.Text = l.Password;
            LblOptions.Text = l.Options;
            IsSaveOnlyHasPhone.Text = l.IsSaveOnlyHasPhone;
            LblInterval.Text = l.Interval;
            LblIntervalList.Text = l.GetList;
            LblIntervalNextPage.Text = l.NextPage;
            LblIntervalDetail.Text = l.GetDetail;
            LblSecond1.Text = l.Seconds;
            LblSecond2.Text = l.Seconds;
            LblSecond3.Text = l.Seconds;
            LblFilterUrls.Text = l.FilterBlockedUrls;
            BtnReset.Text = l.ResetDefault;
        }
        public void SetFilterPhoneInitial()
        {
            // Stays empty when the format or filter is empty or an exception occurs, so the label
            // then shows only the translated hint.
            var tel = "";
            try
            {
                // Strips a character from the typed text and writes the result back to both the
                // box and Session.Cfg before building the preview.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("㼍", 632700710), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The dialing code is the part of the selected format text found between two
                    // markers.
                    var code = PhoneFormat.Text.GetBetween(Module1.SERT("\uE95D", 722790769), Module1.SERT("햫", 2146817406));
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Each separated prefix becomes code + prefix + a fixed suffix, and the
                        // entries are then joined into one preview string.
                        var phoneInit = FilterPhoneInitial.Text.Split(Module1.SERT("苈", 1392935663), StringSplitOptions.None);
                        List<string> list = new List<string>();
                        foreach (var p in phoneInit) list.Add(code + p + Module1.SERT("瓏瓏", 30045363));
                        tel = string.Join(Module1.SERT("訯訣", 600476159), list);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged through App.Debug with the exception message instead of being
                // rethrown.
                App.Debug(Module1.SERT("⟭⟛⟊⟸⟗⟒⟊⟛⟌⟮⟖⟑⟐⟛⟷⟐⟗⟊⟗⟟⟒➄➞", 1086597050) + ex.Message, Module1.SERT("炑炦炦炻炦", 665350352));
            }
            FilterPhoneInitialInfo.Text = tel + Module1.SERT("禲禼", 2031974808) + Sunny.UI.BaseConfig<TranslationText>.Current.PhoneInitial;
        }

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only an OK result commits these fields; any other close leaves them as they are in
            // Session.Cfg.
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Session.Cfg.Username = Username.Text;
                // Stored encrypted with the same key string that SetCfg decrypts with.
                Session.Cfg.Password = Password.Text.EncryptRSA(Module1.SERT("➋➒➖➎➓➑➒➑➐➌➣➇➐➌➎➎毦", 1179335394));
                // Each interval box must hold an integer text; int.Parse throws on anything else,
                // such as an empty box.
                Session.Cfg.IntervalListMin = int.Parse(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = int.Parse(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = int.Parse(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = int.Parse(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = int.Parse(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = int.Parse(IntervalDetailMax.Text);
                // One URL per line in the box becomes a single string with the lines separated by
                // ʚ.
                Session.Cfg.FilterUrls = string.Join("ʚ", FilterUrls.Lines);
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
