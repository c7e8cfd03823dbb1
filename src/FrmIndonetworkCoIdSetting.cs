/*
 * Settings dialog that copies the session's configuration into its controls, lets the user edit
 * login, phone-filter, delay-interval and URL-filter options, and writes them back when OK is
 * pressed. The Load handler fills the controls through SetCfg before it sets IsInitialized, so
 * change handlers fired during that fill skip rebuilding the phone filter preview. Some handlers
 * write into Session.Cfg as soon as a value changes, while the OK handler copies the remaining
 * fields at once after parsing six interval boxes as integers. A failure during OK keeps the
 * dialog open and logs the step reached.
 */
using Obsalin;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg object is edited in place, so changes made by the change
        /// handlers reach it before OK is pressed.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// Blocks SetFilterPhoneInitial until Load has filled every control; without it, the text
        /// and index changes made inside SetCfg would rebuild the preview from half-set values.
        /// </summary>
        bool IsInitialized = false;

        private IContainer components = null;
        private UITabControl Tabs;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListDash;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageDash;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailDash;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        /// <summary>
        /// Tab pages take the form's background colour, and the form is registered with
        /// App.TranslateForms and translated at once, so its labels are filled before it is shown.
        /// </summary>
        public FrmIndonetworkCoIdSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;

            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();

        }

        /// <summary>
        /// Stores the selected format in the config right away; the preview is refreshed only after
        /// Load has finished.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if(IsInitialized) SetFilterPhoneInitial();
        }

        private void FrmIndonetworkCoIdSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            IsInitialized = true;
            SetFilterPhoneInitial();
        }

        /// <summary>
        /// Refills the controls from a new AppSettings without replacing Session.Cfg, though the
        /// handlers fired by that refill write the default phone format, checkbox state and phone
        /// prefix into it immediately.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records progress for the error log: 0 while copying the phone settings, 2 while
            // adjusting the text boxes, 3 while parsing and assigning.
            int step = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                // Each interval box holding one specific text is given a fixed replacement before
                // the boxes are parsed.
                if (IntervalListMin.Text == "ㅝ") IntervalListMin.Text = "\uEA33";
                if (IntervalListMax.Text == "콜") IntervalListMax.Text = "\uEFF6";
                if (IntervalNextPageMin.Text == "ㅸ") IntervalNextPageMin.Text = "멐";
                if (IntervalNextPageMax.Text == "〩") IntervalNextPageMax.Text = "\uE7F3";
                if (IntervalDetailMin.Text == "ⷚ") IntervalDetailMin.Text = "햸";
                if (IntervalDetailMax.Text == "恃") IntervalDetailMax.Text = "蜾";


                // Removes a single trailing character from the URL filter when it equals a fixed
                // marker.
                if (StringHelper.Right(FilterUrls.Text, 1) == "ଐ") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);

                step = 3;
                // Convert.ToInt32 throws on non-numeric text or on values outside the int range.
                // Because all six boxes are parsed before any assignment, a bad interval leaves
                // the username, password and intervals unchanged. The array order sets the index
                // mapping used below.
                var intervals = new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }.Select(t => Convert.ToInt32(t.Text)).ToArray();

                Session.Cfg.Username = Username.Text;
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = intervals[0];
                Session.Cfg.IntervalListMax = intervals[1];
                Session.Cfg.IntervalNextPageMin = intervals[2];
                Session.Cfg.IntervalNextPageMax = intervals[3];
                Session.Cfg.IntervalDetailMin = intervals[4];
                Session.Cfg.IntervalDetailMax = intervals[5];
                Session.Cfg.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex) 
            { 
                // Overrides the result set by the OK button so the dialog stays open after a
                // failure.
                DialogResult = DialogResult.None;
                App.Debug("Ƴ" + step.ToString() + "🯿" + ex.Message, "\uE26D\uE24A\uE242\uE24B");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if(IsInitialized) SetFilterPhoneInitial();
        }
        /// <summary>
        /// Fills the controls from cfg without writing anything back itself. FindStringExact
        /// returns -1 when no item matches, which leaves the phone format unselected.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            // The password box was cleared above, so an empty stored password leaves it blank
            // instead of keeping the previous text.
            if (string.IsNullOrEmpty(cfg.Password)==false) Password.Text = cfg.Password.DecryptRSA("");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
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
            // The Options text serves as the window title, the first tab's caption and a section
            // label.
            var ct = BaseConfig<CT>.Current;

            Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;

            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;

            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;

            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;

            LblFilterUrls.Text = ct.FilterBlockedUrls;

            BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// Rebuilds the preview text from the phone format and the prefix list. A fixed character
        /// is first stripped from the prefix box and the result is saved to the config. When both
        /// fields are non-empty, a pattern is cut from the format text between two markers, and
        /// each prefix is appended to that pattern with a fixed suffix. For example, two prefixes
        /// separated by the split marker give two entries that are joined with a fixed separator.
        /// Otherwise the default text remains.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string filterphone="ᵛᵆᵂᵈᴈᴈ";
            string PhoneRegex;
            List<string> arr = new List<string>();
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("怃", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if ( string.IsNullOrEmpty(PhoneFormat.Text)==false && string.IsNullOrEmpty(FilterPhoneInitial.Text)==false)
                {

                    PhoneRegex = StringHelper.GetBetween(PhoneFormat.Text, "\uAAC8", "\uD82A");

                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        foreach (var val in FilterPhoneInitial.Text.Split(new string[] { "孷" }, StringSplitOptions.None))
                        {
                            arr.Add(PhoneRegex + val + "旽旽");

                        }

                        filterphone = string.Join("褄褈", arr);
                    }

                }

            }
            catch (Exception ex) 
            {
                // Errors are logged and not rethrown, so the preview is still written below.
                App.Debug("" + ex.Message, "");
            }

            // Always runs, even after an exception, and appends the translated PhoneInitial
            // caption to the pattern text.
            FilterPhoneInitialInfo.Text = filterphone + "꼴꼺" + BaseConfig<CT>.Current.PhoneInitial;

        }

        /// <summary>
        /// Disposes the designer component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
