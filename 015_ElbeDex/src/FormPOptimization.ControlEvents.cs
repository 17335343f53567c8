/*
 * Event handlers for the portfolio-optimization control that turn user actions into calls on
 * m_ViewController. The range sliders convert their integer endpoints to doubles and send a
 * minimum and a maximum for risk, return and both tracking-error limits. Chart hot-tracking keeps
 * the point under the mouse in m_HotTrackedPoint, which OnBeforePopup reads to choose the chart's
 * context-menu items. A portfolio ID travels from m_barButton_SaveOptimalPortfolio.Tag to
 * m_popup_SaveOptimalPortfolio.Tag, and the popup's click and Enter handlers then duplicate that
 * portfolio under the typed name. Grid and list-box context menus are built fresh on each
 * right-click through m_GUIClientHelper.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.IO;

using WPA30Session;
using BelteTroTypes;
using EvdeNor;
using EvdeNor.Datasets;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DA = DevExpress.Data.Access;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Printing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;


using log4net;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Popup;
using Nevron.GraphicsCore;

namespace ElbeDex
{
  public partial class FormPOptimization : DevExpress.XtraEditors.XtraUserControl, ISubForm
  {
		#region form

		/// <summary>
		/// Sends both ends of the risk slider to the controller, each converted from the control's
		/// integer scale to a double. Nothing is sent while the control's Tag is non-null, so
		/// setting Tag turns off forwarding.
		/// </summary>
		private void m_rangeTrackBar_MVRisk_OnEditValueChanged(object sender, EventArgs e)
		{
			if (sender is RangeTrackBarControl)
			{
        RangeTrackBarControl rangeTrackBarControl = sender as RangeTrackBarControl;
				if (rangeTrackBarControl.Tag == null)
				{
          // Minimum is set before maximum, and both are sent even when only one thumb moved.
          m_ViewController.SetMinimumRisk(
						TGUIElementID.MPortfolioOptimization_MinimumRiskRange
						, m_ViewController.ConvertRiskRangeIntToDouble(rangeTrackBarControl.Value.Minimum)
						);

          m_ViewController.SetMaximumRisk(
						TGUIElementID.MPortfolioOptimization_MaximumRiskRange
						, m_ViewController.ConvertRiskRangeIntToDouble(rangeTrackBarControl.Value.Maximum)
						);
				}
			}
		}

		/// <summary>
		/// Same pattern as the risk slider, applied to the first tracking-error range with its own
		/// integer-to-double conversion.
		/// </summary>
		private void m_rangeTrackBarTrackingError_OnEditValueChanged(object sender, EventArgs e)
		{
			if (sender is RangeTrackBarControl)
			{
				RangeTrackBarControl rangeTrackBarControl = sender as RangeTrackBarControl;
				if (rangeTrackBarControl.Tag == null)
				{
					m_ViewController.SetMinimumTrackingError(
						TGUIElementID.MPortfolioOptimization_MinimumTrackingErrorRange
						, m_ViewController.ConvertTrackingErrorRangeIntToDouble(rangeTrackBarControl.Value.Minimum)
						);

					m_ViewController.SetMaximumTrackingError(
						TGUIElementID.MPortfolioOptimization_MaximumTrackingErrorRange
						, m_ViewController.ConvertTrackingErrorRangeIntToDouble(rangeTrackBarControl.Value.Maximum)
						);
				}
			}
		}

		/// <summary>
		/// Same pattern for the return range; a non-null Tag again blocks the controller calls.
		/// </summary>
		private void m_rangeTrackBar_MVReturn_OnEditValueChanged(object sender, EventArgs e)
		{
			if (sender is RangeTrackBarControl)
			{
        RangeTrackBarControl rangeTrackBarControl = sender as RangeTrackBarControl;
				if (rangeTrackBarControl.Tag == null)
				{
          m_ViewController.SetMinimumReturn(
            TGUIElementID.MPortfolioOptimization_MinimumReturnRange
            , m_ViewController.ConvertReturnRangeIntToDouble(rangeTrackBarControl.Value.Minimum)
            );

          m_ViewController.SetMaximumReturn(
              TGUIElementID.MPortfolioOptimization_MaximumReturnRange
              , m_ViewController.ConvertReturnRangeIntToDouble(rangeTrackBarControl.Value.Maximum)
            );
				}
			}
		}
    /// <summary>
    /// Same pattern for the second tracking-error range, using its own conversion and element IDs.
    /// </summary>
    private void m_rangeTrackBar_TrackingErrorTwo_EditValueChanged(object sender, EventArgs e)
    {
      if (sender is RangeTrackBarControl)
      {
        RangeTrackBarControl rangeTrackBarControl = sender as RangeTrackBarControl;
        if (rangeTrackBarControl.Tag == null)
        {
          m_ViewController.SetMinimumTrackingError2(
            TGUIElementID.MPortfolioOptimization_MinimumTrackingError2Range
            , m_ViewController.ConvertTrackingErrorTwoRangeIntToDouble(rangeTrackBarControl.Value.Minimum)
            );

          m_ViewController.SetMaximumTrackingError2(
              TGUIElementID.MPortfolioOptimization_MaximumTrackingError2Range
              , m_ViewController.ConvertTrackingErrorTwoRangeIntToDouble(rangeTrackBarControl.Value.Maximum)
            );
        }
      }
    }
    /// <summary>
    /// Renders the efficient-frontier chart as PNG into memory, then decodes it into a Bitmap that
    /// is placed on the clipboard.
    /// </summary>
    private void m_barButton_Copy_ItemClick(object sender, ItemClickEventArgs e)
    {
      MemoryStream theMemoryStream = new MemoryStream();
      try
      {
        m_chart_EfficientFrontier.ExportToImage(theMemoryStream, System.Drawing.Imaging.ImageFormat.Png);
        // After the export the stream position is at its end, so the Bitmap constructor would find
        // no data without this rewind.
        theMemoryStream.Seek(0, SeekOrigin.Begin);
        Bitmap theImage = new Bitmap(theMemoryStream);
        System.Windows.Forms.Clipboard.SetImage(theImage);
      }
      finally
      {
          // Runs even if the export or the clipboard call throws, so the memory stream is always
          // closed.
          theMemoryStream.Close();
      }
    }
    /// <summary>
    /// Hands the key event to the controller together with the grid's main view. If that view is
    /// not a GridView, the cast yields null.
    /// </summary>
    private void m_grid_WeightsConstraints_ProcessGridKey(object sender, KeyEventArgs e)
    {
      m_ViewController.ProcessGridKey((sender as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView, e);
    }
    /// <summary>
    /// Turns off the grid's built-in menu and shows a dynamic menu with a copy item at the click
    /// point. e.Point is in grid coordinates, so it is converted to screen coordinates.
    /// </summary>
    private void m_gridView_PortfolioAttributes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      e.Allow = false;
      DevExpress.XtraGrid.Views.Grid.GridView theGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
      DevExpress.XtraBars.PopupMenu theDynamicPopupMenu = new DevExpress.XtraBars.PopupMenu(m_BarManager);
      m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_BarManager, theDynamicPopupMenu, 0, theGridView);
      theDynamicPopupMenu.ShowPopup(theGridView.GridControl.PointToScreen(e.Point));
    }
    /// <summary>
    /// Because e.Allow is cleared first, right-clicking outside any column shows no menu at all.
    /// </summary>
    private void m_gridView_WeightsConstraints_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      e.Allow = false;
      if (e.HitInfo.Column != null)
      {
      DevExpress.XtraGrid.Views.Grid.GridView theGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
      DevExpress.XtraBars.PopupMenu theDynamicPopupMenu = new DevExpress.XtraBars.PopupMenu(m_BarManager);
      // Focuses the clicked column so copy or paste acts on it. A click in the column header also
      // moves focus to row handle 0.
      theGridView.FocusedColumn = e.HitInfo.Column;
      if (e.HitInfo.InColumnPanel)
      {
          theGridView.FocusedRowHandle = 0;
        }
      // Columns that have an editor get both copy and paste; all other columns get copy only.
      if (e.HitInfo.Column.ColumnEdit != null)
      {
            m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_BarManager, theDynamicPopupMenu, 0, theGridView, "Paste Data");
        }
      else
          m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_BarManager, theDynamicPopupMenu, 0, theGridView);
      theDynamicPopupMenu.ShowPopup(theGridView.GridControl.PointToScreen(e.Point));
  }
    }
    /// <summary>
    /// On a right-click, selects the item under the cursor so the menu acts on that item. If no
    /// item is there, SelectedItem is null and no menu opens.
    /// </summary>
    private void m_listBox_Portfolios_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button.Equals(MouseButtons.Right))
      {
        DevExpress.XtraEditors.ListBoxControl theListBoxControl = sender as DevExpress.XtraEditors.ListBoxControl;
        theListBoxControl.SelectedIndex = theListBoxControl.IndexFromPoint(e.Location);
        if (theListBoxControl.SelectedItem == null)
          return;
        PortfoliosDataSet.PortfoliosListRow aRow
            = (PortfoliosDataSet.PortfoliosListRow)((DataRowView)theListBoxControl.SelectedItem).Row;
        DevExpress.XtraBars.PopupMenu theDynamicPopupMenu = new DevExpress.XtraBars.PopupMenu(m_BarManager);

        // Ordinary portfolios get a delete item. Efficient-frontier portfolios get the shared save
        // button instead, with its caption and Tag (the portfolio ID) set for the click handler.
        if (aRow.EfficientFrontier == false)
        m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListboxWithCallback(m_BarManager,
				  theDynamicPopupMenu, 0, theListBoxControl, TGUIElementID.MPortfolioOptimization_Portfolios);
        else
        {
          m_barButton_SaveOptimalPortfolio.Caption = "Save " + aRow.PortfolioDisplayName;
          m_barButton_SaveOptimalPortfolio.Tag = aRow.PortfolioID;
          m_barButton_SaveOptimalPortfolio.Visibility = BarItemVisibility.Always;
          theDynamicPopupMenu.AddItem(m_barButton_SaveOptimalPortfolio);
        }

        theDynamicPopupMenu.ShowPopup(theListBoxControl.PointToScreen(e.Location));
      }
    }
    /// <summary>
    /// Asks the controller to show hover information only when the hovered point changes, not on
    /// every mouse move. Leaving all points hides the information and clears m_HotTrackedPoint,
    /// which OnBeforePopup checks.
    /// </summary>
    private void m_chart_EfficientFrontier_ObjectHotTracked(object sender, HotTrackEventArgs e)
    {
      SeriesPoint anObject = e.AdditionalObject as SeriesPoint;
      if (anObject != null)
      {
          if (!object.ReferenceEquals(anObject, m_HotTrackedPoint))
          {
              m_HotTrackedPoint = anObject;
              m_ViewController.ShowOptimalPortfolioHotTrackInformation(m_chart_EfficientFrontier, anObject, "hotTrackPortfolio", true, true);
        }
      }
      else
      {
        m_ViewController.HideOptimalPortfolioHotTrackInformation(m_chart_EfficientFrontier, "hotTrackPortfolio");
          m_HotTrackedPoint = null;
      }
    }
    /// <summary>
    /// Selecting a point whose Tag is a DataRowView over an EfficientFrontierRow makes that
    /// portfolio the selected one. Points without such a row are ignored, and selecting anything
    /// that is not a point is cancelled.
    /// </summary>
    private void m_chart_EfficientFrontier_ObjectSelected(object sender, HotTrackEventArgs e)
    {
      SeriesPoint anObject = e.AdditionalObject as SeriesPoint;
      if (anObject != null)
      {
        DataRowView aRow = anObject.Tag as DataRowView;
      if (aRow == null)
        return;
        POptimizationDataSet.EfficientFrontierRow anEfficientFrontierRow = aRow.Row as POptimizationDataSet.EfficientFrontierRow;
        if (anEfficientFrontierRow == null)
            return;
        m_ViewController.SetSelectedPortfolioID(TGUIElementID.MPortfolioOptimization_EfficientFrontier, anEfficientFrontierRow.PortfolioID);
      }
      else
      {
        e.Cancel = true;
      }
    }

    private void m_barButton_SaveOptimalPortfolio_OnItemClick(object sender, ItemClickEventArgs e)
    {
      Point thePopupLocation = Cursor.Position;

      Point mainFormLocation = m_MainForm.DesktopLocation;
      Size mainFormSize = m_MainForm.Size;

      // The cast requires that Tag was set to an int by the list-box menu or OnBeforePopup before
      // this click.
      int portfolioID = (int)m_barButton_SaveOptimalPortfolio.Tag;
      string selectedPortfolioDisplayName = m_ViewController.GetPortfolioDisplayName(portfolioID);

      // Copies the ID to the popup's Tag, which both save handlers read, and fills in the current
      // display name as the default new name.
      m_popup_SaveOptimalPortfolio.Tag = portfolioID;
      m_button_SaveOptimalPortfolioAs.Text = selectedPortfolioDisplayName;

      m_popup_SaveOptimalPortfolio.ShowPopup(thePopupLocation);
    }

    /// <summary>
    /// Centres the popup on the main form. Example: form at (100,50) sized 800x600 with a 200x100
    /// popup gives x = 100+400-100 = 400 and y = 50+300-50 = 300.
    /// </summary>
    private Point UpdatePopupLocation()
    {
      int thePopupHeight = m_popup_SaveOptimalPortfolio.Size.Height;
      int thePopupWidth = m_popup_SaveOptimalPortfolio.Size.Width;

      int theMainFormXLocation = m_MainForm.DesktopLocation.X;
      int theMainFormYLocation = m_MainForm.DesktopLocation.Y;

      int theMainFormHeight = m_MainForm.Size.Height;
      int theMainFormWidth = m_MainForm.Size.Width;

      int thePopupXLocation, thePopupYLocation;

      thePopupXLocation = theMainFormXLocation + theMainFormWidth/2 - thePopupWidth/2;
      thePopupYLocation = theMainFormYLocation + theMainFormHeight/2 - thePopupHeight/2;

      Point thePopupLocation = new Point(thePopupXLocation, thePopupYLocation);

      return thePopupLocation;
    }

    /// <summary>
    /// Duplicates the portfolio whose ID is in the popup's Tag, naming the copy with the text in
    /// the box, then closes the popup.
    /// </summary>
    private void OnSaveOptimalPortfolioAsButtonEditClick(object sender, ButtonPressedEventArgs e)
    {
      m_ViewController.DuplicatePortfolio(TGUIElementID.MPortfolioOptimization_SaveOptimalPortfolioAs, (int)m_popup_SaveOptimalPortfolio.Tag, m_button_SaveOptimalPortfolioAs.Text);
      m_popup_SaveOptimalPortfolio.HidePopup();
    }

    /// <summary>
    /// Enter saves and closes like the button; Escape closes without saving.
    /// </summary>
    private void OnSaveOptimalPortfolioAsKeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)Keys.Enter)
      {
        m_ViewController.DuplicatePortfolio((int)m_popup_SaveOptimalPortfolio.Tag, m_button_SaveOptimalPortfolioAs.Text);
        m_popup_SaveOptimalPortfolio.HidePopup();
      }
      if (e.KeyChar == (char)Keys.Escape)
      {
        m_popup_SaveOptimalPortfolio.HidePopup();
      }
    }

    /// <summary>
    /// Clears the chart menu and rebuilds it each time it opens. A hovered efficient point gives a
    /// save item; a hovered inefficient point hides the save button and leaves the menu empty. With
    /// no hovered point, copy and save items for the chart are added instead.
    /// </summary>
    private void OnBeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
      m_PopupMenu.ItemLinks.Clear();

      if (m_HotTrackedPoint != null)
      {
        // Reads the flag and the ID by column name from the hovered point's row. This requires Tag
        // to be a DataRowView whose values are non-null bool and int.
        bool isEfficient = (bool)((DataRowView)m_HotTrackedPoint.Tag)
          [m_ViewController.PortfolioOptimizationDataSet.EfficientFrontier.isEfficientColumn.ColumnName];
        int thePortfolioID = (int)((DataRowView)m_HotTrackedPoint.Tag)
          [m_ViewController.PortfolioOptimizationDataSet.EfficientFrontier.PortfolioIDColumn.ColumnName];

        if (isEfficient)
        {
          string selectedPortfolioDisplayName = m_ViewController.GetPortfolioDisplayName(thePortfolioID);

          m_barButton_SaveOptimalPortfolio.Caption = "Save " + selectedPortfolioDisplayName;
          m_barButton_SaveOptimalPortfolio.Tag = thePortfolioID;

          m_PopupMenu.AddItem(m_barButton_SaveOptimalPortfolio);
          m_barButton_SaveOptimalPortfolio.Visibility = BarItemVisibility.Always;
        }
        else
        {
          //Unselectable
          m_barButton_SaveOptimalPortfolio.Visibility = BarItemVisibility.Never;
        }
      }
      else
      {
        var theChartControl = m_chart_EfficientFrontier;
        m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_BarManager, m_PopupMenu, 0, theChartControl);
      }
    }
	#endregion

	private void m_ToolTipController_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
	{
	}

	/// <summary>
	/// Disposes the designer components only on an explicit dispose, then lets the base class
	/// release its own resources.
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
