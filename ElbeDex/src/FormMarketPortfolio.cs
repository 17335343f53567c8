/*
 * Shows one dialog for editing market-portfolio asset weights, driven by a view controller built
 * from the main form's session. The constructor registers the grid and element IDs with the
 * controller and then fills the form. OK either creates a portfolio or applies the weights and
 * clears a scenario flag, then closes. Every close, by OK, Cancel or the window, ends in the
 * controller's exit handler.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using EvdeNor;
using BelteTroTypes;

namespace ElbeDex
{
    public partial class FormMarketPortfolio : Form, ISubForm
    {
        /// <summary>
        /// Holds the one open instance. The FormClosed handler added in GetInstance resets it to
        /// null, so the next call builds a new form.
        /// </summary>
        private static FormMarketPortfolio openForm;
        private FormMain m_FormMain;
        private WFMarketPortfolioViewController m_ViewController;

        public static FormMarketPortfolio GetInstance(FormMain mainForm)
        {
            if (openForm == null)
            {
                openForm = new FormMarketPortfolio(mainForm);
                openForm.FormClosed += (sender4, e4) => { openForm = null; };
            }
            // Runs on every call, so a repeat request surfaces the existing dialog instead of
            // opening a second one.
            openForm.BringToFront();
            return openForm;
        }

        private FormMarketPortfolio(FormMain mainForm)
        {
            InitializeComponent();
            m_FormMain = mainForm;
            // The controller must exist before the registration and repopulation below, since both
            // call into it.
            m_ViewController = new WFMarketPortfolioViewController(mainForm.Session);
            RegisterExternalObserverCallbacks();
            OnFormStart();
        }

        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        public void OnFormStart()
        {
            m_ViewController.RepopulateForm();
        }

        private void RegisterExternalObserverCallbacks()
        {
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WFMarket_MarketPortfolioID, null);
            m_ViewController.RegisterComponent(TGUIElementID.WFMarket_SelectedAssets, m_grid_portfolioWeights);
            m_ViewController.RegisterComponent(TGUIElementID.WFMarket_MarketPortfolioAssetWeight, m_grid_portfolioWeights);
            m_ViewController.RegisterComponent(TGUIElementID.WFMarket_MarketPortfolioCreated, null);
        }

        #region Buttons Responders
        private void m_button_OkButton_Click(object sender, EventArgs e)
        {
            // The weight column's name is parsed as a variable ID; a non-numeric name makes
            // Convert.ToInt32 throw. If it equals Int32.MinValue, a portfolio named "Market" is
            // created; otherwise weights are set for that ID.
            int variableID = Convert.ToInt32( m_ViewController.PortfoliosDataSet.MarketPortfolio.WeightColumn.ColumnName );

            // Unregisters the selected-assets callback before the portfolio is changed.
            m_ViewController.DeregisterComponentByCallbackID( (int)TGUIElementID.WFMarket_SelectedAssets );

            if ( variableID == Int32.MinValue )
                m_ViewController.CreatePortfolio( TGUIElementID.WFMarket_MarketPortfolioCreated, "Market" );
            else
            {
                m_ViewController.SetMarketPortfolioWeights( variableID );
                m_ViewController.SetScenarioVariable( TScenarioParameterID.UseZenrifenMarketPortfolio, TGUIElementID.Form_MainForm, false );
            }

            Close();
        }

        private void m_button_CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Grid Event Responders
        private void m_grid_portfolioWeights_ProcessGridKey( object sender, KeyEventArgs e )
        {
            GridView view = ( sender as DevExpress.XtraGrid.GridControl ).MainView as GridView;
            m_ViewController.ProcessGridKey( view, e );
        }

        private void FormMarketPortfolio_FormClosed( object sender, FormClosedEventArgs e )
        {
            OnFormExit();
        }
        #endregion
    }
}
