/*
 * Shows Black-Litterman views in a vertical grid. Its rows are the fields Views, Confidence and
 * one per selected asset, and each view record fills the cells of those rows. The constructor
 * registers two callbacks. The selected-assets callback rebuilds the grid rows, adds a column to
 * the BlackLittermanViews table for each asset not yet in it, and binds the grid to
 * m_ReturnDataSet. The views callback refills that table's rows from the scenario's view
 * collection. The two callbacks share m_ReturnDataSet. Asset indicators from a view are copied
 * only into columns the assets callback has already added, so RepopulateForm creates the dataset
 * and asks for the assets before the views.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WPA30Messaging;
using BelteTro;
using BelteTroTypes;
using WPA30Session;
using EvdeNor.Datasets;
namespace EvdeNor
{
    public class WFBlackLittermanViewController : BlackLittermanViewController
    {
        #region Constructors / destructor
        //=======================
        // Constructors
        //=======================

        public WFBlackLittermanViewController( Session session )
            : base( session )
        {
            #region common observer dictionary
            // The selected-assets Get reply for the covariance grid element is routed to
            // GetSelectedAssetsForGridCallback, which builds the rows and asset columns.
            PopulateCommonObserverDictionary( TGUIElementID.eVGridCovarianceMatrix, TMessageSubject.Asset, TMessageAction.Get, TExternalObserverObject.SelectedAssets, new AssetsCallbackDelegate( GetSelectedAssetsForGridCallback ), new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ), true );
            #endregion common observer dictionary
            // The views scenario variable is routed to
            // GetBlackLittermanViewsCollectionForGridCallback, which fills the table rows.
            PopulateCommonScenarioDictionary( TGUIElementID.eVGridBlackLittermanViewsMatrix, TScenarioParameterID.BlackLittermanViews, new ScenarioCallbackDelegate( GetBlackLittermanViewsCollectionForGridCallback ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
        }

        ~WFBlackLittermanViewController()
        {
        }
        #endregion Constructors

        #region Methods
        public void RepopulateForm()
        {
            // Both callbacks use m_ReturnDataSet without a null check, so it must exist before
            // either action is started.
            InitializeReturnDataSet();
            // Assets are requested before views because the views callback only fills asset
            // columns that already exist.
            InitiateGUIElementAction( TGUIElementID.eVGridCovarianceMatrix );
            InitiateScenarioVariableGUIElementAction( TGUIElementID.eVGridBlackLittermanViewsMatrix );
        }

        private void InitializeReturnDataSet()
        {
            // The dataset is created once and kept, so asset columns added by earlier selections
            // remain in the table across repopulations.
            if( m_ReturnDataSet == null )
            {
                m_ReturnDataSet = new ReturnDataSet();
            }
        }

        private void GetSelectedAssetsForGridCallback( object control, IAssetsMessage m )
        {
            // On an unsuccessful message the grid and table are left as they were.
            if( m.Successful )
            {
                #region populate rows in asset section
                DevExpress.XtraVerticalGrid.VGridControl control2 = (DevExpress.XtraVerticalGrid.VGridControl)control;
                // Grid rows are rebuilt from scratch, but table columns are never removed, so an
                // asset dropped from the selection keeps its column without a row.
                control2.Rows.Clear();
                ReturnDataSet.BlackLittermanViewsDataTable table = m_ReturnDataSet.BlackLittermanViews;

                // One percent-formatted text editor is shared by the Views and Confidence rows.
                DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit = (DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)EvdeNor.WFFormattingHelper.GetRepositoryItemForGridCell( Session.Preferences, TDisplayMode.Percent, null );

                DevExpress.XtraVerticalGrid.Rows.CategoryRow rootCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow( "Views and Confidence" );
                control2.Rows.Add( rootCategory );

                int height = 20;

                // The row's field name is the table column name, which is how the vertical grid
                // binds this row to that column.
                DevExpress.XtraVerticalGrid.Rows.EditorRow rowView = new DevExpress.XtraVerticalGrid.Rows.EditorRow( table.ViewsColumn.ColumnName );
                rowView.Properties.RowEdit = textEdit;
                rowView.Properties.Caption = table.ViewsColumn.ColumnName;
                rowView.Height = height;

                DevExpress.XtraVerticalGrid.Rows.EditorRow rowConfidence = new DevExpress.XtraVerticalGrid.Rows.EditorRow( table.ConfidenceColumn.ColumnName );
                rowConfidence.Properties.RowEdit = textEdit;
                rowConfidence.Properties.Caption = table.ConfidenceColumn.ColumnName;
                rowConfidence.Height = height;

                rootCategory.ChildRows.Add( rowView );
                rootCategory.ChildRows.Add( rowConfidence );

                // One combo editor listing every ViewIndicator value is shared by all asset rows,
                // and HideTextEditor limits input to picking from the list.
                DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboIndicators = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                comboIndicators.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                comboIndicators.Items.AddRange( Enum.GetValues( typeof( BlackLittermanView.ViewIndicator ) ) );

                DevExpress.XtraVerticalGrid.Rows.CategoryRow assetCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow( "Assets" );
                control2.Rows.Add( assetCategory );
                // AssetDisplayNames is indexed in parallel with AssetNames, so it must have at
                // least as many entries.
                for( int i = 0; i < m.AssetNames.Count; i++ )
                {
                    DevExpress.XtraVerticalGrid.Rows.EditorRow rowAsset = new DevExpress.XtraVerticalGrid.Rows.EditorRow( m.AssetNames[i] );
                    rowAsset.Properties.RowEdit = comboIndicators;
                    rowAsset.Properties.Caption = m.AssetDisplayNames[i];
                    rowAsset.Height = height;

                    assetCategory.ChildRows.Add( rowAsset );

                    // The Contains check keeps a repeated callback from adding a duplicate column,
                    // which DataColumnCollection would reject.
                    if( !table.Columns.Contains( m.AssetNames[i] ) )
                    {
                        // The object column holds the enum value itself. Its default, the
                        // indicator whose underlying value is 0, applies only to rows created
                        // after the column exists.
                        DataColumn col = table.Columns.Add( m.AssetNames[i], typeof( object ) );
                        col.Caption = m.AssetDisplayNames[i];
                        col.DefaultValue = (BlackLittermanView.ViewIndicator)0;
                    }
                }

                control2.BeginUpdate();
                control2.DataSource = m_ReturnDataSet;
                // For a DataTable with no display expression, ToString returns the table name,
                // which the grid needs as its data member.
                control2.DataMember = table.ToString();
                control2.EndUpdate();

                #endregion populate rows in asset section
            }
        }

        private void GetBlackLittermanViewsCollectionForGridCallback( object control, IScenarioVariableMessage m )
        {
            if( m.Successful )
            {
                #region populate blacklitterman data
                ReturnDataSet.BlackLittermanViewsDataTable table = m_ReturnDataSet.BlackLittermanViews;
                // Clear removes only rows, so asset columns added by the assets callback survive
                // the reload.
                table.Clear();
                BlackLittermanViewCollection collection = (BlackLittermanViewCollection) m.GetData(TMessageData.Data);
                // One table row is built for each view in the collection, keyed by its LongKey.
                foreach( System.Collections.Generic.KeyValuePair<LongKey, BlackLittermanView> pair in collection.Dictionary )
                {
                    ReturnDataSet.BlackLittermanViewsRow row = table.NewBlackLittermanViewsRow();
                    row.Views = pair.Value.View.Value.Value;
                    row.Confidence = pair.Value.Confidence.Value.Value;
                    row.ID = pair.Key.m_Value;
                    foreach( System.Collections.Generic.KeyValuePair<StringKey, EnumData> kvPair in pair.Value.Collection.Dictionary )
                    {
                        // An indicator for an asset with no column is skipped, so a view naming an
                        // unselected asset loses that entry.
                        if( table.Columns.Contains( (string)kvPair.Key ) )
                        {
                            // The stored value is cast back to ViewIndicator so the cell matches
                            // the items in the asset rows' combo editor.
                            row[(string)kvPair.Key] = (BlackLittermanView.ViewIndicator)kvPair.Value.Value.Value;
                        }
                    }
                    table.AddBlackLittermanViewsRow( row );
                }
                #endregion populate blacklitterman data
            }
        }
        #endregion Methods
    }
}
