/*
 * Runs wizard-style navigation between screens shown one at a time in a single workspace panel.
 * The constructor reads licensed features from the registry and lays out every screen in a fixed
 * order of button-bar groups. From that order it builds a back/next table for the enabled screens
 * and hides the buttons, and any fully disabled groups, of the rest. Callers register a factory
 * per screen. SetCurrentForm exits the old screen, disposes the panel's controls, builds and docks
 * the new one, selects its button and starts it. Next, Back, HasNext and HasBack all look up the
 * current screen in the table, so a screen must be shown first.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.ButtonBar;
using WPA30Licensing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;

namespace ElbeDex
{
    public class WFFlowControl
    {
        /// <summary>
        /// This class never uses the numeric values; the navigation order comes entirely from
        /// button_array in InitializeApplicationFeatures.
        /// </summary>
        public enum TWPA30GUIForms
        {
            /// <summary>
            /// As a back or next target, None means there is no neighbour. It never gets an entry
            /// in the navigation table.
            /// </summary>
            None = 100,
            Welcome = 105,
            SelectAssets = 110,
            DefinePortfolios = 115,
            Taxes = 120,
            EstimateRisk = 125,
            EstimateReturn = 130,
            Constraints = 134,
            POptimization = 135,
            FullScaleOptimization = 136,
            ExecutiveSummary = 140,
            HigherMoments = 145,
            ExposureToLoss = 150,
            RiskBudgets = 155,
            RiskFactors = 156,
            CashFlowDefine = 160,
            WealthAnalysis = 165,
            IncomeAnalysis = 170,
            ReportConfig = 175
        };

        #region Inner classes and delegate definitions

        /// <summary>
        /// The returned object must also derive from Control, because SetCurrentForm adds it to the
        /// panel and docks it through an as-cast.
        /// </summary>
        public delegate ISubForm FormCreateDelegate(FormMain form_main);

        /// <summary>
        /// Holds, for one screen, its neighbours and its group and item indexes on the button bar.
        /// </summary>
        public struct FormNextBack
        {
            public TWPA30GUIForms m_next;
            public TWPA30GUIForms m_back;
            public int m_group;
            public int m_item;

            /// <summary>
            /// Parameters take back before next, the reverse of the field order.
            /// </summary>
            public FormNextBack(TWPA30GUIForms back, TWPA30GUIForms next, int group, int item)
            {
                m_next = next;
                m_back = back;
                m_group = group;
                m_item = item;
            }

            /// <summary>
            /// False at the end of the chain, where the forward search ran off the last group.
            /// </summary>
            public bool HasNext
            {
                get
                {
                    return m_next != TWPA30GUIForms.None;
                }
            }

            public bool HasBack
            {
                get
                {
                    return m_back != TWPA30GUIForms.None;
                }
            }
        }
        #endregion

        /// <summary>
        /// Filled only through PopulateFormConstructorDelegate; a screen with no entry here cannot
        /// be shown.
        /// </summary>
        protected Dictionary<TWPA30GUIForms, FormCreateDelegate> m_FormConstructorDictionary;
        /// <summary>
        /// Has entries only for enabled screens. It can be replaced wholesale through the
        /// FormNextBackRuleset setter.
        /// </summary>
        protected Dictionary<TWPA30GUIForms, FormNextBack> m_FormNextBackRuleset;
        protected FormMain m_form_main;
        /// <summary>
        /// Key into m_FormNextBackRuleset for the screen on display; None until the first
        /// successful SetCurrentForm.
        /// </summary>
        protected TWPA30GUIForms m_current_form_enum;
        protected ISubForm m_current_form;
        protected PanelControl m_pnl_workspace;
        /// <summary>
        /// Its groups and items are indexed exactly like button_array, so the bar's layout must
        /// match that order one to one.
        /// </summary>
        protected ButtonBar m_button_bar;

        public WFFlowControl(FormMain form_main, PanelControl workspace, ButtonBar button_bar)
        {
            m_form_main = form_main;
            m_pnl_workspace = workspace;
            m_button_bar = button_bar;

            m_FormConstructorDictionary = new Dictionary<TWPA30GUIForms, FormCreateDelegate>();
            m_current_form_enum = TWPA30GUIForms.None;
            m_current_form = null;

            // Must run after m_button_bar is assigned, because it hides items on the bar.
            this.InitializeApplicationFeatures();
        }

        private void InitializeApplicationFeatures()
        {
            // License data is loaded before any QueryFeatureEnabled call below.
            LicenseManager.InitFromRegistry();

            Dictionary<TWPA30GUIForms, FormNextBack> tmp_next_back = new Dictionary<TWPA30GUIForms, FormNextBack>();

            // When this feature is on, HigherMoments and RiskBudgets are disabled.
            bool bcg = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_BLACK_LITTERMAN);
            bool problem_type_popt = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_POPT);
            bool problem_type_full = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_SPG);
            bool enable_factor_analysis = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_FACTOR_BASED_ANALYSIS);
            bool wealth_features = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_WEALTH_ANALYSIS);
            bool enable_report_config = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_REPORT_CONFIG);
            bool enable_matlab_calculator = LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_ENABLE_MATLAB_CALCULATOR);

            // Each inner list of button_array is one button-bar group, and the groups in sequence
            // give the wizard order. enabled_forms must hold every screen listed there, or the
            // lookups below throw.
            Dictionary<TWPA30GUIForms, bool> enabled_forms = new Dictionary<TWPA30GUIForms, bool>();
            List<List<TWPA30GUIForms>> button_array = new List<List<TWPA30GUIForms>>();

            enabled_forms.Add(TWPA30GUIForms.Welcome, true);
            enabled_forms.Add(TWPA30GUIForms.SelectAssets, true);
            enabled_forms.Add(TWPA30GUIForms.DefinePortfolios, true);
            enabled_forms.Add(TWPA30GUIForms.Taxes, true);
            button_array.Add(new List<TWPA30GUIForms>() { TWPA30GUIForms.Welcome, TWPA30GUIForms.SelectAssets, TWPA30GUIForms.DefinePortfolios, TWPA30GUIForms.Taxes });

            enabled_forms.Add(TWPA30GUIForms.EstimateRisk, true);
            enabled_forms.Add(TWPA30GUIForms.EstimateReturn, true);
            button_array.Add(new List<TWPA30GUIForms>() { TWPA30GUIForms.EstimateRisk, TWPA30GUIForms.EstimateReturn });
            // Constraints stays available if either optimization type is licensed.
            enabled_forms.Add(TWPA30GUIForms.Constraints, problem_type_popt || problem_type_full);
            enabled_forms.Add(TWPA30GUIForms.POptimization, problem_type_popt);
            enabled_forms.Add(TWPA30GUIForms.FullScaleOptimization, problem_type_full);

            button_array.Add(new List<TWPA30GUIForms>() { TWPA30GUIForms.Constraints , TWPA30GUIForms.POptimization , TWPA30GUIForms.FullScaleOptimization });

            enabled_forms.Add(TWPA30GUIForms.ExecutiveSummary, true);
            enabled_forms.Add(TWPA30GUIForms.HigherMoments, !bcg);
            enabled_forms.Add(TWPA30GUIForms.ExposureToLoss, true);
            enabled_forms.Add(TWPA30GUIForms.RiskBudgets, !bcg);
            enabled_forms.Add(TWPA30GUIForms.RiskFactors, enable_factor_analysis);

            button_array.Add(new List<TWPA30GUIForms>() { TWPA30GUIForms.ExecutiveSummary, TWPA30GUIForms.HigherMoments, TWPA30GUIForms.ExposureToLoss, TWPA30GUIForms.RiskBudgets, TWPA30GUIForms.RiskFactors });

            enabled_forms.Add(TWPA30GUIForms.CashFlowDefine, wealth_features);
            enabled_forms.Add(TWPA30GUIForms.WealthAnalysis, wealth_features);
            button_array.Add(new List<TWPA30GUIForms>() { TWPA30GUIForms.CashFlowDefine, TWPA30GUIForms.WealthAnalysis });

            enabled_forms.Add(TWPA30GUIForms.ReportConfig, enable_report_config);

            button_array.Add(new List<TWPA30GUIForms>() { TWPA30GUIForms.ReportConfig });

            #region This code automatically builds the hash tables needed to do back/next navigation
            // Every slot is visited. Enabled screens get a table entry, and disabled ones get
            // their button hidden.
            for (int i = 0; i < button_array.Count; ++i)
            {
                for (int j = 0; j < button_array[i].Count; ++j)
                {
                    TWPA30GUIForms form_current = button_array[i][j];

                    if (enabled_forms[form_current] == true)
                    {
                        // Find 'back' connection
                        TWPA30GUIForms back_form;
                        // The first slot, Welcome, has no predecessor.
                        if (i == 0 && j == 0)
                        {
                            back_form = TWPA30GUIForms.None;
                        }
                        else
                        {
                            // Steps backward one slot at a time, wrapping to the last item of the
                            // previous group, until an enabled screen is found. This cannot run
                            // below group 0 because Welcome is always enabled. Example: with
                            // neither optimization licensed, ExecutiveSummary at (3,0) tries
                            // (2,2), (2,1) and (2,0), all disabled, then (1,1), so its back target
                            // is EstimateReturn.
                            int back_i = i;
                            int back_j = j;
                            do
                            {
                                if (back_j == 0)
                                {
                                    back_i -= 1;
                                    back_j = button_array[back_i].Count - 1;
                                }
                                else
                                {
                                    back_j -= 1;
                                }
                                back_form = button_array[back_i][back_j];
                            }
                            while (enabled_forms[back_form] == false);
                        }

                        // Find 'next' connection
                        int next_i = i;
                        // Steps forward the same way. Walking past the last group gives None,
                        // which ends the chain.
                        int next_j = j;
                        TWPA30GUIForms next_form;
                        // The loop stops at the first enabled screen or at the end. Example: with
                        // wealth and report features off, RiskFactors at (3,4) tries (4,0) and
                        // (4,1), then (5,0), then moves to group 6, which does not exist, so next
                        // is None.
                        do
                        {
                            if (next_j == button_array[next_i].Count - 1)
                            {
                                next_i += 1;
                                next_j = 0;
                            }
                            else
                            {
                                next_j += 1;
                            }

                            if (next_i >= button_array.Count)
                            {
                                next_form = TWPA30GUIForms.None;
                            }
                            else
                            {
                                next_form = button_array[next_i][next_j];
                            }
                        }
                        while (next_i < button_array.Count && next_form != TWPA30GUIForms.None && enabled_forms[next_form] == false);

                        // Storing i and j lets SetCurrentForm select this screen's button later.
                        // Entries built here never use -1.
                        tmp_next_back.Add(form_current, new FormNextBack(back_form, next_form, i, j));

                    } // end of if (enabled_forms[form_current] == true)
                    else
                    {
                        // Hides the button of a disabled screen.
                        m_button_bar.Groups[i].Items[j].Visible = false;

                        // Decide whether or not to hide this group altogether.
                        Boolean hide_group = true;
                        // The group is hidden only when every screen in it is disabled. For
                        // example, with wealth analysis unlicensed, group 4 disappears.
                        for (int k = 0; k < button_array[i].Count; ++k)
                        {
                            if (enabled_forms[button_array[i][k]] == true)
                            {
                                hide_group = false;
                                break;
                            }
                        }            

                        if (hide_group == true)
                        {
                            m_button_bar.Groups[i].Visible = false;
                        }
                    } // end of if (enabled_forms[form_current] == true) else

                } // end of 2nd for
            } // end of 1st for
            #endregion

            // The navigation table is assigned only after it is fully built.
            m_FormNextBackRuleset = tmp_next_back;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same screen is registered twice.
        /// </summary>
        public void PopulateFormConstructorDelegate(TWPA30GUIForms form, FormCreateDelegate d)
        {
            m_FormConstructorDictionary.Add(form, d);
        }

        /// <summary>
        /// Returns the newly built screen. If the requested screen has no factory, nothing changes
        /// and the current screen is returned.
        /// </summary>
        public ISubForm SetCurrentForm(TWPA30GUIForms form)
        {
            if (PostSharp.ImplementationDetails_299fde6a.LogHelper.FlowControlLogger.IsDebugEnabled) PostSharp.ImplementationDetails_299fde6a.LogHelper.DebugFormat3(PostSharp.ImplementationDetails_299fde6a.LogHelper.FlowControlLogger, "Entering: WFFlowControl.SetCurrentForm(this = {{{0}}}, {{{1}}})", this, (object)form);

            ISubForm ret_val;
            ret_val = m_current_form;

            if (m_FormConstructorDictionary.ContainsKey(form))
            {
                // OnFormExit runs before disposal, so the old screen can still read its own
                // controls while it publishes its changes.
                if (m_current_form != null)
                {
                    // Publish changes and let the form do any clean up it needs to do
                    m_current_form.OnFormExit();
                }

                // The current key is updated before the new screen is built. The main-form refresh
                // at the end therefore sees the new screen.
                m_current_form_enum = form;
                m_current_form = null;
                m_pnl_workspace.Visible = false;
                foreach (Control c in m_pnl_workspace.Controls)
                {
                    c.Dispose();
                }

                m_pnl_workspace.Visible = true;

                // Showing None leaves the panel empty and the current screen null; this only
                // happens if a factory was registered for None.
                if (form != TWPA30GUIForms.None)
                {
                    m_current_form = m_FormConstructorDictionary[form](m_form_main);
                    ret_val = m_current_form;

                    m_pnl_workspace.Controls.Add(m_current_form as Control);
                    (m_current_form as Control).Dock = DockStyle.Fill;

                    // Throws KeyNotFoundException if the screen has a factory but no table entry,
                    // i.e. it was disabled by licensing. A group or item of -1 can only come from
                    // a table passed to the setter, and it skips selecting a button.
                    if (m_FormNextBackRuleset[form].m_group != -1 &&
                        m_FormNextBackRuleset[form].m_item != -1)
                    {
                        m_button_bar.SelectedItem = m_button_bar.Groups[m_FormNextBackRuleset[form].m_group].Items[m_FormNextBackRuleset[form].m_item];
                    }

                    // The screen starts only after it is docked and its button is selected. Then
                    // the main form refreshes its back/next buttons.
                    m_current_form.OnFormStart();
                    m_form_main.EnableDisableBackNextButtons();
                }
            }

            return ret_val;
        }

        /// <summary>
        /// At the end of the chain m_next is None. Unless a factory exists for None, SetCurrentForm
        /// then changes nothing and returns the current screen.
        /// </summary>
        public ISubForm DoNextButton()
        {
            return SetCurrentForm(m_FormNextBackRuleset[m_current_form_enum].m_next);
        }

        /// <summary>
        /// Mirrors DoNextButton. From Welcome, m_back is None.
        /// </summary>
        public ISubForm DoBackButton()
        {
            return SetCurrentForm(m_FormNextBackRuleset[m_current_form_enum].m_back);
        }

        /// <summary>
        /// Throws before the first screen is shown, because None has no entry in the table.
        /// </summary>
        public Boolean HasNext
        {
            get { return m_FormNextBackRuleset[m_current_form_enum].HasNext; }
        }

        public Boolean HasBack
        {
            get { return m_FormNextBackRuleset[m_current_form_enum].HasBack; }
        }

        /// <summary>
        /// Write-only. It replaces the computed table, so the new one must cover every screen that
        /// will be shown.
        /// </summary>
        public Dictionary<TWPA30GUIForms, FormNextBack> FormNextBackRuleset
        {
            set { m_FormNextBackRuleset = value; }
        }

        /// <summary>
        /// Null before the first screen is shown and after showing None.
        /// </summary>
        public ISubForm CurrentSubForm
        {
            get
            {
                return m_current_form;
            }
        }
    }
}
