using System;
using DevExpress.XtraGrid.Views.Grid;
using EvdeNor;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using DevExpress.XtraCharts.Printing;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using EvdeNor.Datasets;
using BelteTroTypes;
using Nevron.Chart.WinForm.Export;
using Nevron.Chart.WinForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace ElbeDex
{
    /// <summary>
    ///  SUMMARY:
    /// ***This class contains functions to add buttons onto popup menu.***
    /// To add "Copy" button on Popup Menu for grids:
    ///     Call AddCopyToPopupMenuForGrid.
    /// To add "Paste" to menu, use this code:
    ///     AddCopyPasteToPopupMenuForGrid(manager, popupMenu1, 1, grid, "Paste Demand Type");
    /// To add "Copy" and "Save" to menu for charts:
    ///     AddCopySaveToPopupMenuForChart(barManager, popupMenu, 1, securityChartControl);
    /// To add "Delete portfolio" to list box's menu, just call:
    ///     AddDeletePortfolioToPopupMenuForListbox(manager, popupMenu1, 1, listBox);
    /// </summary>
    public class GUIClientHelper
    {
        /// <summary>
        /// One helper holds at most one grid, one chart of each kind and one list box. Each Add
        /// call replaces the stored control, so every handler acts on the control registered last.
        /// </summary>
        private ViewController m_viewController;
        private GridView m_gridView; //not null when a grid triggers the popup menu
        private ChartControl m_chartControl; // not null when an old Dev Chart triggers the popup menu
        private NChartControl m_nevronChartControl; // not null when a Nevron Chart triggers the popup menu
        /// <summary>
        /// Set by the delete-portfolio methods. The click handler reads its selection again when
        /// clicked.
        /// </summary>
        private ListBoxControl m_listBox;

        /// <summary>
        /// specify viewController as a param.
        /// </summary>
        /// <param name="viewController"></param>
        public GUIClientHelper(ViewController viewController)
        {
            m_viewController = viewController;
        }

#region copy function for grid
        /// <summary>
        /// Add "Copy Table" and "Copy Selected Rows" buttons onto popupmenu
        /// </summary>
        /// <param name="barManager"></param>
        /// <param name="menu"></param>
        /// <param name="groupStartIndex"></param>
        public void AddCopyToPopupMenuForGrid(BarManager barManager, PopupMenu menu, int groupStartIndex, 
                                              DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Replaces any grid registered earlier; the copy and paste handlers use whichever grid
            // was set last.
            m_gridView = gridView;

            BarButtonItem barButton = new BarButtonItem(barManager, "Copy Table");
            barButton.ItemClick += new ItemClickEventHandler(copyTable_ItemClick);

            BarButtonItem copyRowsButton = new BarButtonItem(barManager, "Copy Selected Rows");
            copyRowsButton.ItemShortcut = new BarShortcut(Keys.ControlKey, Keys.C);
            copyRowsButton.ItemClick += new ItemClickEventHandler(copyRows_ItemClick);

            menu.AddItem(barButton);
            // groupStartIndex counts links already on the menu plus "Copy Table". For example,
            // with one item already on the menu, 1 draws a separator above "Copy Table". A value
            // of 0 or less adds no separator.
            if (groupStartIndex > 0)
            {
                menu.ItemLinks[groupStartIndex].BeginGroup = true;
            }
            menu.AddItem(copyRowsButton);
        }

        /// <summary>
        /// Add "Copy" and "Paste" buttons onto popupmenu
        /// </summary>
        /// <param name="barManager"></param>
        /// <param name="menu"></param>
        /// <param name="groupStartIndex"></param>
        public void AddCopyPasteToPopupMenuForGrid(BarManager barManager, PopupMenu menu, int groupStartIndex, 
                                                   GridView gridView, string pasteLabel)
        {
            //Add copy
            AddCopyToPopupMenuForGrid(barManager, menu, groupStartIndex, gridView);
            //Add paste
            BarButtonItem barButton = new BarButtonItem(barManager, pasteLabel);
            // Paste is added after both copy buttons and gets no separator of its own.
            barButton.ItemShortcut = new BarShortcut(Keys.ControlKey, Keys.V);
            barButton.ItemClick += new ItemClickEventHandler(pasteData_ItemClick);
            menu.AddItem(barButton);
        }

        /// <summary>
        /// Paste the clipboard contents into the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pasteData_ItemClick(Object sender, ItemClickEventArgs e)
        {
            // Does nothing if no grid was ever registered with this helper.
            if (m_gridView != null)
            {
                m_viewController.PasteGridFromClipboard(m_gridView, false);
            }
        }

        /// <summary>
        /// Copy a table to the clipboard when its context menu is popped up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyTable_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (m_gridView != null)
            {
                m_viewController.CopyTable(m_gridView);
            }
        }

        /// <summary>
        /// Copy selected rows to the clipboard when the corresponding grid's context menu is popped up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyRows_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (m_gridView != null)
            {
                m_viewController.CopySelectedRows(m_gridView);
            }
        }
#endregion

#region copy function for chart
        /// <summary>
        /// Add a "Copy" and a "Save as..." buttons onto popupmenu
        /// </summary>
        /// <param name="barManager"></param>
        /// <param name="menu"></param>
        /// <param name="groupStartIndex"></param>
        public void AddCopySaveToPopupMenuForChart(BarManager barManager, PopupMenu menu, int groupStartIndex, ChartControl chart)
        {
            // Kept apart from the Nevron chart field, so one helper can serve one chart of each
            // kind.
            m_chartControl = chart;
            BarButtonItem copyChartButton = new BarButtonItem(barManager, "Copy");
            copyChartButton.ItemClick += new ItemClickEventHandler(copyChart_ItemClick);
            BarButtonItem saveChartButton = new BarButtonItem(barManager, "Save as...");
            saveChartButton.ItemClick += new ItemClickEventHandler(saveChart_ItemClick);

            menu.AddItem(copyChartButton);
            // Same grouping rule as for grids: the index counts existing links plus "Copy".
            if (groupStartIndex > 0)
            {
                menu.ItemLinks[groupStartIndex].BeginGroup = true;
            }
            menu.AddItem(saveChartButton);
        }

        /// <summary>
        /// Add a "Copy" and a "Save as..." buttons onto popupmenu for a Nevron chart
        /// </summary>
        /// <param name="barManager"></param>
        /// <param name="menu"></param>
        /// <param name="groupStartIndex"></param>
        public void AddCopySaveToPopupMenuForChart(BarManager barManager, PopupMenu menu, int groupStartIndex, NChartControl chart)
        {
            // The overload is chosen by the chart's compile-time type, and each kind has its own
            // handlers.
            m_nevronChartControl = chart;
            BarButtonItem copyChartButton = new BarButtonItem(barManager, "Copy");
            copyChartButton.ItemClick += new ItemClickEventHandler(copyNevronChart_ItemClick);
            BarButtonItem saveChartButton = new BarButtonItem(barManager, "Save as...");
            saveChartButton.ItemClick += new ItemClickEventHandler(saveNevronChart_ItemClick);

            menu.AddItem(copyChartButton);
            if (groupStartIndex > 0)
            {
                menu.ItemLinks[groupStartIndex].BeginGroup = true;
            }
            menu.AddItem(saveChartButton);
        }
        
        /// <summary>
        ///     Save Dev chart images
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveChart_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (m_chartControl != null)
            {
                SaveFileDialog saveFileWindow = new SaveFileDialog();
                saveFileWindow.Filter = "JPG|*.jpg|PNG|*.png|BMP|*.bmp|TIFF|*.tiff";
                DialogResult result = saveFileWindow.ShowDialog();
                // The format comes from how the chosen name ends. The match is case-sensitive, so
                // a name ending in none of the four lower-case endings writes no file.
                if (result == DialogResult.OK)
                {
                    //DevChart1
                    if (saveFileWindow.FileName.EndsWith("jpg"))
                    {
                        m_chartControl.ExportToImage(saveFileWindow.FileName, ImageFormat.Jpeg);
                    }
                    else if (saveFileWindow.FileName.EndsWith("png"))
                    {
                        m_chartControl.ExportToImage(saveFileWindow.FileName, ImageFormat.Png);
                    }
                    else if (saveFileWindow.FileName.EndsWith("bmp"))
                    {
                        m_chartControl.ExportToImage(saveFileWindow.FileName, ImageFormat.Bmp);
                    }
                    else if (saveFileWindow.FileName.EndsWith("tiff"))
                    {
                        m_chartControl.ExportToImage(saveFileWindow.FileName, ImageFormat.Tiff);
                    }                     
                } //if result == DialogResult.OK
            }
        }
        
        /// <summary>
        ///     Save Nevron chart images
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveNevronChart_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (m_nevronChartControl != null)
            {
                SaveFileDialog saveFileWindow = new SaveFileDialog();
                saveFileWindow.Filter = "JPG|*.jpg|PNG|*.png|BMP|*.bmp|TIFF|*.tiff";
                DialogResult result = saveFileWindow.ShowDialog();
                // Same ending rule as for the other chart kind, using the chart library's own
                // format classes instead of System.Drawing.Imaging.ImageFormat.
                if (result == DialogResult.OK)
                {    
                    //Nevron chart
                    if (saveFileWindow.FileName.EndsWith("jpg"))
                    {
                        m_nevronChartControl.ImageExporter.SaveToFile(saveFileWindow.FileName, new Nevron.GraphicsCore.NJpegImageFormat());
                    }
                    else
                    {
                        if (saveFileWindow.FileName.EndsWith("png"))
                        {
                            m_nevronChartControl.ImageExporter.SaveToFile(saveFileWindow.FileName, new Nevron.GraphicsCore.NPngImageFormat());
                        }
                        else
                        {
                            if (saveFileWindow.FileName.EndsWith("bmp"))
                            {
                                m_nevronChartControl.ImageExporter.SaveToFile(saveFileWindow.FileName, new Nevron.GraphicsCore.NBitmapImageFormat());
                            }
                            else
                            {
                                if (saveFileWindow.FileName.EndsWith("tiff"))
                                {
                                    m_nevronChartControl.ImageExporter.SaveToFile(saveFileWindow.FileName, new Nevron.GraphicsCore.NTiffImageFormat());
                                }
                            }
                        }
                    }

               } //if result == DialogResult.OK
            }
        }

        /// <summary>
        /// Copy dev chart images to the clipboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyChart_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (m_chartControl != null)
            {
                // The chart is rendered as PNG into memory and then read back as a Bitmap for the
                // clipboard.
                MemoryStream stream = new MemoryStream();
                m_chartControl.ExportToImage(stream, ImageFormat.Png);
                // Export leaves the position at the end of the stream; without rewinding, the
                // Bitmap would read no image data.
                stream.Seek(0, 0);
                // The image is placed on the clipboard before the stream is closed below.
                Clipboard.SetImage(new Bitmap(stream));
                stream.Close();
            }
        }

        /// <summary>
        /// Copy images if this is a nevron chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyNevronChart_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (m_nevronChartControl != null)
            {
                MemoryStream stream = new MemoryStream();
                // Same rewind-then-read sequence as for the other chart kind.
                m_nevronChartControl.ImageExporter.SaveToStream(stream, new Nevron.GraphicsCore.NPngImageFormat());
                stream.Seek(0, 0);
                Clipboard.SetImage(new Bitmap(stream));
                stream.Close();
            }
        }
#endregion
        /// <summary>
        /// Add a delete button to a list box
        /// </summary>
        /// <param name="barManager"></param>
        /// <param name="menu"></param>
        /// <param name="groupStartIndex"></param>
        /// <param name="listBox"></param>
        public void AddDeletePortfolioToPopupMenuForListbox(
            BarManager barManager, PopupMenu menu, int groupStartIndex, 
            ListBoxControl listBox)
        {
            // The list box must be bound to PortfoliosList rows with an item selected; the cast
            // below relies on it.
            m_listBox = listBox;
            //We need to flag this call as not being a remove from the callback for the element
            //This is because this call is being called from the GUI, and should not do any cleanup
            PortfoliosDataSet.PortfoliosListRow portfolioToRemove = ((PortfoliosDataSet.PortfoliosListRow)((System.Data.DataRowView)m_listBox.SelectedItem).Row);
            // The caption names the portfolio selected when the menu is built.
            BarButtonItem removePortfolioButton = new BarButtonItem(barManager, "Delete " + portfolioToRemove.PortfolioDisplayName);
            // A null Tag marks the plain delete; the click handler uses Tag to choose the
            // DeletePortfolio overload.
            removePortfolioButton.Tag = null;
            removePortfolioButton.ItemClick += new ItemClickEventHandler(removePortfolio_ListBox_ItemClick);
            menu.AddItem(removePortfolioButton);
            if (groupStartIndex > 0)
            {
                menu.ItemLinks[groupStartIndex].BeginGroup = true;
            }
        }

        /// <summary>
        /// Add a delete button to a list box
        /// </summary>
        /// <param name="barManager"></param>
        /// <param name="menu"></param>
        /// <param name="groupStartIndex"></param>
        /// <param name="listBox"></param>
        public void AddDeletePortfolioToPopupMenuForListboxWithCallback(
            BarManager barManager, PopupMenu menu, int groupStartIndex, 
            ListBoxControl listBox, TGUIElementID callback)
        {
            m_listBox = listBox;
            //We need to flag this call as not being a remove from the callback for the element
            //This is because this call is being called from the GUI, and should not do any cleanup
            PortfoliosDataSet.PortfoliosListRow portfolioToRemove = ((PortfoliosDataSet.PortfoliosListRow)((System.Data.DataRowView)m_listBox.SelectedItem).Row);
            BarButtonItem removePortfolioButton = new BarButtonItem(barManager, "Delete " + portfolioToRemove.PortfolioDisplayName);
            // The callback rides in Tag and is cast back to TGUIElementID on click.
            removePortfolioButton.Tag = callback;
            removePortfolioButton.ItemClick += new ItemClickEventHandler(removePortfolio_ListBox_ItemClick);
            menu.AddItem(removePortfolioButton);
            if (groupStartIndex > 0)
            {
                menu.ItemLinks[groupStartIndex].BeginGroup = true;
            }
        }

        /// <summary>
        /// Remove the selected portfolio of the list box control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
       
        private void removePortfolio_ListBox_ItemClick(Object sender, ItemClickEventArgs e)
        {
            // Does nothing if no list box has been registered.
            if (m_listBox != null)
            {
                // The row is read again here, so the portfolio deleted is the one selected at
                // click time, which may differ from the caption.
                PortfoliosDataSet.PortfoliosListRow portfolioToRemove = ((PortfoliosDataSet.PortfoliosListRow)((System.Data.DataRowView)m_listBox.SelectedItem).Row);

                //Check if this is an explicit call
                if(((e.Item as BarButtonItem).Tag) != null)
                {
                    // A non-null Tag is always the callback stored by the WithCallback method.
                    m_viewController.DeletePortfolio(portfolioToRemove.PortfolioID, (TGUIElementID)((e.Item as BarButtonItem).Tag));
                }
                else
                {
                    // No callback was stored, so the one-argument overload is used.
                    m_viewController.DeletePortfolio(portfolioToRemove.PortfolioID);              
                }
            }
        }
    }
}
