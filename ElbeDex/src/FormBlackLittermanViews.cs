/*
 * Shows one window for editing Black-Litterman views in a vertical grid that the view controller
 * fills and keeps up to date. GetInstance builds the form only when none is open. On every call it
 * then fits the height to the grid rows and brings the form forward. Closing the form tells the
 * controller the form is gone and clears the shared static, so the next call builds a new one.
 * Each right-click builds a context menu whose Add and Delete items forward to the controller, as
 * cell edits do.
 */
using System;
using System.Windows.Forms;
using WPA30Session;
using BelteTroTypes;
using SoldaNor;
using EvdeNor;
using DevExpress.XtraBars;


namespace ElbeDex
{
    public partial class FormBlackLittermanViews : Form, ISubForm
    {
        /// <summary>
        /// Holds the one live instance that all callers share; null means no form is open.
        /// </summary>
        private static FormBlackLittermanViews openForm = null;




        WFBlackLittermanViewController m_ViewController            = null;
        GUIClientHelper                m_GUIClientHelper           = null;

        public static FormBlackLittermanViews GetInstance( Session session )
        {
            if ( openForm == null )
            {
                // A session is used only here. If a form is already open, the session passed to
                // GetInstance is ignored and the existing form is returned.
                openForm = new FormBlackLittermanViews( session );
                openForm.FormClosed
                    += new FormClosedEventHandler( OnOpenFormClosed );
            }
            // Runs on every call, not only on creation, so a reused form is refitted to its
            // current rows.
            openForm.ResizeFormToRows( );
            openForm.BringToFront( );
            return openForm;
        }

        /// <summary>
        /// This handler is static because GetInstance, which is static, attaches it. Clearing
        /// openForm after OnFormExit lets the next GetInstance build a fresh form.
        /// </summary>
        static void OnOpenFormClosed( object sender, FormClosedEventArgs e )
        {
            ( ( FormBlackLittermanViews ) sender ).OnFormExit( );
            openForm = null;
        }

        private FormBlackLittermanViews( Session session )
        {
            // The components must exist first, because RegisterExternalObserverCallbacks hands the
            // grid to the controller.
            this.InitializeComponent( );
            m_ViewController = new WFBlackLittermanViewController( session );
            m_GUIClientHelper = new GUIClientHelper( m_ViewController );

            this.RegisterExternalObserverCallbacks( );


            // initialize form height
            this.Height = 400; 
            // Runs after registration, so the grid is already registered when RepopulateForm is
            // called.
            OnFormStart( );
        }





        /// <summary>
        /// Fits the window's height to the grid's visible rows, so the views show without a
        /// vertical scroll bar; the form's MinimumSize and MaximumSize bound the result.
        /// </summary>
        public void ResizeFormToRows( )
        {
            int rowsHeight = 0;
            // Hidden rows add nothing. For example, three visible rows of 20 px give 60; with a
            // grid client height of 400, the form shrinks by 340.
            foreach ( DevExpress.XtraVerticalGrid.Rows.BaseRow row in this.m_vGrid_BlackLittermanViews.Rows )
            {
                if ( row.Visible )
                    rowsHeight += row.Height;
            }
            // Everything outside the grid keeps its size; the grid gets the rows' height.
            this.Height += rowsHeight - this.m_vGrid_BlackLittermanViews.ClientSize.Height;
        }

        public void OnFormExit( )
        {
            // Deregister self with the view controller
            m_ViewController.OnFormExit( );
        }

        public void OnFormStart( )
        {
            // Populate window
            m_ViewController.RepopulateForm( );
        }


        private void RegisterExternalObserverCallbacks( )
        {
            // The same grid is registered twice under two element IDs: once as a component and
            // once as a scenario component.
            m_ViewController.RegisterComponent(
                TGUIElementID.eVGridCovarianceMatrix,
                this.m_vGrid_BlackLittermanViews );

            m_ViewController.RegisterScenarioComponent(
                TGUIElementID.eVGridBlackLittermanViewsMatrix,
                this.m_vGrid_BlackLittermanViews
            );
        }





        private void OnBlackLittermanViewsVerticalGridMouseDown( object sender, MouseEventArgs e )
        {
            if ( e.Button == System.Windows.Forms.MouseButtons.Right )
            {
                // A fresh menu and fresh items are built on the shared bar manager for each
                // right-click.
                PopupMenu popupMenu = new PopupMenu( this.m_barManager );

                var gridControl = sender as DevExpress.XtraVerticalGrid.VGridControl;
                var hitInfo = gridControl.CalcHitInfo( e.Location );




                // Add "Add View" button to context menu
                BarButtonItem buttonAddView = new BarButtonItem( this.m_barManager, "Add View" );
                buttonAddView.ItemClick += new ItemClickEventHandler( this.OnAddViewButtonClick );
                buttonAddView.ImageIndex = 0;
                popupMenu.AddItem( buttonAddView );



                // Add "Delete View" button to context menu
                if ( hitInfo.RecordIndex > -1 )
                {
                    BarButtonItem buttonDeleteView = new BarButtonItem( this.m_barManager, "Delete View" );
                    // The Tag carries the clicked record index to OnDeleteViewButtonClick, which
                    // casts it back to int.
                    buttonDeleteView.Tag = hitInfo.RecordIndex;
                    buttonDeleteView.ItemClick += new ItemClickEventHandler( this.OnDeleteViewButtonClick );
                    buttonDeleteView.ImageIndex = 1;
                    popupMenu.AddItem( buttonDeleteView );
                }

                popupMenu.ShowPopup( this.m_barManager, gridControl.PointToScreen( e.Location ) );
            }
        }



        private void OnDeleteViewButtonClick( object sender, ItemClickEventArgs e )
        {
            // The item is found through the pressed link of the sender, which is cast to
            // BarManager.
            var buttonItem = ( sender as BarManager ).PressedLink.Item as BarButtonItem;
            m_ViewController.DeleteBlackLittermanView( ( int ) buttonItem.Tag );
        }



        private void OnAddViewButtonClick( object sender, ItemClickEventArgs e )
        {
            m_ViewController.AddBlackLittermanView( );
        }

        private void OnDoneButtonClick( object sender, EventArgs e )
        {
            this.Close( );
        }




        private void OnBlackLittermanViewsVerticalGridCellValueChanged( object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e )
        {
            // Passes the record index, the row's field name and the new value, so the controller
            // can update that field of that view.
            m_ViewController.UpdateBlackLittermanView( e.RecordIndex, e.Row.Properties.FieldName, e.Value );
        }

    }
}
