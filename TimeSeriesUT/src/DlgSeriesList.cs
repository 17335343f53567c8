using System;
using System.Collections;
using System.Configuration;
using System.Windows.Forms;

namespace TimeSeriesUT
{
    /// <summary>
    /// Main window of the Time Series Utility: the list of the series stored in the time series
    /// file, with the commands that open the other dialogs (series description, entering time
    /// data, ticker look-up, about).
    /// </summary>
    public class DlgSeriesList : System.Windows.Forms.Form
    {
        /// <summary>
        /// These arrays are never handed out directly. NewSeriesDescDialog gives each dialog fresh
        /// ArrayList copies, so a dialog changing its lists leaves these arrays and later dialogs
        /// untouched.
        /// </summary>
        private static readonly string[] s_countries = new string[] { "Australia", "Austria", "Belgium", "Brazil",
            "Canada", "Denmark", "Finland", "France", "Germany", "Hong Kong", "Ireland", "Japan", "Korea", "Malaysia",
            "Mexico", "Netherlands", "New Zealand", "Norway", "Portugal", "Singapore", "Spain", "Sweden",
            "Switzerland", "Taiwan", "Thailand", "UK", "US", "World" };
        private static readonly string[] s_currencies = new string[] { "ATS", "AUD", "BEF", "BRL", "CAD", "CHF",
            "DKK", "ESP", "EUR", "FIM", "FRF", "GBP", "HKD", "IEP", "ITL", "JPY", "MXN", "NLG", "NOK", "NZD", "PTE",
            "SEK", "USD" };
        private static readonly string[] s_asset_classes = new string[] { "Bond", "Cash", "Commodity", "Factor", "FX",
            "Hedge Fund", "Other", "Private Equity", "Real Estate", "Stock" };
        // The providers that DlgSeriesDesc.SaveForm knows; the first is the default.
        private static readonly string[] s_data_providers = new string[] { "Manual", "Yahoo" };

        private bool m_almeRio;
        /// <summary>
        /// Created on first use by TickerLookup and recreated after it has been disposed.
        /// </summary>
        private TSFormTickerLookup m_frm_tickerLookup;
        private DlgEnterTimeData m_dlg_enter_time_data;
        /// <summary>
        /// Filled only by UpdateCompanyTicker; OnAddClick uses it as the series name of a new Yahoo
        /// series.
        /// </summary>
        private string m_company_name = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip m_menu;
        private System.Windows.Forms.ToolStripMenuItem m_mnu_file;
        private System.Windows.Forms.ToolStripMenuItem m_mnu_open;
        private System.Windows.Forms.ToolStripMenuItem m_mnu_save;
        private System.Windows.Forms.ToolStripMenuItem m_mnu_exit;
        private System.Windows.Forms.ToolStripMenuItem m_mnu_help;
        private System.Windows.Forms.ToolStripMenuItem m_mnu_about;
        private System.Windows.Forms.Label m_label_Title;
        private System.Windows.Forms.ListBox m_listBox_Series;
        private System.Windows.Forms.Label m_label_Ticker;
        private System.Windows.Forms.TextBox m_textBox_Ticker;
        private System.Windows.Forms.Label m_label_Company;
        private System.Windows.Forms.Button m_button_Add;
        private System.Windows.Forms.Button m_button_Edit;
        private System.Windows.Forms.Button m_button_MoveUp;
        private System.Windows.Forms.Button m_button_MoveDown;
        private System.Windows.Forms.Button m_button_Next;
        private System.Windows.Forms.Button m_button_Close;

        /// <summary>
        /// args is the whole command line, the executable first; a second entry names the time
        /// series file to open. Without it the file used last is kept, or one is asked for.
        /// </summary>
        public DlgSeriesList(string[] args)
        {
            // A missing setting gives false. A value other than "true" or "false" (case ignored)
            // throws FormatException here, before the form is built.
            m_almeRio = Convert.ToBoolean(ConfigurationManager.AppSettings["almeRio"]);

            InitializeComponent();

            if (m_almeRio)
            {
                this.Icon = EvdeNor.Utility.GetGXIcon();
            }

            // args[0] is the executable, so the file name is args[1]; any further entries are
            // ignored.
            if (args != null && args.Length > 1)
            {
                DataAccess.LoadFromCommandFile(args[1], null);
            }
            else if (DataAccess.GetData() == null)
            {
                // Data already loaded is kept; the last file name is loaded only when there is
                // none.
                DataAccess.LoadFromCommandFile(DataAccess.Filename, null);
            }
            FillList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_menu = new System.Windows.Forms.MenuStrip();
            this.m_mnu_file = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnu_open = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnu_save = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnu_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnu_help = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnu_about = new System.Windows.Forms.ToolStripMenuItem();
            this.m_label_Title = new System.Windows.Forms.Label();
            this.m_listBox_Series = new System.Windows.Forms.ListBox();
            this.m_label_Ticker = new System.Windows.Forms.Label();
            this.m_textBox_Ticker = new System.Windows.Forms.TextBox();
            this.m_label_Company = new System.Windows.Forms.Label();
            this.m_button_Add = new System.Windows.Forms.Button();
            this.m_button_Edit = new System.Windows.Forms.Button();
            this.m_button_MoveUp = new System.Windows.Forms.Button();
            this.m_button_MoveDown = new System.Windows.Forms.Button();
            this.m_button_Next = new System.Windows.Forms.Button();
            this.m_button_Close = new System.Windows.Forms.Button();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mnu_file,
            this.m_mnu_help});
            this.m_menu.Location = new System.Drawing.Point(0, 0);
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(404, 24);
            this.m_menu.TabIndex = 0;
            // 
            // m_mnu_file
            // 
            this.m_mnu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mnu_open,
            this.m_mnu_save,
            this.m_mnu_exit});
            this.m_mnu_file.Name = "m_mnu_file";
            this.m_mnu_file.Text = "&File";
            // 
            // m_mnu_open
            // 
            this.m_mnu_open.Name = "m_mnu_open";
            this.m_mnu_open.Text = "&Open Time Series File...";
            this.m_mnu_open.Click += new System.EventHandler(this.OnOpenClick);
            // 
            // m_mnu_save
            // 
            this.m_mnu_save.Name = "m_mnu_save";
            this.m_mnu_save.Text = "&Save";
            this.m_mnu_save.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // m_mnu_exit
            // 
            this.m_mnu_exit.Name = "m_mnu_exit";
            this.m_mnu_exit.Text = "E&xit";
            this.m_mnu_exit.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // m_mnu_help
            // 
            this.m_mnu_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mnu_about});
            this.m_mnu_help.Name = "m_mnu_help";
            this.m_mnu_help.Text = "&Help";
            // 
            // m_mnu_about
            // 
            this.m_mnu_about.Name = "m_mnu_about";
            this.m_mnu_about.Text = "&About...";
            this.m_mnu_about.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // m_label_Title
            // 
            this.m_label_Title.AutoSize = true;
            this.m_label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label_Title.Location = new System.Drawing.Point(12, 32);
            this.m_label_Title.Name = "m_label_Title";
            this.m_label_Title.Size = new System.Drawing.Size(120, 13);
            this.m_label_Title.TabIndex = 1;
            this.m_label_Title.Text = "Time Series";
            // 
            // m_listBox_Series
            // 
            this.m_listBox_Series.FormattingEnabled = true;
            this.m_listBox_Series.Location = new System.Drawing.Point(12, 52);
            this.m_listBox_Series.Name = "m_listBox_Series";
            this.m_listBox_Series.Size = new System.Drawing.Size(280, 251);
            this.m_listBox_Series.TabIndex = 2;
            this.m_listBox_Series.DoubleClick += new System.EventHandler(this.OnEditClick);
            // 
            // m_label_Ticker
            // 
            this.m_label_Ticker.AutoSize = true;
            this.m_label_Ticker.Location = new System.Drawing.Point(12, 316);
            this.m_label_Ticker.Name = "m_label_Ticker";
            this.m_label_Ticker.Size = new System.Drawing.Size(70, 13);
            this.m_label_Ticker.TabIndex = 3;
            this.m_label_Ticker.Text = "Yahoo Ticker:";
            // 
            // m_textBox_Ticker
            // 
            this.m_textBox_Ticker.Location = new System.Drawing.Point(100, 313);
            this.m_textBox_Ticker.Name = "m_textBox_Ticker";
            this.m_textBox_Ticker.Size = new System.Drawing.Size(192, 20);
            this.m_textBox_Ticker.TabIndex = 4;
            this.m_textBox_Ticker.TextChanged += new System.EventHandler(this.OnTickerTextChanged);
            // 
            // m_label_Company
            // 
            this.m_label_Company.Location = new System.Drawing.Point(100, 338);
            this.m_label_Company.Name = "m_label_Company";
            this.m_label_Company.Size = new System.Drawing.Size(192, 13);
            this.m_label_Company.TabIndex = 5;
            // 
            // m_button_Add
            // 
            this.m_button_Add.Location = new System.Drawing.Point(304, 52);
            this.m_button_Add.Name = "m_button_Add";
            this.m_button_Add.Size = new System.Drawing.Size(88, 23);
            this.m_button_Add.TabIndex = 6;
            this.m_button_Add.Text = "Add...";
            this.m_button_Add.Click += new System.EventHandler(this.OnAddClick);
            // 
            // m_button_Edit
            // 
            this.m_button_Edit.Location = new System.Drawing.Point(304, 81);
            this.m_button_Edit.Name = "m_button_Edit";
            this.m_button_Edit.Size = new System.Drawing.Size(88, 23);
            this.m_button_Edit.TabIndex = 7;
            this.m_button_Edit.Text = "Description...";
            this.m_button_Edit.Click += new System.EventHandler(this.OnEditClick);
            // 
            // m_button_MoveUp
            // 
            this.m_button_MoveUp.Location = new System.Drawing.Point(304, 120);
            this.m_button_MoveUp.Name = "m_button_MoveUp";
            this.m_button_MoveUp.Size = new System.Drawing.Size(88, 23);
            this.m_button_MoveUp.TabIndex = 8;
            this.m_button_MoveUp.Text = "Move Up";
            this.m_button_MoveUp.Click += new System.EventHandler(this.OnMoveUpClick);
            // 
            // m_button_MoveDown
            // 
            this.m_button_MoveDown.Location = new System.Drawing.Point(304, 149);
            this.m_button_MoveDown.Name = "m_button_MoveDown";
            this.m_button_MoveDown.Size = new System.Drawing.Size(88, 23);
            this.m_button_MoveDown.TabIndex = 9;
            this.m_button_MoveDown.Text = "Move Down";
            this.m_button_MoveDown.Click += new System.EventHandler(this.OnMoveDownClick);
            // 
            // m_button_Next
            // 
            this.m_button_Next.Location = new System.Drawing.Point(216, 366);
            this.m_button_Next.Name = "m_button_Next";
            this.m_button_Next.Size = new System.Drawing.Size(85, 23);
            this.m_button_Next.TabIndex = 10;
            this.m_button_Next.Text = "Next >";
            this.m_button_Next.Click += new System.EventHandler(this.OnNextClick);
            // 
            // m_button_Close
            // 
            this.m_button_Close.Location = new System.Drawing.Point(307, 366);
            this.m_button_Close.Name = "m_button_Close";
            this.m_button_Close.Size = new System.Drawing.Size(85, 23);
            this.m_button_Close.TabIndex = 11;
            this.m_button_Close.Text = "Close";
            this.m_button_Close.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // DlgSeriesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 401);
            this.Controls.Add(this.m_button_Close);
            this.Controls.Add(this.m_button_Next);
            this.Controls.Add(this.m_button_MoveDown);
            this.Controls.Add(this.m_button_MoveUp);
            this.Controls.Add(this.m_button_Edit);
            this.Controls.Add(this.m_button_Add);
            this.Controls.Add(this.m_label_Company);
            this.Controls.Add(this.m_textBox_Ticker);
            this.Controls.Add(this.m_label_Ticker);
            this.Controls.Add(this.m_listBox_Series);
            this.Controls.Add(this.m_label_Title);
            this.Controls.Add(this.m_menu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.m_menu;
            this.MaximizeBox = false;
            this.Name = "DlgSeriesList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Time Series Utility";
            this.Move += new System.EventHandler(this.DlgSeriesList_Move);
            this.m_menu.ResumeLayout(false);
            this.m_menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Called by the ticker look-up when one of its rows is double-clicked.
        /// </summary>
        public void UpdateCompanyTicker(String ticker, String companyName)
        {
            // The ticker text is set before the name because clearing the text makes
            // OnTickerTextChanged reset the name. A non-empty ticker set here, with the box
            // unfocused, triggers neither branch of that handler.
            this.m_textBox_Ticker.Text = ticker;
            m_company_name = companyName;
            this.m_label_Company.Text = companyName;
            TickerLookup.Hide();
        }

        /// <summary>
        /// The ticker look-up reads the ticker list when the first ticker is typed.
        /// </summary>
        private TSFormTickerLookup TickerLookup
        {
            get
            {
                if (m_frm_tickerLookup == null || m_frm_tickerLookup.IsDisposed)
                {
                    m_frm_tickerLookup = new TSFormTickerLookup(this);
                }
                return m_frm_tickerLookup;
            }
        }

        /// <summary>
        /// Lists the stored series as "name (frequency)", the form DlgSeriesDesc checks names
        /// against.
        /// </summary>
        private void FillList()
        {
            // List index i always shows series.Rows[i]. OnEditClick, the move handlers and
            // OnNextClick index the rows by the list selection, so no row may be skipped or
            // reordered here.
            m_listBox_Series.Items.Clear();
            TSDocument.SeriesDataTable series = DataAccess.GetSeries();
            if (series != null)
            {
                foreach (TSDocument.SeriesRow sr in series.Rows)
                {
                    // Shows, for example, "Oil (Monthly)".
                    m_listBox_Series.Items.Add(String.Format("{0} ({1})", sr.SeriesName, sr.Frequency));
                }
            }
            this.Text = DataAccess.Filename == null ? "Time Series Utility"
                : String.Format("Time Series Utility - {0}", DataAccess.Filename);
        }

        private DlgSeriesDesc NewSeriesDescDialog(TSDocument.SeriesRow row, bool change_existing_series, string orig_name, string orig_freq)
        {
            // s_currencies is passed twice, as two separate copies.
            return new DlgSeriesDesc(row, m_listBox_Series, change_existing_series, orig_name, orig_freq,
                new ArrayList(s_countries), new ArrayList(s_currencies), new ArrayList(s_currencies),
                new ArrayList(s_asset_classes), new ArrayList(s_data_providers), m_almeRio);
        }

        private void OnAddClick(object sender, System.EventArgs e)
        {
            TSDocument.SeriesDataTable series = DataAccess.GetSeries();
            if (series == null)
            {
                DataAccess.ShowDialog("Open a time series file first!", MessageBoxButtons.OK);
                return;
            }
            TSDocument.SeriesRow row = series.NewSeriesRow();
            using (DlgSeriesDesc dlg = NewSeriesDescDialog(row, false, "", ""))
            {
                // The ticker values are written into the row after ClearForm, and PopulateForm
                // then runs only when there are such values.
                dlg.ClearForm();
                // A ticker picked in this window starts a Yahoo series for it.
                if (m_textBox_Ticker.Text.Length > 0)
                {
                    row["DataProvider"] = "Yahoo";
                    row["DataProviderCode"] = m_textBox_Ticker.Text;
                    row["SeriesName"] = m_company_name;
                    row["Frequency"] = "Monthly";
                    row["AssetClass"] = "Stock";
                    row["DenominatedCurrency"] = "USD";
                    row["ZenrifenSupplied"] = "False";
                    dlg.PopulateForm();
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // When SaveForm refuses, the row is never added to the table and stays
                    // detached.
                    if (dlg.SaveForm(row))
                    {
                        AddSeries(row);
                    }
                    else
                    {
                        DataAccess.ShowDialog("The series needs a name (Manual) or a ticker (Yahoo)!", MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Stores a described series as a new row with its (empty) Observations container, as a data
        /// save gives it, saves the file and lists the series.
        /// </summary>
        public void AddSeries(TSDocument.SeriesRow row)
        {
            // The series row goes in first, so the observations row linked to it by SetParentRow
            // finds its parent already in the table.
            DataAccess.GetSeries().AddSeriesRow(row);
            TSDocument.ObservationsRow observations = DataAccess.GetData().Observations.NewObservationsRow();
            observations.SetParentRow(row);
            DataAccess.GetData().Observations.AddObservationsRow(observations);
            DataAccess.SaveToFile();
            FillList();
            // A new row is last in Rows, so the last list item is the one just added.
            m_listBox_Series.SelectedIndex = m_listBox_Series.Items.Count - 1;
        }

        private void OnEditClick(object sender, System.EventArgs e)
        {
            int idx = m_listBox_Series.SelectedIndex;
            TSDocument.SeriesDataTable series = DataAccess.GetSeries();
            // SelectedIndex is -1 when nothing is selected.
            if (series == null || idx < 0)
            {
                return;
            }
            TSDocument.SeriesRow row = (TSDocument.SeriesRow)series.Rows[idx];
            using (DlgSeriesDesc dlg = NewSeriesDescDialog(row, true, row.SeriesName, row.Frequency))
            {
                dlg.PopulateForm();
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.SaveForm(row))
                {
                    DataAccess.SaveToFile();
                    FillList();
                    // Editing does not move the row, so the same index still points at it.
                    m_listBox_Series.SelectedIndex = idx;
                }
            }
        }

        private void OnMoveUpClick(object sender, System.EventArgs e)
        {
            int idx = m_listBox_Series.SelectedIndex;
            // Index 0 cannot move up, and -1 means no selection.
            if (idx > 0)
            {
                DataAccess.MoveUp(DataAccess.GetSeries(), idx);
                DataAccess.SaveToFile();
                FillList();
                m_listBox_Series.SelectedIndex = idx - 1;
            }
        }

        private void OnMoveDownClick(object sender, System.EventArgs e)
        {
            int idx = m_listBox_Series.SelectedIndex;
            // The last item cannot move down.
            if (idx >= 0 && idx < m_listBox_Series.Items.Count - 1)
            {
                DataAccess.MoveDown(DataAccess.GetSeries(), idx);
                DataAccess.SaveToFile();
                FillList();
                m_listBox_Series.SelectedIndex = idx + 1;
            }
        }

        /// <summary>
        /// Goes on to entering time data at the frequency of the selected series (of the first
        /// series when none is selected); empty Yahoo series of that frequency are filled at once.
        /// </summary>
        private void OnNextClick(object sender, System.EventArgs e)
        {
            if (DataAccess.GetData() == null || !DataAccess.IsTableOK())
            {
                DataAccess.ShowDialog("Add a time series first!", MessageBoxButtons.OK);
                return;
            }
            TSDocument.SeriesDataTable series = DataAccess.GetSeries();
            // Math.Max turns "no selection" (-1) into the first series.
            string frequency = ((TSDocument.SeriesRow)series.Rows[Math.Max(m_listBox_Series.SelectedIndex, 0)]).Frequency;
            ShowEnterTimeData(frequency);
        }

        public DlgEnterTimeData ShowEnterTimeData(string frequency)
        {
            // One enter-time-data window is reused while it is alive; it gets only the new
            // frequency.
            if (m_dlg_enter_time_data == null || m_dlg_enter_time_data.IsDisposed)
            {
                m_dlg_enter_time_data = new DlgEnterTimeData(this, frequency, m_almeRio);
            }
            else
            {
                m_dlg_enter_time_data.SetFrequency(frequency);
            }
            if (m_frm_tickerLookup != null)
            {
                m_frm_tickerLookup.Hide();
            }
            // This window is hidden, not closed; the enter-time-data window receives it and can
            // show it again.
            this.Hide();
            m_dlg_enter_time_data.Show();
            m_dlg_enter_time_data.DoYahooPullThread(true);
            return m_dlg_enter_time_data;
        }

        private void OnOpenClick(object sender, System.EventArgs e)
        {
            // An empty name makes DataAccess ask for the file.
            DataAccess.LoadXMLHistoryChange(DataAccess.TLoadHistoryAttempt.GUIRequestOpenXml);
            DataAccess.LoadFromCommandFile("", null);
            FillList();
        }

        private void OnSaveClick(object sender, System.EventArgs e)
        {
            DataAccess.SaveToFile();
        }

        private void OnAboutClick(object sender, System.EventArgs e)
        {
            using (FormDlgAbout about = new FormDlgAbout(m_almeRio))
            {
                about.ShowDialog(this);
            }
        }

        private void OnCloseClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void OnTickerTextChanged(object sender, System.EventArgs e)
        {
            // The look-up is queried only while the user types in the box, so text set by
            // UpdateCompanyTicker does not start a new search. Focus is then returned to the box.
            if (m_textBox_Ticker.Focused && m_textBox_Ticker.Text.Length > 0)
            {
                TickerLookup.UpdateTicker(m_textBox_Ticker.Text);
                m_textBox_Ticker.Focus();
            }
            else if (m_textBox_Ticker.Text.Length == 0)
            {
                // An emptied ticker also drops the company name, so it cannot end up as the name
                // of a later series.
                m_company_name = "";
                m_label_Company.Text = "";
                if (m_frm_tickerLookup != null)
                {
                    m_frm_tickerLookup.Hide();
                }
            }
        }

        private void DlgSeriesList_Move(object sender, System.EventArgs e)
        {
            // The look-up window follows this one only while it is shown.
            if (m_frm_tickerLookup != null && m_frm_tickerLookup.Visible)
            {
                m_frm_tickerLookup.MoveForm();
            }
        }
    }
}
