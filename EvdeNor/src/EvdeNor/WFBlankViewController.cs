/*
 * Lists the selected assets in a grid. SelectedAssetsCallback empties the dataset, adds one
 * TimeSeries row per asset in message order, marks each row selected, then rebinds and refreshes
 * the grid control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using WPA30Messaging;
using BelteTroTypes;
using WPA30Session;
using EvdeNor.Datasets;
namespace EvdeNor
{
    public class WFBlankViewController : BlankViewController
    {
        #region Constructors / destructor
        //=======================
        // Constructors
        //=======================
        public WFBlankViewController( Session session )
            : base( session )
        {
        }

        ~WFBlankViewController()
        {
        }
        #endregion Constructors

        #region Methods
        public void SelectedAssetsCallback( object control, IAssetsMessage m )
        {
            // The dataset is created on the first call and reused on later calls.
            if( m_DataSet == null)
            {
                m_DataSet = new TimeSeriesDataSet();
            }
            // Clearing first keeps rows from earlier selections from piling up.
            m_DataSet.Clear();
            for (int i = 0; i < m.AssetNames.Count; i++ )
            {
                // AssetNames and AssetDisplayNames are read in parallel by index.
                TimeSeriesDataSet.TimeSeriesRow row = (TimeSeriesDataSet.TimeSeriesRow)m_DataSet.Tables["TimeSeries"].NewRow();
                row.SeriesName = m.AssetNames[i];
                row.DisplayName = m.AssetDisplayNames[i];
                row.Selected = true;
                // Order is the asset's position in the message, so the third asset gets 2.
                row.Order = (decimal)i;
                m_DataSet.Tables["TimeSeries"].Rows.Add( row );
            }
            ((DevExpress.XtraGrid.GridControl) control).BeginUpdate();
            ((DevExpress.XtraGrid.GridControl) control).DataSource = m_DataSet;
            ((DevExpress.XtraGrid.GridControl)control).DataMember = "TimeSeries";
            ((DevExpress.XtraGrid.GridControl) control).EndUpdate();
            ((DevExpress.XtraGrid.GridControl) control).RefreshDataSource();
        }
        #endregion Methods
    }
}
