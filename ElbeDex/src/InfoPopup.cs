/*
 * Shows an ErrorHandlerDataSet's messages in a read-only grid inside a single shared tool window.
 * GetInstance builds the window on first use, forgets it once it is closed and restores the last
 * saved position. ShowForm then binds the grid to the Messages table and shows the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ElbeDex.GUIUtilities;

namespace ElbeDex
{
    public partial class InfoPopup : Form
    {
        private ErrorHandlerDataSet m_NewErrorHandlerDataSet;
        private static InfoPopup m_Instance = null;
        /// <summary>
        /// Point.Empty means no position has been saved yet, so a window moved exactly to (0,0) is
        /// not put back there.
        /// </summary>
        private static System.Drawing.Point m_FormLocation = System.Drawing.Point.Empty;

        public static InfoPopup GetInstance(ErrorHandlerDataSet dataSet )
        {
            // An existing form is reused as it is; the dataSet argument only counts when a new
            // form is built.
            if( m_Instance == null )
            {
                m_Instance = new InfoPopup( dataSet );
                m_Instance.FormClosed += new FormClosedEventHandler(delegate(object sender, FormClosedEventArgs e)
                {
                    m_Instance = null;
                });
            }
            if( m_FormLocation != System.Drawing.Point.Empty )
            {
                m_Instance.StartPosition = FormStartPosition.Manual;
                m_Instance.Location = m_FormLocation;
            }


            m_Instance.BringToFront();
            return m_Instance;
        }

        private InfoPopup(ErrorHandlerDataSet dataSet)
        {
            InitializeComponent();
            m_NewErrorHandlerDataSet = dataSet;
        }

        public void ShowForm()
        {
            m_grid.BeginUpdate();
            m_grid.DataSource = m_NewErrorHandlerDataSet;
            m_grid.DataMember = m_NewErrorHandlerDataSet.Messages.ToString();
            // Each row shows its Description text in the preview area below it, which the designer
            // turns on with ShowPreview.
            m_gridView.PreviewFieldName = m_NewErrorHandlerDataSet.Messages.DescriptionColumn.ColumnName;
            m_grid.EndUpdate();
            m_grid.RefreshDataSource();
            Show();
            BringToFront();
        }

        private void InfoPopupLocationChanged(object sender, EventArgs e)
        {
            System.Drawing.Point pos = this.Location;
            // Every move stores the position in the static field, so later GetInstance calls
            // reopen the popup where it was last left.
            m_FormLocation = new System.Drawing.Point(pos.X, this.Location.Y);
        }

        private void GridViewCalcPreviewText(object sender, CalcPreviewTextEventArgs e)
        {
        }
    }
}
