/*
 * A DevExpress user control that shows a "Selected Assets" grid bound to the "TimeSeries" data
 * member and hands session work to a WFBlankViewController. The constructor builds the designer
 * controls, then creates the controller from the main form's Session. Of the ISubForm hooks, only
 * OnFormExit does work, by forwarding to that controller. The start, observer and display-mode
 * hooks are empty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SoldaNor;
using EvdeNor;
using BelteTroTypes;

namespace ElbeDex
{
    public class FormBlank : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        #region Private member variables

        /// <summary>
        /// Kept only to read Session during construction.
        /// </summary>
        private FormMain m_MainForm = null;
        private WFBlankViewController m_ViewController = null;
        
        #endregion

        #region constructors

        /// <summary>
        /// Factory that is equivalent to calling the constructor directly.
        /// </summary>
        public static FormBlank Create (FormMain mainForm)
        {
            return new FormBlank (mainForm);
        }

        public FormBlank (FormMain mainForm)
        {
            InitializeComponent();

            m_MainForm = mainForm;

            // A null mainForm throws here when Session is read, before the controller exists.
            m_ViewController = new WFBlankViewController(m_MainForm.Session);
            RegisterExternalObservers();
        }

        #endregion

        #region Public accessors


        #endregion
                
        #region Implementation of ISubForm

        public  void OnFormExit()
        {
            // The controller is always set by the constructor, so no null check is needed.
            m_ViewController.OnFormExit();
        }


        public void OnFormStart()
        {
        }
        private void RegisterExternalObservers()
        {
        }

        /// <summary>
        /// Both displayMode and decimalPlaces are ignored, so the grid's formatting stays
        /// unchanged.
        /// </summary>
        public void SetDisplayMode(TDisplayMode displayMode, int decimalPlaces)
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The view controller is not disposed by
            // this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container ();
            this.m_PnlSelectedAssets = new DevExpress.XtraEditors.PanelControl ();
            this.m_GrpSelectedAssets = new DevExpress.XtraEditors.GroupControl ();
            this.m_GrdSelectedAssets = new DevExpress.XtraGrid.GridControl ();
            this.m_GrdViewSelectedAssets = new DevExpress.XtraGrid.Views.Grid.GridView ();
            this.colSelectedSeriesName = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedCountry = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedAssetClass = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedStartDate = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedEndDate = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedDisplayName = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedDisplayNameEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ();
            this.colSelectedSource = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedFrequency = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedSelected = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.colSelectedOrder = new DevExpress.XtraGrid.Columns.GridColumn ();
            ((System.ComponentModel.ISupportInitialize)(this.m_PnlSelectedAssets)).BeginInit ();
            this.m_PnlSelectedAssets.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.m_GrpSelectedAssets)).BeginInit ();
            this.m_GrpSelectedAssets.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.m_GrdSelectedAssets)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.m_GrdViewSelectedAssets)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.colSelectedDisplayNameEditor)).BeginInit ();
            this.SuspendLayout ();
            // 
            // m_PnlSelectedAssets
            // 
            this.m_PnlSelectedAssets.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_PnlSelectedAssets.Controls.Add (this.m_GrpSelectedAssets);
            this.m_PnlSelectedAssets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PnlSelectedAssets.Location = new System.Drawing.Point (0, 0);
            this.m_PnlSelectedAssets.Name = "m_PnlSelectedAssets";
            this.m_PnlSelectedAssets.Size = new System.Drawing.Size (858, 721);
            this.m_PnlSelectedAssets.TabIndex = 2;
            // 
            // m_GrpSelectedAssets
            // 
            this.m_GrpSelectedAssets.Controls.Add (this.m_GrdSelectedAssets);
            this.m_GrpSelectedAssets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GrpSelectedAssets.Location = new System.Drawing.Point (0, 0);
            this.m_GrpSelectedAssets.Name = "m_GrpSelectedAssets";
            this.m_GrpSelectedAssets.Size = new System.Drawing.Size (858, 721);
            this.m_GrpSelectedAssets.TabIndex = 2;
            this.m_GrpSelectedAssets.Text = "Selected Assets";
            // 
            // m_GrdSelectedAssets
            // 
            this.m_GrdSelectedAssets.AllowDrop = true;
            this.m_GrdSelectedAssets.DataMember = "TimeSeries";
            this.m_GrdSelectedAssets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GrdSelectedAssets.Location = new System.Drawing.Point (2, 22);
            this.m_GrdSelectedAssets.MainView = this.m_GrdViewSelectedAssets;
            this.m_GrdSelectedAssets.Name = "m_GrdSelectedAssets";
            this.m_GrdSelectedAssets.RepositoryItems.AddRange (new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colSelectedDisplayNameEditor});
            this.m_GrdSelectedAssets.Size = new System.Drawing.Size (854, 697);
            this.m_GrdSelectedAssets.TabIndex = 0;
            this.m_GrdSelectedAssets.ViewCollection.AddRange (new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_GrdViewSelectedAssets});
            // 
            // m_GrdViewSelectedAssets
            // 
            this.m_GrdViewSelectedAssets.Columns.AddRange (new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectedSeriesName,
            this.colSelectedCountry,
            this.colSelectedAssetClass,
            this.colSelectedStartDate,
            this.colSelectedEndDate,
            this.colSelectedDisplayName,
            this.colSelectedSource,
            this.colSelectedFrequency,
            this.colSelectedSelected,
            this.colSelectedOrder});
            this.m_GrdViewSelectedAssets.GridControl = this.m_GrdSelectedAssets;
            this.m_GrdViewSelectedAssets.Name = "m_GrdViewSelectedAssets";
            this.m_GrdViewSelectedAssets.OptionsCustomization.AllowColumnMoving = false;
            this.m_GrdViewSelectedAssets.OptionsCustomization.AllowFilter = false;
            this.m_GrdViewSelectedAssets.OptionsCustomization.AllowGroup = false;
            this.m_GrdViewSelectedAssets.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_GrdViewSelectedAssets.OptionsCustomization.AllowSort = false;
            this.m_GrdViewSelectedAssets.OptionsSelection.MultiSelect = true;
            this.m_GrdViewSelectedAssets.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_GrdViewSelectedAssets.OptionsView.ShowGroupPanel = false;
            this.m_GrdViewSelectedAssets.SortInfo.AddRange (new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo (this.colSelectedOrder, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colSelectedSeriesName
            // 
            this.colSelectedSeriesName.FieldName = "SeriesName";
            this.colSelectedSeriesName.Name = "colSelectedSeriesName";
            this.colSelectedSeriesName.OptionsColumn.AllowEdit = false;
            this.colSelectedSeriesName.Visible = true;
            this.colSelectedSeriesName.VisibleIndex = 0;
            // 
            // colSelectedCountry
            // 
            this.colSelectedCountry.FieldName = "Country";
            this.colSelectedCountry.Name = "colSelectedCountry";
            this.colSelectedCountry.OptionsColumn.AllowEdit = false;
            this.colSelectedCountry.Visible = true;
            this.colSelectedCountry.VisibleIndex = 2;
            // 
            // colSelectedAssetClass
            // 
            this.colSelectedAssetClass.FieldName = "AssetClass";
            this.colSelectedAssetClass.Name = "colSelectedAssetClass";
            // 
            // colSelectedStartDate
            // 
            this.colSelectedStartDate.FieldName = "StartDate";
            this.colSelectedStartDate.Name = "colSelectedStartDate";
            this.colSelectedStartDate.OptionsColumn.AllowEdit = false;
            this.colSelectedStartDate.Visible = true;
            this.colSelectedStartDate.VisibleIndex = 3;
            // 
            // colSelectedEndDate
            // 
            this.colSelectedEndDate.FieldName = "EndDate";
            this.colSelectedEndDate.Name = "colSelectedEndDate";
            this.colSelectedEndDate.OptionsColumn.AllowEdit = false;
            this.colSelectedEndDate.Visible = true;
            this.colSelectedEndDate.VisibleIndex = 4;
            // 
            // colSelectedDisplayName
            // 
            this.colSelectedDisplayName.ColumnEdit = this.colSelectedDisplayNameEditor;
            this.colSelectedDisplayName.FieldName = "DisplayName";
            this.colSelectedDisplayName.Name = "colSelectedDisplayName";
            this.colSelectedDisplayName.Visible = true;
            this.colSelectedDisplayName.VisibleIndex = 1;
            // 
            // colSelectedDisplayNameEditor
            // 
            this.colSelectedDisplayNameEditor.AutoHeight = false;
            this.colSelectedDisplayNameEditor.LookAndFeel.SkinName = "Office 2007 Green";
            this.colSelectedDisplayNameEditor.Name = "colSelectedDisplayNameEditor";
            // 
            // colSelectedSource
            // 
            this.colSelectedSource.FieldName = "Source";
            this.colSelectedSource.Name = "colSelectedSource";
            this.colSelectedSource.OptionsColumn.AllowEdit = false;
            this.colSelectedSource.Visible = true;
            this.colSelectedSource.VisibleIndex = 5;
            // 
            // colSelectedFrequency
            // 
            this.colSelectedFrequency.FieldName = "Frequency";
            this.colSelectedFrequency.Name = "colSelectedFrequency";
            this.colSelectedFrequency.OptionsColumn.AllowEdit = false;
            this.colSelectedFrequency.Visible = true;
            this.colSelectedFrequency.VisibleIndex = 6;
            // 
            // colSelectedSelected
            // 
            this.colSelectedSelected.FieldName = "Selected";
            this.colSelectedSelected.Name = "colSelectedSelected";
            // 
            // colSelectedOrder
            // 
            this.colSelectedOrder.Caption = "Order";
            this.colSelectedOrder.FieldName = "Order";
            this.colSelectedOrder.Name = "colSelectedOrder";
            this.colSelectedOrder.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // FormBlank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this.m_PnlSelectedAssets);
            this.Name = "FormBlank";
            this.Size = new System.Drawing.Size (858, 721);
            ((System.ComponentModel.ISupportInitialize)(this.m_PnlSelectedAssets)).EndInit ();
            this.m_PnlSelectedAssets.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.m_GrpSelectedAssets)).EndInit ();
            this.m_GrpSelectedAssets.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.m_GrdSelectedAssets)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.m_GrdViewSelectedAssets)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.colSelectedDisplayNameEditor)).EndInit ();
            this.ResumeLayout (false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl m_PnlSelectedAssets;
        private DevExpress.XtraEditors.GroupControl m_GrpSelectedAssets;
        private DevExpress.XtraGrid.GridControl m_GrdSelectedAssets;
        /// <summary>
        /// Rows are sorted ascending by the unbound integer Order column, which is hidden. User
        /// sorting, filtering, grouping and column moving are disabled. Among the visible columns,
        /// only DisplayName can be edited.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView m_GrdViewSelectedAssets;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedSeriesName;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedAssetClass;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedDisplayName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colSelectedDisplayNameEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedFrequency;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedOrder;
    }
}
