using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvdeNor;
using BelteTroTypes;

namespace ElbeDex
{
    /// <summary>
    /// The Select Assets step: the available time series on the left, the assets of the case on
    /// the right, the frequency list above them. WFSelectAssetsViewController fills the grids, the
    /// list and the panel title; the Add and Remove buttons move the marked series between them.
    /// </summary>
    public class FormSelectAssets : XtraUserControl, ISubForm
    {
        #region Private member variables

        private FormMain m_MainForm = null;
        private WFSelectAssetsViewController m_ViewController = null;

        #endregion

        #region constructors

        public static FormSelectAssets Create(FormMain mainForm)
        {
            return new FormSelectAssets(mainForm);
        }

        public FormSelectAssets(FormMain mainForm)
        {
            // This must run before RegisterExternalObservers, which registers the controls created
            // here.
            InitializeComponent();

            m_MainForm = mainForm;
            m_ViewController = new WFSelectAssetsViewController(m_MainForm.Session);
            RegisterExternalObservers();
        }

        #endregion

        #region Implementation of ISubForm

        public void OnFormStart()
        {
            m_ViewController.RepopulateForm();
        }

        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        #endregion

        private void RegisterExternalObservers()
        {
            // The frequency list and both grids are each registered under more than one ID, and
            // the controller reaches them through each. The scenario entries are kept apart from
            // the plain ones.
            m_ViewController.RegisterComponent(TGUIElementID.SelectAssetsAvailableTimeSeries, m_grid_AvailableTimeSeries);
            m_ViewController.RegisterComponent(TGUIElementID.SelectAssetsSelectAssetsGrid, m_grid_SelectedAssets);
            m_ViewController.RegisterComponent(TGUIElementID.SelectDataSelectedAssetsPanel, m_panel_SelectedAssets);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GetDataAvailableFrequencyListBox, m_listBox_Frequency);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GetDataActiveFrequencyListBox, m_listBox_Frequency);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GetDataActiveFrequencyAvailableTimeSeriesGrid, m_grid_AvailableTimeSeries);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.GetDataActiveFrequencySelectedAssetsGrid, m_grid_SelectedAssets);
        }

        #region Event handlers

        private void OnFrequencySelectedIndexChanged(object sender, EventArgs e)
        {
            // The controller sets a Tag while it refills the list; those changes are not the user's.
            if (m_listBox_Frequency.Tag == null && m_listBox_Frequency.SelectedItem != null)
            {
                // The item's ToString() text is what is passed on as the frequency.
                m_ViewController.SetActiveFrequency(m_listBox_Frequency.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// The marked rows of the available grid become two lists kept index for index: a row adds
        /// its name and its source together, or neither. Rows with no DataRow are skipped, and
        /// nothing is sent when none remain.
        /// </summary>
        private void OnAddClick(object sender, EventArgs e)
        {
            List<string> timeSeriesIDs = new List<string>();
            List<string> sources = new List<string>();
            foreach (int rowHandle in m_gridView_AvailableTimeSeries.GetSelectedRows())
            {
                DataRow row = m_gridView_AvailableTimeSeries.GetDataRow(rowHandle);
                if (row != null)
                {
                    timeSeriesIDs.Add((string)row["SeriesName"]);
                    sources.Add((string)row["Source"]);
                }
            }
            if (timeSeriesIDs.Count > 0)
            {
                m_ViewController.SelectMultipleAssets(timeSeriesIDs, sources);
            }
        }

        /// <summary>
        /// Only series names are sent, while Add also sends sources. Rows without a DataRow are
        /// skipped, and an empty list is never sent.
        /// </summary>
        private void OnRemoveClick(object sender, EventArgs e)
        {
            List<string> timeSeriesIDs = new List<string>();
            foreach (int rowHandle in m_gridView_SelectedAssets.GetSelectedRows())
            {
                DataRow row = m_gridView_SelectedAssets.GetDataRow(rowHandle);
                if (row != null)
                {
                    timeSeriesIDs.Add((string)row["SeriesName"]);
                }
            }
            if (timeSeriesIDs.Count > 0)
            {
                m_ViewController.RemoveMultipleAssets(timeSeriesIDs);
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The last added control docks first. The frequency list takes the top, the selected
        /// assets panel the right edge, and the buttons sit to the left of it. The available grid
        /// fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_listBox_Frequency = new DevExpress.XtraEditors.ListBoxControl();
            this.m_grid_AvailableTimeSeries = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AvailableTimeSeries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_SelectedAssets = new Janus.Windows.UI.Dock.UIPanel();
            this.m_grid_SelectedAssets = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_SelectedAssets = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_Buttons = new DevExpress.XtraEditors.PanelControl();
            this.m_button_Add = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_Remove = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // m_listBox_Frequency
            //
            this.m_listBox_Frequency.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_listBox_Frequency.Name = "m_listBox_Frequency";
            this.m_listBox_Frequency.Size = new System.Drawing.Size(800, 60);
            this.m_listBox_Frequency.SelectedIndexChanged += new System.EventHandler(this.OnFrequencySelectedIndexChanged);
            //
            // m_grid_AvailableTimeSeries
            //
            this.m_grid_AvailableTimeSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AvailableTimeSeries.MainView = this.m_gridView_AvailableTimeSeries;
            this.m_grid_AvailableTimeSeries.Name = "m_grid_AvailableTimeSeries";
            this.m_gridView_AvailableTimeSeries.GridControl = this.m_grid_AvailableTimeSeries;
            this.m_gridView_AvailableTimeSeries.OptionsSelection.MultiSelect = true;
            //
            // m_panel_Buttons
            //
            this.m_panel_Buttons.Controls.Add(this.m_button_Add);
            this.m_panel_Buttons.Controls.Add(this.m_button_Remove);
            this.m_panel_Buttons.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_Buttons.Name = "m_panel_Buttons";
            this.m_panel_Buttons.Size = new System.Drawing.Size(90, 400);
            this.m_button_Add.Location = new System.Drawing.Point(5, 100);
            this.m_button_Add.Name = "m_button_Add";
            this.m_button_Add.Size = new System.Drawing.Size(80, 23);
            this.m_button_Add.Text = "Add >>";
            this.m_button_Add.Click += new System.EventHandler(this.OnAddClick);
            this.m_button_Remove.Location = new System.Drawing.Point(5, 130);
            this.m_button_Remove.Name = "m_button_Remove";
            this.m_button_Remove.Size = new System.Drawing.Size(80, 23);
            this.m_button_Remove.Text = "<< Remove";
            this.m_button_Remove.Click += new System.EventHandler(this.OnRemoveClick);
            //
            // m_panel_SelectedAssets
            //
            this.m_panel_SelectedAssets.Controls.Add(this.m_grid_SelectedAssets);
            this.m_panel_SelectedAssets.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_SelectedAssets.Name = "m_panel_SelectedAssets";
            this.m_panel_SelectedAssets.Size = new System.Drawing.Size(360, 400);
            this.m_panel_SelectedAssets.Text = "Selected Assets";
            this.m_grid_SelectedAssets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_SelectedAssets.MainView = this.m_gridView_SelectedAssets;
            this.m_grid_SelectedAssets.Name = "m_grid_SelectedAssets";
            this.m_gridView_SelectedAssets.GridControl = this.m_grid_SelectedAssets;
            this.m_gridView_SelectedAssets.OptionsSelection.MultiSelect = true;
            //
            // FormSelectAssets
            //
            this.Controls.Add(this.m_grid_AvailableTimeSeries);
            this.Controls.Add(this.m_panel_Buttons);
            this.Controls.Add(this.m_panel_SelectedAssets);
            this.Controls.Add(this.m_listBox_Frequency);
            this.Name = "FormSelectAssets";
            this.Size = new System.Drawing.Size(900, 500);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl m_listBox_Frequency;
        private DevExpress.XtraGrid.GridControl m_grid_AvailableTimeSeries;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_AvailableTimeSeries;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedAssets;
        private DevExpress.XtraGrid.GridControl m_grid_SelectedAssets;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_SelectedAssets;
        private DevExpress.XtraEditors.PanelControl m_panel_Buttons;
        private DevExpress.XtraEditors.SimpleButton m_button_Add;
        private DevExpress.XtraEditors.SimpleButton m_button_Remove;
    }
}
