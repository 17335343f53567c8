/*
 * Shows a single dialog for editing market portfolio weights, backed by a view controller built
 * from the main form's session. Construction registers GUI element IDs with the controller and
 * then repopulates the form. OK reads a portfolio ID from the weight column's name, then either
 * creates a portfolio or applies the weights and sets a scenario variable. Every way of closing
 * ends in OnFormExit on the controller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvdeNor;
using BelteTroTypes;

namespace ElbeDex
{
    public partial class FormMarketPortfolio : Form, ISubForm
    {
        /// <summary>
        /// Holds the one open instance; it is reset to null when that form closes, so the next
        /// GetInstance call builds a new one.
        /// </summary>
        static FormMarketPortfolio openForm;

        private FormMain m_FormMain;
        private EvdeNor.WFMarketPortfolioViewController m_ViewController;

        public static FormMarketPortfolio GetInstance(FormMain mainForm)
        {
            if (openForm == null)
            {
                openForm = new FormMarketPortfolio(mainForm);
                // Attached after the designer's FormClosed handler, so OnFormExit runs before the
                // instance is cleared.
                openForm.FormClosed += (s, e) => openForm = null;
            }
            openForm.BringToFront();
            return openForm;
        }
        private FormMarketPortfolio(FormMain mainForm)
        {
            // Must run first, because the registration below passes the grid that is created here.
            InitializeComponent();
            m_FormMain = mainForm;
            m_ViewController = new EvdeNor.WFMarketPortfolioViewController(mainForm.Session);
            RegisterExternalObserverCallbacks();
            OnFormStart();
        }

        #region ISubForm Members
        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        public void OnFormStart()
        {
            m_ViewController.RepopulateForm();
        }
        #endregion

        private void RegisterExternalObserverCallbacks()
        {
            //go with third party from simulation/estimation menu
            m_ViewController.RegisterScenarioComponent( TGUIElementID.kFormMarketPortfolioOptionCheckEdit, null );

            m_ViewController.RegisterComponent( TGUIElementID.kFormMarketPortfolioGrid, m_grid_portfolioWeights);
            m_ViewController.RegisterComponent(TGUIElementID.kFormMarketPortfolioOkButton, m_grid_portfolioWeights );
            m_ViewController.RegisterComponent( TGUIElementID.kFormMarketPortfolioCancelButton, null );
        }


        private void m_button_OkButton_Click(object sender, EventArgs e)
        {
            //need to get the name of the weights column, it is the portfolioID and convert it to int
            int portfolioID = System.Convert.ToInt32( m_ViewController.PortfoliosDataSet.MarketPortfolio.WeightColumn.ColumnName );
            //need to deregister from OKButtonClickCallback before setting MP options and weights through ViewController, otherwise we are in an endless loop
            m_ViewController.DeregisterComponentByCallbackID((uint)TGUIElementID.kFormMarketPortfolioOkButton);
            // A column name equal to Int32.MinValue takes the creation path: a portfolio named
            // Market is made, and no weights or scenario variable are set.
            if (portfolioID == Int32.MinValue)
            {
                m_ViewController.CreatePortfolio(TGUIElementID.kFormMarketPortfolioCancelButton, "Market");
            }
            else
            {
                //setting weights in MP object, then changing scenario variable
                ((MarketPortfolioViewController)m_ViewController).SetMarketPortfolioWeights(portfolioID);
                m_ViewController.SetScenarioVariable( TScenarioParameterID.kVariableAssetThirdPartyPortfolioID, TGUIElementID.kFormMainEstimationThirdPartyOption, false, TScenarioID.kScenarioEstimation );
            }
            // Closing raises FormClosed, which calls OnFormExit and clears the static instance.
            Close();
        }

        private void m_button_CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void FormMarketPortfolio_FormClosed(object sender, FormClosedEventArgs e)
        {
            OnFormExit();
        }

        private void m_grid_portfolioWeights_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Passes the grid's main view, cast to GridView, and the key arguments to the
            // controller.
            m_ViewController.ProcessGridKey((sender as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView, e);
        }
    }
}
