/*
 * A user control for estimating expected returns: the user picks an estimation type, edits that
 * type's parameters on a tab page, and sees or edits results in a grid, while all state lives in a
 * WFReturnViewController built from the main form's session. The constructor creates the
 * controller, then registers each control with it under one or more TGUIElementID values so the
 * controller can fill and update them. User edits flow back the other way through the event
 * handlers, which pass values to controller setters tagged with the element ID they came from.
 * Most handlers forward only when the sender's Tag is null, so setting Tag to any value mutes that
 * control's handler. The host calls OnFormStart to populate the form and OnFormExit when leaving
 * it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Janus.Windows.UI.Dock;
using BelteTroTypes;
using SoldaNor;
using EvdeNor;
using EvdeNor.Datasets;
using BelteTro;

namespace ElbeDex
{
  public partial class FormReturn  : DevExpress.XtraEditors.XtraUserControl, ISubForm
  {
    /// <summary>
    /// Host form; used only in the constructor to reset its navigation and side-note panels.
    /// </summary>
    private FormMain          m_MainForm;
    private bool              m_ParametersHidden;
    /// <summary>
    /// Owns the return data and logic; every read of ReturnDataSource and every change goes through
    /// it.
    /// </summary>
    private WFReturnViewController m_ViewController;
    /// <summary>
    /// Built on the controller and used to add copy and paste entries to the grid's context menu.
    /// </summary>
    private GUIClientHelper   m_GUIClientHelper;

    public static FormReturn Create( FormMain mainForm )
    {
      FormReturn formReturn = new FormReturn( mainForm );
      return formReturn; 
    }

    /// <summary>
    /// Order matters: InitializeComponent must run first so the controls exist, and the controller
    /// must exist before the helper, the registrations and the combo and lookup setup that use it.
    /// </summary>
    public FormReturn( FormMain mainForm )
    {
      InitializeComponent();

      m_MainForm = mainForm;
      m_ViewController = new WFReturnViewController( mainForm.Session );
      m_GUIClientHelper = new GUIClientHelper( m_ViewController );

      // Both host panels are initialized with null.
      m_MainForm.InitializeLeftNavigationPanel(null);
      m_MainForm.InitializeSideNotePanel( null );

      EvdeNor.WFFormattingHelper.FormatPanelManager( m_panelManager );

      // The rolling frequency items are filled here; its SelectedValueChanged handler casts each
      // selected item to TRollingFrequency.
      m_ViewController.InitializeRollingFrequencyComboBox( m_comboBox_RollingFrequency );
      this.RegisterExternalObserverCallbacks();

      m_ViewController.InitializeBlendLookUp( m_gridLookUp_BlendOne );
      m_ViewController.InitializeBlendLookUp( m_gridLookUp_BlendTwo );
    }

    public void OnFormExit()
    {
      m_ViewController.OnFormExit();
    }

    /// <summary>
    /// With tab headers hidden the user cannot switch parameter pages by hand; the page shown
    /// follows the gui_TAB_Return registration.
    /// </summary>
    public void OnFormStart()
    {
      m_tabControl_Parameters.ShowTabHeader = DefaultBoolean.False;
      m_ViewController.RepopulateForm();
    }

    /// <summary>
    /// A control may be registered under several IDs: the grid under many, the list box under
    /// several, and the rolling frequency combo under both the low-frequency and rolling-interval
    /// IDs. Some go through RegisterComponent and the rest through RegisterScenarioComponent.
    /// </summary>
    private void RegisterExternalObserverCallbacks()
    {
       m_ViewController.RegisterComponent( 
        TGUIElementID.gui_GRID_ExpectedReturnAnnualized, m_grid_ExpectedReturn );

       m_ViewController.RegisterComponent( 
        TGUIElementID.gui_COMBO_ImpliedAnchorInstrument_Items, m_comboBox_AnchorInstrument );

       m_ViewController.RegisterComponent( 
        TGUIElementID.gui_GRID_ExpectedReturnAnnualized_IsActive, m_grid_ExpectedReturn );
       m_ViewController.RegisterComponent( 
        TGUIElementID.gui_GRID_ExpectedReturn_Restart, m_grid_ExpectedReturn );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_GRID_ExpectedReturn, m_grid_ExpectedReturn );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_LIST_ReturnTypes, m_listBox_ReturnTypes );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_TAB_Return, m_tabControl_Parameters );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_RADIO_UseHistoricalMLE, m_radioGroup_Historical );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_COMBO_LowFrequency, m_comboBox_RollingFrequency );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_COMBO_RollingInterval, m_comboBox_RollingFrequency );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_COMBO_BlendTypeOne, m_gridLookUp_BlendOne );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_COMBO_BlendTypeTwo, m_gridLookUp_BlendTwo );

       m_ViewController.RegisterComponent( 
        TGUIElementID.gui_GRID_ExpectedReturn_Confidence, m_grid_ExpectedReturn );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_COMBO_BlendTypeOne_Items, m_gridLookUp_BlendOne );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_COMBO_BlendTypeTwo_Items, m_gridLookUp_BlendTwo );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_COMBO_ImpliedAnchorInstrument, m_comboBox_AnchorInstrument );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_ValueEdit_RiskAversion, m_spinEdit_RiskAversion );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_ValueEdit_ExpectedReturn, m_spinEdit_ExpectedReturn );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_ValueEdit_RiskFreeRate, m_spinEdit_RiskFreeRate );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_ValueEdit_MarketReturn, m_spinEdit_MarketReturn );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_GRID_ExpectedReturnAnnualized_HasReturnViews, m_grid_ExpectedReturn );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_GRID_ExpectedReturnAnnualized_ReturnViewsName, m_listBox_ReturnTypes );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_GRID_ExpectedReturnAnnualized_ReturnTypes, m_listBox_ReturnTypes );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_GRID_ExpectedReturn_Visible, m_grid_ExpectedReturn );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_LIST_ReturnTypes_Visible, m_listBox_ReturnTypes );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_GRID_ExpectedReturn_Status, m_grid_ExpectedReturn );

       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_RADIO_UseHistoricalMLE_Visible, m_radioGroup_Historical );
       m_ViewController.RegisterScenarioComponent( 
        TGUIElementID.gui_RADIO_UseHistoricalMLE_Status, m_radioGroup_Historical );
    }

    #region Implementation of Callbacks
    /// <summary>
    /// Items are DataRowViews over ReturnTypes rows; the row's ReturnType string is parsed by enum
    /// name, so a row holding "raeHistorical" selects TAssetReturnEstimates.raeHistorical. A string
    /// that fails to parse is ignored, as is a cleared selection.
    /// </summary>
    private void m_listBox_ReturnTypes_OnSelectedValueChanged( object sender, EventArgs e )
    {
      ListBoxControl listBoxTarget = sender as ListBoxControl;

      if ( listBoxTarget.Tag == null && listBoxTarget.SelectedItem != null )
      {
        ReturnDataSet.ReturnTypesRow selectedRow = 
         ( ReturnDataSet.ReturnTypesRow ) ( ( DataRowView )listBoxTarget.SelectedItem ).Row;

        TAssetReturnEstimates selectedType;
      
        if ( Enum.TryParse<TAssetReturnEstimates>( selectedRow.ReturnType, out selectedType ) )
        {
          m_ViewController.SetActiveReturnType( selectedType, 
            TGUIElementID.gui_LIST_ReturnTypes );
        }
      }
    }

    /// <summary>
    /// Sends the position in the item list rather than the item text.
    /// </summary>
    private void m_comboBox_AnchorInstrument_OnSelectedIndexChanged( object sender, EventArgs e )
    {
      ComboBoxEdit cboInstrument = sender as ComboBoxEdit;
      if ( cboInstrument.Tag == null )
      {
        m_ViewController.SetImpliedAnchorInstrument( 
         cboInstrument.SelectedIndex, TGUIElementID.gui_COMBO_ImpliedAnchorInstrument );
      }
    }

    /// <summary>
    /// The spinner holds a decimal, and it is converted to double before being sent.
    /// </summary>
    private void m_spinEdit_RiskAversion_OnValueChanged( object sender, EventArgs e )
    {
      SpinEdit spinEdit = sender as SpinEdit;
      if ( spinEdit.Tag == null )
      {
        m_ViewController.SetImpliedRiskAversion(
          ( double )spinEdit.Value, TGUIElementID.gui_ValueEdit_RiskAversion );
      }
    }

    private void m_spinEdit_ExpectedReturn_OnValueChanged( object sender, EventArgs e )
    {
      SpinEdit spinEdit = sender as SpinEdit;
      if ( spinEdit.Tag == null )
      {
        m_ViewController.SetImpliedExpectedReturn(
          ( double )spinEdit.Value, TGUIElementID.gui_ValueEdit_ExpectedReturn );
      }
    }

    /// <summary>
    /// The spinner shows "0.00%", so the value held is a fraction: a displayed 5.00% is sent as
    /// 0.05.
    /// </summary>
    private void m_spinEdit_RiskFreeRate_ValueChanged( object sender, EventArgs e )
    {
      SpinEdit spinEdit = sender as SpinEdit;
      if ( spinEdit.Tag == null )
      {
        m_ViewController.SetEquilibriumRiskFreeRate(
          ( double )spinEdit.Value, TGUIElementID.gui_ValueEdit_RiskFreeRate );
      }
    }

    /// <summary>
    /// Same "0.00%" format as the risk-free rate, so the value sent is a fraction.
    /// </summary>
    private void m_spinEdit_MarketReturn_ValueChanged( object sender, EventArgs e )
    {
      SpinEdit spinEdit = sender as SpinEdit;
      if ( spinEdit.Tag == null )
      {
        m_ViewController.SetEquilibriumMarketReturn(
          ( double )spinEdit.Value, TGUIElementID.gui_ValueEdit_MarketReturn );
      }
    }

    /// <summary>
    /// Key handling is left to the controller, which receives the grid's main view cast to
    /// GridView.
    /// </summary>
    private void m_grid_ExpectedReturn_OnProcessGridKey( object sender, KeyEventArgs e )
    {
      GridControl gridControl = sender as GridControl;

      GridView mainView = gridControl.MainView as GridView;

      m_ViewController.ProcessGridKey( mainView, e );
    }

    /// <summary>
    /// Sends the selected index of the three options in their designer order: longest common period
    /// 0, MLE 1, low-frequency 2.
    /// </summary>
    private void m_radioGroup_Historical_SelectedIndexChanged( object sender, EventArgs e )
    {
      if ( ( sender as RadioGroup ).Tag == null )
      {
        m_ViewController.SetUseHistoricalMLE( 
         ( sender as RadioGroup ).SelectedIndex, TGUIElementID.gui_RADIO_UseHistoricalMLE );
      }
    }

    /// <summary>
    /// Click carries no coordinates, so the current screen mouse position is converted to grid
    /// client coordinates and hit-tested. A click on a return column's header makes that type
    /// active, just as choosing it in the list box does.
    /// </summary>
    private void m_gridView_ExpectedReturn_Click( object sender, EventArgs e )
    {
      GridView expectedReturnGridView = sender as GridView;

      Point clickPoint = expectedReturnGridView.GridControl.PointToClient( Control.MousePosition );

      GridHitInfo hitInfo = expectedReturnGridView.CalcHitInfo( clickPoint );
      if ( hitInfo.InColumn )
      {
        // The name, beta and confidence columns are not return types and are skipped.
        if ( hitInfo.Column.FieldName != m_ViewController.ReturnDataSource.AssetReturn.DisplayNameColumn.ColumnName 
          && hitInfo.Column.FieldName != m_ViewController.ReturnDataSource.AssetReturn.BetaColumn.ColumnName
          && hitInfo.Column.FieldName != m_ViewController.ReturnDataSource.AssetReturn.ConfidenceColumn.ColumnName )
        {
          // Only a default; EnumStringToReturnType sets it through the out parameter.
          TAssetReturnEstimates clickType = TAssetReturnEstimates.raeHistorical;

          if ( EvdeNor.Utility.EnumStringToReturnType( hitInfo.Column.FieldName, out clickType ) )
          {
            m_ViewController.SetActiveReturnType( clickType, TGUIElementID.gui_LIST_ReturnTypes );
          }     
        }
      }
    }
    
    /// <summary>
    /// The grid's built-in menu is always suppressed; a new PopupMenu is built on every call and
    /// shown only when the pointer is over a column.
    /// </summary>
    private void m_gridView_ExpectedReturn_PopupMenuShowing( object sender, PopupMenuShowingEventArgs e )
    {
      e.Allow = false;

      if ( e.HitInfo.Column != null )
      {
        GridView view = sender as GridView;

        DevExpress.XtraBars.PopupMenu popupMenu = 
         new DevExpress.XtraBars.PopupMenu( m_barManager );

        view.FocusedColumn = e.HitInfo.Column;

        // A header has no row, so row 0 is focused to give the menu actions a focused cell.
        if ( e.HitInfo.InColumnPanel )
        {
          view.FocusedRowHandle = 0;
        }

        TAssetReturnEstimates enumType;
        // The extra entries appear only for columns whose field name parses as a
        // TAssetReturnEstimates name.
        if ( Enum.TryParse<TAssetReturnEstimates>( e.HitInfo.Column.FieldName, out enumType ) )
        {
          int popupItemsCount      = 0;
          int popupItemsVisibleCnt = 0;
          string columnText = EvdeNor.Utility.ReturnTypeToString( enumType );

          // Both shared submenus are emptied first, because new items are added to them each time
          // the menu opens.
          m_barSubItem_ShowViewsColumn.Caption = "Show Views";
          m_barSubItem_ShowViewsColumn.ItemLinks.Clear();

          m_barSubItem_CopyColumnToViews.Caption = string.Format( "Copy {0} Returns To", columnText );
          m_barSubItem_CopyColumnToViews.ItemLinks.Clear();

          // Each views type gets a Copy To entry unless it is the clicked column's own type, plus
          // a check item in Show Views.
          foreach ( TAssetReturnEstimates returnType in BelteTro.Utility.ReturnViewsTypes )
          {
            if ( enumType != returnType )
            {
              BarButtonItem itemCopyColumnTo = new BarButtonItem( m_barManager, 
                EvdeNor.Utility.ReturnTypeToString( returnType ) );

              // The pair is read back in OnCopyToViewsButtonClick as source then target.
              itemCopyColumnTo.Tag = new TAssetReturnEstimates[]{ enumType, returnType };
              itemCopyColumnTo.ItemClick += new ItemClickEventHandler( OnCopyToViewsButtonClick );

              m_barSubItem_CopyColumnToViews.ItemLinks.Add( itemCopyColumnTo );
            }

            bool returnTypeVisible = false;

            // A type with no ReturnTypes row counts as hidden, so its check item starts unchecked.
            ReturnDataSet.ReturnTypesRow typeRow = m_ViewController.ReturnDataSource.ReturnTypes.FindByReturnType( returnType.ToString() );

            if ( typeRow != null && typeRow.Visible )
            {
              returnTypeVisible = true;
              ++popupItemsVisibleCnt;
            }

            BarCheckItem popupItem = new BarCheckItem( m_barManager, returnTypeVisible );

            popupItem.Caption  = EvdeNor.Utility.ReturnTypeToString( returnType );
            popupItem.Tag      = returnType;
            popupItem.ItemClick+= new ItemClickEventHandler( OnShowViewsColumnCheckClick );

            m_barSubItem_ShowViewsColumn.ItemLinks.Add( popupItem );
          }

          BarButtonItem itemShowAll = new BarButtonItem( m_barManager, "Show All"  );
          BarButtonItem itemHideAll = new BarButtonItem( m_barManager, "Hide All" );
            
          itemShowAll.ItemClick	+= new ItemClickEventHandler( OnShowAllViewsItemClick );
          itemHideAll.ItemClick	+= new ItemClickEventHandler( OnHideAllViewsItemClick );

          m_barSubItem_ShowViewsColumn.ItemLinks.Add( itemShowAll );
          m_barSubItem_ShowViewsColumn.ItemLinks.Add( itemHideAll );
            
          // The link second from the end is Show All, so the separator falls between the per-type
          // items and the Show All and Hide All pair.
          m_barSubItem_ShowViewsColumn.ItemLinks[ m_barSubItem_ShowViewsColumn.ItemLinks.Count - 2 ].BeginGroup  = true;

          if ( popupItemsVisibleCnt < m_barSubItem_ShowViewsColumn.ItemLinks.Count )
          {
            popupMenu.AddItem( m_barSubItem_ShowViewsColumn );
            ++popupItemsCount;
          }

          popupMenu.AddItem( m_barSubItem_CopyColumnToViews );
          ++popupItemsCount;

          // Only views columns get the hide and rename entries.
          if ( BelteTro.Utility.IsReturnTypeViews( enumType, true ) )
          {
            // The handler is detached while the box is prefilled with the current caption, so
            // opening the menu does not count as a rename.
            m_barEditItem_RenameViews.EditValueChanged -= new EventHandler( OnRenameViewsBarEditItemEditValueChanged );

            m_barEditItem_RenameViews.EditValue = columnText;
            // Rename and hide both act on the pre-tax type of the clicked column.
            m_barEditItem_RenameViews.Tag = BelteTro.Utility.GetPreTaxReturnType( enumType );

            m_barEditItem_RenameViews.EditValueChanged += new EventHandler( OnRenameViewsBarEditItemEditValueChanged );

            // The edit box is sized to the caption text plus 5 pixels.
            SizeF size = CreateGraphics().MeasureString( columnText, m_barEditItem_RenameViews.Appearance.Font );
            m_barEditItem_RenameViews.Width = ( int )( size.Width + 5f );

            m_barButtonItem_HideViewsColumn.Caption = string.Format( "Hide {0} Column", columnText );
            m_barButtonItem_HideViewsColumn.Tag     = BelteTro.Utility.GetPreTaxReturnType( enumType );

            popupMenu.AddItem( m_barButtonItem_HideViewsColumn );
            ++popupItemsCount;

            popupMenu.AddItem( m_barEditItem_RenameViews );
            ++popupItemsCount;

            if ( BelteTro.Utility.IsReturnTypeViews( enumType, false ) )
            {
              // popupItemsCount tells the helper how many items the menu already holds.
              m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid( m_barManager, 
                popupMenu, popupItemsCount, view, "Paste" + columnText );
            }
          }
          else if ( e.HitInfo.Column.FieldName == m_ViewController.ReturnDataSource.AssetReturn.ConfidenceColumn.ColumnName )
          {
            m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid( m_barManager, 
             popupMenu, popupItemsCount, view, "Paste Confidence" );
          }
          else
          {
            m_GUIClientHelper.AddCopyToPopupMenuForGrid( m_barManager,
             popupMenu, popupItemsCount, view );
          }
        }
        // e.Point is in grid coordinates and is converted to screen coordinates for the popup.
        popupMenu.ShowPopup( view.GridControl.PointToScreen( e.Point ) );
      }
    }

    private void OnHideAllViewsItemClick( object sender, ItemClickEventArgs e )
    {
      m_ViewController.HideAllReturnViews();
    }

    private void OnShowAllViewsItemClick( object sender, ItemClickEventArgs e )
    {
      m_ViewController.ShowAllReturnViews();
    }

    /// <summary>
    /// The sender is the BarManager, so the clicked item is read from its PressedLink; its Tag
    /// holds the return type and its Checked state is passed on.
    /// </summary>
    private void OnShowViewsColumnCheckClick( object sender, ItemClickEventArgs e )
    {
      BarCheckItem itemInfo = ( sender as DevExpress.XtraBars.BarManager ).PressedLink.Item as BarCheckItem;

      TAssetReturnEstimates type = ( TAssetReturnEstimates )itemInfo.Tag;
      m_ViewController.SetReturnViewsVisibility( type, itemInfo.Checked );
    }

    /// <summary>
    /// Tag holds the pair set when the menu was built: element 0 is the source column type, element
    /// 1 the target views type.
    /// </summary>
    private void OnCopyToViewsButtonClick( object sender, ItemClickEventArgs e )
    {
      BarButtonItem barItem = ( sender as DevExpress.XtraBars.BarManager ).PressedLink.Item as BarButtonItem;

      TAssetReturnEstimates[] types = ( TAssetReturnEstimates[] ) barItem.Tag;

      m_ViewController.CopyReturnColumnToViews( types[ 0 ], types[ 1 ] );
    }

    /// <summary>
    /// Uses the pre-tax type stored in Tag when the menu was last opened.
    /// </summary>
    private void OnHideViewsColumnBarButtonItemClick( object sender, ItemClickEventArgs e )
    {
      m_ViewController.SetReturnViewsVisibility( ( TAssetReturnEstimates ) m_barButtonItem_HideViewsColumn.Tag, false );
    }

    /// <summary>
    /// Fires on each edit value change once the menu is built; the trimmed text becomes the custom
    /// label for the pre-tax type stored in Tag.
    /// </summary>
    private void OnRenameViewsBarEditItemEditValueChanged( object sender, EventArgs e )
    {
      m_ViewController.SetReturnViewsCustomLabels( ( TAssetReturnEstimates ) m_barEditItem_RenameViews.Tag, m_barEditItem_RenameViews.EditValue.ToString().Trim() );
    }

    /// <summary>
    /// The lookup's EditValue is sent as a string.
    /// </summary>
    private void OnBlendOneGridLookUpEditValueChanged( object sender, EventArgs e )
    {
      if ( ( sender as GridLookUpEdit ).Tag == null )
      {
        m_ViewController.SetBlendTypeOne( ( sender as GridLookUpEdit ).EditValue.ToString(), TGUIElementID.gui_COMBO_BlendTypeOne );
      }
    }

    private void OnBlendTwoGridLookUpEditValueChanged( object sender, EventArgs e )
    {
      if ( ( sender as GridLookUpEdit ).Tag == null )
      {
        m_ViewController.SetBlendTypeTwo( ( sender as GridLookUpEdit ).EditValue.ToString(), TGUIElementID.gui_COMBO_BlendTypeTwo );
      }
    }

    private void m_button_ShowBlackLittermanViews_Click( object sender, EventArgs e )
    {
      // The window is obtained through FormBlackLittermanViews.GetInstance for the controller's
      // session rather than built here.
      FormBlackLittermanViews form = FormBlackLittermanViews.GetInstance( m_ViewController.Session );
      form.Show();
    }

    private void m_comboBox_RollingFrequency_SelectedValueChanged( object sender, EventArgs e )
    {
      ComboBoxEdit comboBoxTarget = sender as ComboBoxEdit;
      if ( comboBoxTarget.Tag == null )
      {
        // The selected item is cast to TRollingFrequency, so the combo must hold only such values;
        // the change is reported under the rolling-interval ID.
        m_ViewController.SetRollingFrequency( ( BelteTroTypes.TRollingFrequency )comboBoxTarget.SelectedItem, BelteTroTypes.TGUIElementID.gui_COMBO_RollingInterval );
      }
    }
    
    #endregion
  }
}
