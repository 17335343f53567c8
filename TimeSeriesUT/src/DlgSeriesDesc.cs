/*
 * Edits one time series description: the caller passes a data row, its own list box of "name
 * (frequency)" entries and the lists that fill the combo boxes. PopulateForm loads the row into
 * the controls, OnOkClick closes the dialog only when ValidateInputs passes, and SaveForm writes
 * the controls back into a row, building a unique name for a Yahoo series with no name given. The
 * selected data provider sets the rules: Manual requires a series name and disables the provider
 * code box, while other providers enable the code box and send typed text to a companion ticker
 * lookup form. The suffix resolver loaded in the constructor supplies the currency list and can
 * pick the currency from a ticker suffix. The ErrorProvider err holds per-control error icons that
 * ValidateControl, ValidateNameFrequencyUnique and OnControlValidated set and clear.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Drawing;
using Janus.Windows.GridEX;
using EvdeNor;
#endregion

namespace TimeSeriesUT
{
    /// Dialog for entering the description of a time series.
    public class DlgSeriesDesc : System.Windows.Forms.Form
    {

        /// <summary>
        /// Assigned a new resolver in the constructor and not reassigned afterwards; its currencies
        /// list fills the currency combo and its Search method maps a ticker suffix to a currency
        /// code.
        /// </summary>
        SuffixCurrencyResolver m_suffixResolver = null;
        /// <summary>
        /// Companion lookup form built with this dialog as its argument; the name and code boxes
        /// push their text into it, several handlers hide it, and SaveForm uses its tickerResolver
        /// for exact ticker matches.
        /// </summary>
        TSFormTickerLookup m_frm_tickerLookup = null;
        /// <summary>
        /// Row that PopulateForm reads; SaveForm writes to whatever row it is passed, which need
        /// not be this one.
        /// </summary>
        private System.Data.DataRow row;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_textBox_SeriesName;
        private System.Windows.Forms.TextBox m_textBox_DataProviderCode;
        private System.Windows.Forms.ComboBox m_comboBox_DenominatedCurrency;
        private System.Windows.Forms.ComboBox m_comboBox_Frequency;
        private System.Windows.Forms.ComboBox m_comboBox_AssetClass;
        private System.Windows.Forms.ComboBox m_comboBox_DataProvider;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox m_comboBox_Country;
        private System.Windows.Forms.TextBox m_textBox_SeriesShortName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox m_comboBox_ZenrifenSupplied;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// InitializeComponent neither creates nor adds this control; the constructor assigns the
        /// caller's list box, so it is only searched here and never shown on this form.
        /// </summary>
        private System.Windows.Forms.ListBox m_list_box;
        /// <summary>
        /// An empty message passed to SetError removes the icon for that control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.Button m_button_OK;
        private System.Windows.Forms.Button m_button_Cancel;
        /// <summary>
        /// True when an existing series is edited; with m_orig_name and m_orig_freq it lets the
        /// uniqueness check skip the series' own list box entry.
        /// </summary>
        private bool m_change_existing_series;
        /// <summary>
        /// Name and frequency the edited series had when the dialog opened, compared exactly in
        /// ValidateNameFrequencyUnique.
        /// </summary>
        private string m_orig_name;
        private string m_orig_freq;

        /// <summary>
        /// Owns designer components such as err and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Nothing is read from row here; PopulateForm must be called to load it.
        /// denominated_currency_list is used only if the resolver is null.
        /// </summary>
        public DlgSeriesDesc(System.Data.DataRow row, System.Windows.Forms.ListBox listbox, bool change_existing_series, string orig_name, string orig_freq, ArrayList country_list, ArrayList currency_list, ArrayList denominated_currency_list, ArrayList asset_list, ArrayList data_provider_list, bool almeRio)
        {
            
            m_frm_tickerLookup = new TSFormTickerLookup(this);
            
            // The currency list is read from this tab-separated file beside the executable; the
            // same resolver maps ticker suffixes to currencies when the code is typed.
            m_suffixResolver = new SuffixCurrencyResolver(Application.StartupPath + @"\DataFiles\DenominatedFXSuffixList-Tabbed.txt");

            // The lookup form is created before InitializeComponent, so change handlers that fire
            // while the designer code sets control text find it non-null.
            InitializeComponent();

            // almeRio relabels the supplied field and replaces the resource icon with the one from
            // Utility.GetGXIcon.
            if (almeRio)
            {
                this.label11.Text = "GX Portfolio Lab Supplied";
                this.Icon = Utility.GetGXIcon();
            }

            this.row = row;
            // The designer item lists are replaced by the lists passed in.
            this.m_comboBox_DenominatedCurrency.Items.Clear();
            if( m_suffixResolver != null )
            {
                this.m_comboBox_DenominatedCurrency.Items.AddRange( m_suffixResolver.currencies.ToArray() );
            }
            else
            {
                this.m_comboBox_DenominatedCurrency.Items.AddRange( denominated_currency_list.ToArray() );
            }
            // The passed lists replace the designer items entirely; these combos keep the default
            // editable style, so an empty list still allows typed text.
            this.m_comboBox_Country.Items.Clear();
            this.m_comboBox_Country.Items.AddRange( country_list.ToArray() );
          

            // The provider combo is a DropDownList, so only items from data_provider_list can be
            // chosen; later code compares the chosen item with "Manual" and "Yahoo" exactly.
            this.m_comboBox_DataProvider.Items.Clear();
            this.m_comboBox_DataProvider.Items.AddRange( data_provider_list.ToArray() );
            this.m_comboBox_AssetClass.Items.Clear();
            this.m_comboBox_AssetClass.Items.AddRange(asset_list.ToArray());
            // The caller's list box is used for the uniqueness checks; its items have the form
            // "name (frequency)".
            this.m_list_box = listbox;
            this.m_change_existing_series = change_existing_series;
            this.m_orig_name = orig_name;
            this.m_orig_freq = orig_freq;
            // Requires a non-empty provider list. Setting the index fires the provider change
            // handler, which enables or disables the provider code box.
            this.m_comboBox_DataProvider.SelectedIndex = 0;
            this.m_comboBox_DataProvider.Text = "Stock";
        }

        /// <summary>
        /// Releases the container's components, including err, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Besides layout, this wires the handlers: both text boxes feed the lookup on change and
        /// on entry, three combos share one hide handler, Validated on the name box and three
        /// combos runs OnControlValidated, and the form gets Load, Move and Validating. Its
        /// currency, country and asset class items are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSeriesDesc));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_textBox_SeriesName = new System.Windows.Forms.TextBox();
            this.m_textBox_DataProviderCode = new System.Windows.Forms.TextBox();
            this.m_comboBox_DenominatedCurrency = new System.Windows.Forms.ComboBox();
            this.m_comboBox_Frequency = new System.Windows.Forms.ComboBox();
            this.m_comboBox_AssetClass = new System.Windows.Forms.ComboBox();
            this.m_comboBox_DataProvider = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_comboBox_Country = new System.Windows.Forms.ComboBox();
            this.m_textBox_SeriesShortName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_comboBox_ZenrifenSupplied = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_button_OK = new System.Windows.Forms.Button();
            this.m_button_Cancel = new System.Windows.Forms.Button();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Time Series Description";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Enter time series attributes";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(260, 2);
            this.label3.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(12, 356);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(260, 2);
            this.label4.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Data Provider:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 211);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(118, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = "Denominated Currency:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Frequency:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 157);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Asset Class:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Series Name:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Data Provider Code:";
            // 
            // m_textBox_SeriesName
            // 
            this.m_textBox_SeriesName.Location = new System.Drawing.Point(138, 129);
            this.m_textBox_SeriesName.Name = "m_textBox_SeriesName";
            this.m_textBox_SeriesName.Size = new System.Drawing.Size(124, 20);
            this.m_textBox_SeriesName.TabIndex = 28;
            this.m_textBox_SeriesName.TextChanged += new System.EventHandler(this.m_txb_name_TextChanged);
            this.m_textBox_SeriesName.Enter += new System.EventHandler(this.m_txb_name_Enter);
            this.m_textBox_SeriesName.Validated += new System.EventHandler(this.OnControlValidated);
            // 
            // m_textBox_DataProviderCode
            // 
            this.m_textBox_DataProviderCode.Enabled = false;
            this.m_textBox_DataProviderCode.Location = new System.Drawing.Point(138, 104);
            this.m_textBox_DataProviderCode.Name = "m_textBox_DataProviderCode";
            this.m_textBox_DataProviderCode.Size = new System.Drawing.Size(124, 20);
            this.m_textBox_DataProviderCode.TabIndex = 27;
            this.m_textBox_DataProviderCode.TextChanged += new System.EventHandler(this.m_txb_provider_code_TextChanged);
            this.m_textBox_DataProviderCode.Enter += new System.EventHandler(this.m_txb_name_Enter);
            // 
            // m_comboBox_DenominatedCurrency
            // 
            this.m_comboBox_DenominatedCurrency.FormattingEnabled = true;
            this.m_comboBox_DenominatedCurrency.Items.AddRange(new object[] {
            "ATS",
            "AUD ",
            "BEF",
            "BRL",
            "CAD",
            "CHF",
            "DKK",
            "ESP",
            "EUR",
            "FIM",
            "FRF",
            "GBP",
            "HKD",
            "IEP",
            "ITL",
            "JPY",
            "MXN",
            "MXP",
            "NLG",
            "NOK",
            "NZD",
            "PTE",
            "SEK",
            "USD"});
            this.m_comboBox_DenominatedCurrency.Location = new System.Drawing.Point(138, 208);
            this.m_comboBox_DenominatedCurrency.Name = "m_comboBox_DenominatedCurrency";
            this.m_comboBox_DenominatedCurrency.Size = new System.Drawing.Size(124, 21);
            this.m_comboBox_DenominatedCurrency.TabIndex = 26;
            this.m_comboBox_DenominatedCurrency.Text = "USD";
            this.m_comboBox_DenominatedCurrency.SelectedIndexChanged += new System.EventHandler(this.m_cmb_denominated_currency_SelectedIndexChanged);
            this.m_comboBox_DenominatedCurrency.Validated += new System.EventHandler(this.OnControlValidated);
            // 
            // m_comboBox_Frequency
            // 
            this.m_comboBox_Frequency.FormattingEnabled = true;
            this.m_comboBox_Frequency.Items.AddRange(new object[] {
            "Monthly",
            "Quarterly",
            "Daily"});
            this.m_comboBox_Frequency.Location = new System.Drawing.Point(138, 181);
            this.m_comboBox_Frequency.Name = "m_comboBox_Frequency";
            this.m_comboBox_Frequency.Size = new System.Drawing.Size(124, 21);
            this.m_comboBox_Frequency.TabIndex = 25;
            this.m_comboBox_Frequency.Text = "Monthly";
            this.m_comboBox_Frequency.SelectedIndexChanged += new System.EventHandler(this.m_cmb_denominated_currency_SelectedIndexChanged);
            this.m_comboBox_Frequency.Validated += new System.EventHandler(this.OnControlValidated);
            // 
            // m_comboBox_AssetClass
            // 
            this.m_comboBox_AssetClass.FormattingEnabled = true;
            this.m_comboBox_AssetClass.Items.AddRange(new object[] {
            "Bond",
            "Cash",
            "Commodity",
            "Factor",
            "FX",
            "Hedge Fund",
            "Other",
            "Private Equity",
            "Real Estate",
            "Stock"});
            this.m_comboBox_AssetClass.Location = new System.Drawing.Point(138, 154);
            this.m_comboBox_AssetClass.Name = "m_comboBox_AssetClass";
            this.m_comboBox_AssetClass.Size = new System.Drawing.Size(124, 21);
            this.m_comboBox_AssetClass.TabIndex = 24;
            this.m_comboBox_AssetClass.Text = "Stock";
            this.m_comboBox_AssetClass.SelectedIndexChanged += new System.EventHandler(this.m_cmb_denominated_currency_SelectedIndexChanged);
            this.m_comboBox_AssetClass.Validated += new System.EventHandler(this.OnControlValidated);
            // 
            // m_comboBox_DataProvider
            // 
            this.m_comboBox_DataProvider.CausesValidation = false;
            this.m_comboBox_DataProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBox_DataProvider.FormattingEnabled = true;
            this.m_comboBox_DataProvider.Location = new System.Drawing.Point(138, 77);
            this.m_comboBox_DataProvider.Name = "m_comboBox_DataProvider";
            this.m_comboBox_DataProvider.Size = new System.Drawing.Size(124, 21);
            this.m_comboBox_DataProvider.TabIndex = 23;
            this.m_comboBox_DataProvider.SelectedIndexChanged += new System.EventHandler(this.m_cmb_data_provider_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_comboBox_Country);
            this.groupBox1.Controls.Add(this.m_textBox_SeriesShortName);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.m_comboBox_ZenrifenSupplied);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Location = new System.Drawing.Point(12, 235);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 109);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Optional";
            // 
            // m_comboBox_Country
            // 
            this.m_comboBox_Country.FormattingEnabled = true;
            this.m_comboBox_Country.Items.AddRange(new object[] {
            "Australia",
            "AustraliAustralia",
            "Austria",
            "Belgium",
            "Brazil",
            "Canada",
            "Denmark",
            "Finland",
            "France",
            "Germany",
            "Hong Kong",
            "Ireland",
            "Japan",
            "Korea",
            "Malaysia",
            "Mexico",
            "Netherlands",
            "New Zealand",
            "Norway",
            "Portugal",
            "Singapore",
            "Spain",
            "Sweden",
            "Switzerland",
            "Taiwan",
            "Thailand",
            "UK",
            "US",
            "World"});
            this.m_comboBox_Country.Location = new System.Drawing.Point(126, 81);
            this.m_comboBox_Country.Name = "m_comboBox_Country";
            this.m_comboBox_Country.Size = new System.Drawing.Size(124, 21);
            this.m_comboBox_Country.TabIndex = 34;
            // 
            // m_textBox_SeriesShortName
            // 
            this.m_textBox_SeriesShortName.Location = new System.Drawing.Point(126, 25);
            this.m_textBox_SeriesShortName.Name = "m_textBox_SeriesShortName";
            this.m_textBox_SeriesShortName.Size = new System.Drawing.Size(124, 20);
            this.m_textBox_SeriesShortName.TabIndex = 35;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 84);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 32;
            this.label12.Text = "Country:";
            // 
            // m_comboBox_ZenrifenSupplied
            // 
            this.m_comboBox_ZenrifenSupplied.Enabled = false;
            this.m_comboBox_ZenrifenSupplied.FormattingEnabled = true;
            this.m_comboBox_ZenrifenSupplied.Items.AddRange(new object[] {
            "True",
            "False"});
            this.m_comboBox_ZenrifenSupplied.Location = new System.Drawing.Point(126, 54);
            this.m_comboBox_ZenrifenSupplied.Name = "m_comboBox_ZenrifenSupplied";
            this.m_comboBox_ZenrifenSupplied.Size = new System.Drawing.Size(124, 21);
            this.m_comboBox_ZenrifenSupplied.TabIndex = 33;
            this.m_comboBox_ZenrifenSupplied.Text = "False";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Series Short Name:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 13);
            this.label11.TabIndex = 31;
            this.label11.Text = "Zenrifen Supplied:";
            // 
            // m_button_OK
            // 
            this.m_button_OK.Location = new System.Drawing.Point(123, 374);
            this.m_button_OK.Name = "m_button_OK";
            this.m_button_OK.Size = new System.Drawing.Size(71, 21);
            this.m_button_OK.TabIndex = 30;
            this.m_button_OK.Text = "OK";
            this.m_button_OK.UseVisualStyleBackColor = true;
            this.m_button_OK.Click += new System.EventHandler(this.OnOkClick);
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.Location = new System.Drawing.Point(200, 374);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(71, 21);
            this.m_button_Cancel.TabIndex = 31;
            this.m_button_Cancel.Text = "Cancel";
            this.m_button_Cancel.UseVisualStyleBackColor = true;
            this.m_button_Cancel.Click += new System.EventHandler(this.OnClickCancel);
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // DlgSeriesDesc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 407);
            this.Controls.Add(this.m_button_Cancel);
            this.Controls.Add(this.m_button_OK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_textBox_SeriesName);
            this.Controls.Add(this.m_textBox_DataProviderCode);
            this.Controls.Add(this.m_comboBox_DenominatedCurrency);
            this.Controls.Add(this.m_comboBox_Frequency);
            this.Controls.Add(this.m_comboBox_AssetClass);
            this.Controls.Add(this.m_comboBox_DataProvider);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DlgSeriesDesc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Time Series Utility";
            this.Load += new System.EventHandler(this.DlgSeriesDesc_Load);
            this.Move += new System.EventHandler(this.DlgSeriesDesc_Move);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.DlgSeriesDesc_Validating);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Resets the main fields for a new entry; provider, provider code and the supplied flag
        /// keep their values. Setting the indexes can fire the shared combo handler, which hides
        /// the lookup outside Manual mode.
        /// </summary>
        public void ClearForm()
        {
            this.m_textBox_SeriesName.Text = "";
            this.m_textBox_SeriesShortName.Text = "";
            // Requires both combo boxes to hold at least one item.
            this.m_comboBox_AssetClass.SelectedIndex = 0;
            this.m_comboBox_Frequency.SelectedIndex = 0;
            this.m_comboBox_DenominatedCurrency.Text = "";
            this.m_comboBox_Country.Text = "";
            m_frm_tickerLookup.Hide();
        }

        /// <summary>
        /// Each column named here must exist in the row's table, or the indexer throws. Setting the
        /// name and code text fires their change handlers, which push the text into the lookup
        /// before it is hidden at the end.
        /// </summary>
        public void PopulateForm()
        {
            DataRow sr = this.row;
            // Convert.ToString turns DBNull into an empty string, so empty columns load as blank
            // fields.
            this.m_textBox_SeriesName.Text = Convert.ToString(sr["SeriesName"]);
            this.m_textBox_SeriesShortName.Text = Convert.ToString(sr["SeriesShortName"]);
            
            this.m_comboBox_AssetClass.Text = Convert.ToString(sr["AssetClass"]);
            this.m_comboBox_Frequency.Text = Convert.ToString(sr["Frequency"]);
            this.m_comboBox_ZenrifenSupplied.Text = Convert.ToString(sr["ZenrifenSupplied"]);
            this.m_comboBox_Country.Text = Convert.ToString(sr["Country"]);
            this.m_comboBox_DenominatedCurrency.Text = Convert.ToString(sr["DenominatedCurrency"]);
            this.m_textBox_DataProviderCode.Text = Convert.ToString(sr["DataProviderCode"]);
            this.m_comboBox_DataProvider.Text = Convert.ToString(sr["DataProvider"]);
            m_frm_tickerLookup.Hide();

        }

        /// <summary>
        /// Writes the fields to the row, then returns false if the provider's required value is
        /// missing and true otherwise. The fields are written even when false is returned.
        /// Providers other than Manual and Yahoo leave SeriesName as it was.
        /// </summary>
        public bool SaveForm(DataRow sr)
        {
            bool is_error_free = true;

            // Everything equal for MANUAL and YAHOO
            sr["SeriesShortName"] = this.m_textBox_SeriesShortName.Text;          
            sr["AssetClass"] = this.m_comboBox_AssetClass.Text;
            sr["Frequency"] = this.m_comboBox_Frequency.Text;
            sr["ZenrifenSupplied"] = this.m_comboBox_ZenrifenSupplied.Text;
            sr["Country"] = this.m_comboBox_Country.Text;
            sr["DenominatedCurrency"] = this.m_comboBox_DenominatedCurrency.Text;
            // SelectedItem must be set, or this throws.
            sr["DataProvider"] = this.m_comboBox_DataProvider.SelectedItem.ToString();
            sr["DataProviderCode"] = this.m_textBox_DataProviderCode.Text;

            // Comparisons with "Manual" and "Yahoo" are exact and case-sensitive.
            if (sr["DataProvider"].ToString().Equals("Manual"))
            {
                sr["SeriesName"] = m_textBox_SeriesName.Text;
            }
            else if( sr["DataProvider"].ToString().Equals("Yahoo"))
            {
                // With no name given, one is built from the ticker and made unique against the
                // list box.
                if (this.m_textBox_SeriesName.Text.Equals(""))
                {
                    // try to look up the text in description lookup
                    string desc = this.m_textBox_DataProviderCode.Text;
                    
                    string frequency = this.m_comboBox_Frequency.Text;
                    // The search uses the code just written to the row, which is the code box
                    // text.
                    DataView search_results = m_frm_tickerLookup.tickerResolver.SearchTickerExact( sr["DataProviderCode"].ToString() );

                    // The description is used only for a single hit whose first column matches the
                    // code, ignoring case; otherwise the code itself is the name.
                    if (search_results != null && search_results.Count == 1)
                    {
                        // The casts assume the first two result columns hold strings; column 1,
                        // the description, then replaces the code as the name.
                        if( ((string)search_results[0][0]).ToUpper().Equals( sr["DataProviderCode"].ToString().ToUpper() ))
                        {
                            desc = (string)search_results[0][1];
                        }
                    }

                    // Example: "XYZ" and Monthly give "XYZ (Monthly)". If that is taken, "XYZ [2]
                    // (Monthly)", "XYZ [3] (Monthly)" and so on are tried, and the name stored is
                    // "XYZ [2]", without the frequency.
                    string test_str = String.Format( "{0} ({1})", desc, frequency); 

                    if( this.m_list_box.Items.IndexOf( test_str ) == -1 )
                    {
                        sr["SeriesName"] = String.Format( "{0}", desc );
                    }
                    else
                    {
                        // Numbering starts at 2 and stops at the first free number. Example: with
                        // "XYZ (Monthly)" and "XYZ [2] (Monthly)" both listed, i ends at 3 and
                        // "XYZ [3]" is stored.
                        int i = 2;
                        test_str = String.Format( "{0} [{2}] ({1})", desc, frequency, i );
                        while(m_list_box.Items.Contains( test_str ))
                        {
                            i++;
                            test_str = String.Format( "{0} [{2}] ({1})", desc, frequency, i );
                        }
                        sr["SeriesName"] = String.Format( "{0} [{1}]", desc, i );
                    }
                }
                else
                {
                    // A typed name is stored as given; its uniqueness is checked by ValidateInputs
                    // on OK, not here.
                    sr["SeriesName"] = this.m_textBox_SeriesName.Text;
                }
                
            }

            // Manual needs a series name; Yahoo needs a provider code.
            if( (sr["DataProvider"].ToString().Equals("Manual") && sr["SeriesName"].ToString().CompareTo("") == 0 )
                || (sr["DataProvider"].ToString().Equals("Yahoo") && sr["DataProviderCode"].ToString().Equals("") ))
            {
                // The row already holds the new values, so a false result rolls nothing back.
                is_error_free = false;
            }

            return is_error_free;
        }

        /// <summary>
        /// Every check runs, without stopping at the first failure, so each empty field gets its
        /// own error icon.
        /// </summary>
        public bool ValidateInputs()
        {
            // Starts true and only turns false; every failed check leaves an icon. The provider
            // combo's SelectedItem is dereferenced, so a provider must be selected.
            bool is_validation_complete = true;

            // validate underlying instrument names for uniqueness and empty strings
            if( this.m_comboBox_DataProvider.SelectedItem.ToString().Equals("Manual") && !ValidateControl( m_textBox_SeriesName ))
            {
                is_validation_complete = false;
            }
            if( !ValidateControl( m_comboBox_Frequency ) )
            {
                is_validation_complete = false;
            }

            // This runs after the name and frequency checks, which clear their errors. Moved
            // earlier, its duplicate error would be wiped. It is skipped when either field is
            // empty.
            if( is_validation_complete && !ValidateNameFrequencyUnique() )
            {
                is_validation_complete = false;
            }
           
            // These remaining checks run whatever the uniqueness result was.
            if(!ValidateControl( m_comboBox_AssetClass ))
            {
                is_validation_complete = false;
            }
                   
            if(!ValidateControl( m_comboBox_DenominatedCurrency ) )
            {
                is_validation_complete = false;
            }
           
            // The supplied combo is disabled in the designer but still required; its designer text
            // "False" passes unless PopulateForm loaded an empty value.
            if( !ValidateControl( m_comboBox_ZenrifenSupplied ) )
            {
                is_validation_complete = false;
            }
       
            // Any provider other than Manual, not only Yahoo, needs a provider code.
            if( !m_comboBox_DataProvider.SelectedItem.ToString().Equals("Manual") && !ValidateControl( m_textBox_DataProviderCode ) )
            {
                is_validation_complete = false;
            }
            
            return is_validation_complete;

        }

        /// <summary>
        /// Only zero length counts as empty; whitespace passes. The error is cleared when the field
        /// is filled.
        /// </summary>
        public bool ValidateControl(Control control)
        {
            // Reads only Control.Text, so it works for text boxes and combo boxes alike; for a
            // combo the typed text counts, not whether an item is selected.
            bool is_error_free = false;

            if (control.Text.Length == 0)
            {
                this.err.SetError(control, "This field can't be empty!");
            }
            else
            {
                is_error_free = true;

                this.err.SetError(control, "");
            }

            return is_error_free;
        }

        public bool ValidateNameFrequencyUnique()
        {
            // Builds the list box entry this series would get and looks it up with an exact,
            // case-sensitive match. Example: name "Gold" and frequency "Daily" give "Gold
            // (Daily)"; "gold (Daily)" in the list would not match.
            bool is_error_free = true;
            // check if series name has changed, if it did, we need to check if the new name is unique

            // test_str is the list box item for this time series
            // desc is the series name in the new series description dialog

            string desc = this.m_textBox_SeriesName.Text;
            string frequency = this.m_comboBox_Frequency.Text;

            string test_str = String.Format("{0} ({1})", desc, frequency);

            // An edited series whose name and frequency are unchanged would match its own list box
            // entry, so it is not checked.
            bool check_series_unique = !( desc.CompareTo( m_orig_name ) == 0 && frequency.CompareTo( m_orig_freq ) == 0 );

            // A new series is always checked; an edited one only when its name or frequency
            // differs from the originals.
            if (!this.m_change_existing_series || check_series_unique)
            {
                // validate to make sure that names are now unique with list box names

                if (this.m_list_box.Items.IndexOf(test_str) != -1)
                {
                    // Only sets errors; clearing them is left to ValidateControl.
                    this.err.SetError(this.m_textBox_SeriesName, "This name/frequency combination already exists");
                    this.err.SetError(this.m_comboBox_Frequency, "This name/frequency combination already exists");

                    is_error_free = false;
                }
            }

            return is_error_free;
        }

        /// <summary>
        /// Setting the code fires its change handler, which updates the lookup and may pick the
        /// currency from the ticker suffix.
        /// </summary>
        public void UpdateCompanyTicker( String ticker, String companyName )
        {
            
            // The name is set first, so the code box's change handler, with its UpdateTicker call,
            // focus change and currency pick, runs last.
            this.m_textBox_SeriesName.Text = companyName;
            this.m_textBox_DataProviderCode.Text = ticker;
        }

        private void DlgSeriesDesc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // validate to make sure that data was entered for all fields
            if (m_comboBox_DataProvider.SelectedItem.ToString().Equals("Manual"))
            {
                // In Manual mode all required fields must be filled before the form may lose
                // validation.
                if ((this.m_textBox_SeriesName.Text.Length == 0) ||
                    (this.m_comboBox_Frequency.Text.Length == 0) ||
                    (this.m_comboBox_AssetClass.Text.Length == 0) ||
                    (this.m_comboBox_DenominatedCurrency.Text.Length == 0) ||
                    (this.m_comboBox_ZenrifenSupplied.Text.Length == 0))
                {
                    // Only an OK button is offered and the result is not used; the cancel below is
                    // what blocks validation.
                    DataAccess.ShowDialog("You must enter data in all textboxes!", MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }
            }

            // Yahoo needs only a provider code, and the cancel shows no message.
            if (m_comboBox_DataProvider.SelectedItem.ToString().Equals("Yahoo") && this.m_textBox_DataProviderCode.Text.Length == 0)
            {
                e.Cancel = true;
                return;
            }
            
            e.Cancel = false;
        }

        private void OnControlValidated(object sender, System.EventArgs e)
        {
            // Gives the same empty-field icon as ValidateControl, but runs as each wired control
            // finishes validating, so fields are flagged as the user leaves them rather than only
            // on OK.
            Control c=(Control)sender;
            if (c.Text.Length == 0)
            {
                err.SetError(c,"This field can't be empty!");
            }
            else	
                err.SetError (c,"");
        }

        private void DlgSeriesDesc_Load(object sender, System.EventArgs e)
        {
            if( m_comboBox_DataProvider.SelectedText.Equals("") )
            {
                m_comboBox_DataProvider.SelectedText = "Manual";
            }


            // A new series, with an empty name, defaults to the Stock asset class.
            if (m_textBox_SeriesName.Text.Length == 0)
            {                
                m_comboBox_AssetClass.SelectedItem  = "Stock";
            }
        }

        private void OnOkClick(object sender, System.EventArgs e)
        {
            // On failure the dialog stays open, with the error icons showing the fields to fix.
            if (this.ValidateInputs())
            {
                // Setting DialogResult on a modal form closes it and returns OK to the caller of
                // ShowDialog.
                DialogResult = DialogResult.OK;
            }
        }

        private void m_cmb_data_provider_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Wired only to the provider combo; also fires when the constructor sets SelectedIndex
            // to 0.
            ComboBox cmb = (ComboBox)sender;

            // Manual series have no ticker, so the lookup is hidden and the code box disabled.
            if( cmb.SelectedItem.ToString().Equals("Manual") )
            {
                m_frm_tickerLookup.Hide();
                this.m_textBox_DataProviderCode.Enabled = false;
            }
            else
            {
                this.m_textBox_DataProviderCode.Enabled = true;
                // USD is the default; a ticker suffix typed afterwards can override it.
                this.m_comboBox_DenominatedCurrency.Text = "USD";
            }
        }

	
        public void m_txb_provider_code_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on every change of the code box text, whether typed or set in code as in
            // UpdateCompanyTicker and PopulateForm.
            TextBox txb = (TextBox)sender;

            if (m_frm_tickerLookup != null)
            {
                this.m_frm_tickerLookup.UpdateTicker(txb.Text);
                // Focus goes back to the code box after the lookup form is updated, so typing
                // continues there.
                txb.Focus();
            }

            // check if ticker has a suffix which must be interpreted as a denominated currency
            if (txb.Text.IndexOf(".") != -1 && m_suffixResolver != null)
            {
                // The suffix starts at the last dot and keeps it: "AB.C.DE" gives ".DE".
                string currentSuffix = txb.Text.Substring(txb.Text.LastIndexOf("."));
                // A null result leaves the currency as it is.
                string currCurrency = m_suffixResolver.Search(currentSuffix);
                if (currCurrency != null)
                {
                    // The resolver value is trimmed before matching the combo items. A currency
                    // not in the list leaves the selection unchanged.
                    int indexCurrency = m_comboBox_DenominatedCurrency.Items.IndexOf(currCurrency.Trim());
                    if (indexCurrency > 0)
                    {
                        m_comboBox_DenominatedCurrency.SelectedIndex = indexCurrency;
                    }
                }
            }
        }

        private void DlgSeriesDesc_Move(object sender, System.EventArgs e)
        {
            // The move handler can fire during construction or layout, hence the null check before
            // repositioning.
            if (m_frm_tickerLookup != null)
            {
                // Keeps the lookup form placed relative to this dialog as it moves.
                m_frm_tickerLookup.MoveForm();
            }
        }

        private void DlgSeriesDesc_Activated(object sender, System.EventArgs e)
        {
            if (m_frm_tickerLookup != null)
            {
                m_frm_tickerLookup.Update();
                this.Focus();
            }
        }

        private void m_txb_name_TextChanged(object sender, System.EventArgs e)
        {
            // In Manual mode the name box does not feed the lookup; otherwise each change updates
            // the lookup's description search and focus returns to the name box.
            if (m_frm_tickerLookup != null && !this.m_comboBox_DataProvider.Text.Equals("Manual"))
            {
                TextBox txb = (TextBox)sender;
                this.m_frm_tickerLookup.UpdateDescription(txb.Text);
                txb.Focus();
            }
        }

        private void m_txb_name_Enter(object sender, System.EventArgs e)
        {
            // Shared by the name and code boxes: entering either one refreshes the lookup from
            // that box's current text, then focus goes to the form itself.
            if (m_frm_tickerLookup != null && !m_comboBox_DataProvider.Text.Equals("Manual"))
            {
                if (sender.Equals(this.m_textBox_DataProviderCode))
                {
                    m_frm_tickerLookup.UpdateTicker(this.m_textBox_DataProviderCode.Text);
                }
                else if (sender.Equals(this.m_textBox_SeriesName))
                {
                    m_frm_tickerLookup.UpdateDescription(this.m_textBox_SeriesName.Text);
                }
                this.Focus();
            }
        }

        

        /// <summary>
        /// Shared by the asset class, frequency and currency combos; any change to them hides the
        /// lookup in non-Manual mode.
        /// </summary>
        private void m_cmb_denominated_currency_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_frm_tickerLookup != null && !m_comboBox_DataProvider.Text.Equals("Manual"))
            {
                m_frm_tickerLookup.Hide();
            }

        }

        private void OnClickCancel(object sender, System.EventArgs e)
        {
            // Closing a modal form with Close leaves DialogResult as Cancel, so the caller
            // discards the row.
            m_change_existing_series = false;
            this.Close();
        }
    }

}
