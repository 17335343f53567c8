/*
 * Drives navigation among the sub-forms shown in the main window's workspace panel. At
 * construction it reads license feature flags and hides the button-bar items and groups of
 * unavailable screens. It also builds a next/back rule for each available screen by walking the
 * screen list in order and skipping unavailable ones. The host then registers a creation delegate
 * per screen. SetCurrentForm exits the old sub-form, empties the panel, and builds, docks, selects
 * and starts the new one, while DoNextButton and DoBackButton follow the current screen's rule.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Janus.Windows.ButtonBar;
using PostSharp.ImplementationDetails_5ce9fcd8;
using WPA30Licensing;

#endregion // Using Directives

namespace ElbeDex
{

    /// <summary>
    /// Both the current sub-form and its enum value change only inside SetCurrentForm. The button
    /// bar passed in must already hold groups and items in the same order as the screen groups
    /// built in InitializeApplicationFeatures, because items are reached by those indexes.
    /// </summary>
    public class WFFlowControl
    {
        /// <summary>
        /// Values are explicit and not contiguous; None (100) means no screen and marks either end
        /// of the navigation chain.
        /// </summary>
        public enum TWPA30GUIForms
        {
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
        }

        /// <summary>
        /// Builds the sub-form for one screen; the result must also be a Control, since
        /// SetCurrentForm adds it to the panel and sets its Dock.
        /// </summary>
        public delegate ISubForm FormCreateDelegate(
            FormMain form_main
        );

        /// <summary>
        /// Navigation rule for one screen: its back and next screens plus the button-bar group and
        /// item that select it. The constructor takes back before next.
        /// </summary>
        public struct FormNextBack
        {
            public TWPA30GUIForms m_next;
            public TWPA30GUIForms m_back;
            /// <summary>
            /// A value of -1 in m_group or m_item skips button-bar selection; rules built in this
            /// class always hold real indexes.
            /// </summary>
            public int m_group;
            public int m_item;

            public FormNextBack(TWPA30GUIForms back, TWPA30GUIForms next, int group, int item)
            {
                m_next = next;
                m_back = back;
                m_group = group;
                m_item = item;
            }

            public bool HasNext
            {
                get { return (m_next != TWPA30GUIForms.None); }
            }

            public bool HasBack
            {
                get { return (m_back != TWPA30GUIForms.None); }
            }
        } // public struct FormNextBack

        protected Dictionary<TWPA30GUIForms, FormCreateDelegate> m_FormConstructorDictionary;
        protected Dictionary<TWPA30GUIForms, FormNextBack> m_FormNextBackRuleset;
        protected FormMain m_form_main;
        protected TWPA30GUIForms m_current_form_enum;
        protected ISubForm m_current_form;
        protected DevExpress.XtraEditors.PanelControl m_pnl_workspace;
        protected ButtonBar m_button_bar;

        /// <summary>
        /// The rule set built here has no entry for None or for unavailable screens, so this throws
        /// KeyNotFoundException until an available screen is current.
        /// </summary>
        public bool HasNext
        {
            get
            {
                return this.m_FormNextBackRuleset[this.m_current_form_enum].HasNext;
            }
        }

        public bool HasBack
        {
            get
            {
                return this.m_FormNextBackRuleset[this.m_current_form_enum].HasBack;
            }
        }

        /// <summary>
        /// Replaces the whole rule set built at construction.
        /// </summary>
        public Dictionary<TWPA30GUIForms, FormNextBack> FormNextBackRuleset
        {
            set { this.m_FormNextBackRuleset = value; }
        }

        public WFFlowControl(
            FormMain form_main,
            PanelControl workspace,
            ButtonBar button_bar
        )
        {
            // store references
            this.m_form_main = form_main;
            this.m_pnl_workspace = workspace;
            this.m_button_bar = button_bar;

            // create the dictionary for form looking
            this.m_FormConstructorDictionary = new Dictionary<TWPA30GUIForms,FormCreateDelegate>();

            // set the current form
            this.m_current_form_enum = TWPA30GUIForms.None;
            // Starting at None with no sub-form means the first SetCurrentForm call has nothing to
            // exit.
            this.m_current_form = null;

            #region " initialize the features by removing unlicensed forms "

            // Runs after the button bar is stored, because it hides items and groups on it.
            this.InitializeApplicationFeatures();

            #endregion // " initialize the features by removing unlicensed forms "

        }   // public WFFlowControl

        #region " remove unavailable forms "

        private void InitializeApplicationFeatures()
        {

            WPA30Licensing.LicenseManager.InitFromRegistry();

            // get the feature flags
            bool isBasicUserSet = LicenseManager.QueryFeatureEnabled(
                WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_BASIC_USER
            );
            bool isFullUserSet = LicenseManager.QueryFeatureEnabled(
                WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_FULL_USER
            );
            bool isTOPEnabled = LicenseManager.QueryFeatureEnabled(
                WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_TOP
            );
            bool isRiskDecompositionEnabled = LicenseManager.QueryFeatureEnabled(
                WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_RISK_DECOMPOSITION
            );

            bool isWealthEnabled = LicenseManager.QueryFeatureEnabled(
                WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_WEALTH_PROJECTION
            );

            bool isOverrideUnavailableAnalyticsEnabled = LicenseManager.QueryFeatureEnabled(
                WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_OVERRIDE_UNAVAILABLE_ANALYTICS
            );

            LicenseManager.QueryFeatureEnabled(
                WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_INCOME
            );

            // create the visibility dictionary
            Dictionary<TWPA30GUIForms, bool> available = new Dictionary<TWPA30GUIForms, bool>();
            // groups[g][i] corresponds to Groups[g].Items[i] on the button bar, and read in order
            // the groups give the next/back sequence.
            List<List<TWPA30GUIForms>> groups = new List<List<TWPA30GUIForms>>();

            // INPUT PAGE
            available.Add(TWPA30GUIForms.Welcome, true);
            available.Add(TWPA30GUIForms.SelectAssets, true);
            available.Add(TWPA30GUIForms.DefinePortfolios, true);
            available.Add(TWPA30GUIForms.Taxes, true);
            groups.Add(new List<TWPA30GUIForms>(new TWPA30GUIForms[] {
                TWPA30GUIForms.Welcome,
                TWPA30GUIForms.SelectAssets,
                TWPA30GUIForms.DefinePortfolios,
                TWPA30GUIForms.Taxes
            }));

            // ASSUMPTIONS PAGE
            available.Add(TWPA30GUIForms.EstimateRisk, true);
            available.Add(TWPA30GUIForms.EstimateReturn, true);
            groups.Add(new List<TWPA30GUIForms>(new TWPA30GUIForms[] {
                TWPA30GUIForms.EstimateRisk,
                TWPA30GUIForms.EstimateReturn
            }));

            // SOLUTIONS PAGE
            available.Add(TWPA30GUIForms.Constraints, isFullUserSet || isTOPEnabled);
            // Constraints appears with either optimization flag, while each optimizer screen needs
            // its own flag.
            available.Add(TWPA30GUIForms.POptimization, isFullUserSet);
            available.Add(TWPA30GUIForms.FullScaleOptimization, isTOPEnabled);
            groups.Add(new List<TWPA30GUIForms>(new TWPA30GUIForms[] {
                TWPA30GUIForms.Constraints,
                TWPA30GUIForms.POptimization,
                TWPA30GUIForms.FullScaleOptimization
            }));

            // ANALYTICS PAGE
            available.Add(TWPA30GUIForms.ExecutiveSummary, true);
            available.Add(TWPA30GUIForms.HigherMoments, !isBasicUserSet);
            available.Add(TWPA30GUIForms.ExposureToLoss, true);
            available.Add(TWPA30GUIForms.RiskBudgets, !isBasicUserSet);
            available.Add(TWPA30GUIForms.RiskFactors, isRiskDecompositionEnabled);
            groups.Add(new List<TWPA30GUIForms>(new TWPA30GUIForms[] {
                TWPA30GUIForms.ExecutiveSummary,
                TWPA30GUIForms.HigherMoments,
                TWPA30GUIForms.ExposureToLoss,
                TWPA30GUIForms.RiskBudgets,
                TWPA30GUIForms.RiskFactors
            }));

            // WEALTH PAGE
            available.Add(TWPA30GUIForms.CashFlowDefine, isWealthEnabled);
            available.Add(TWPA30GUIForms.WealthAnalysis, isWealthEnabled);
            groups.Add(new List<TWPA30GUIForms>(new TWPA30GUIForms[] {
                TWPA30GUIForms.CashFlowDefine,
                TWPA30GUIForms.WealthAnalysis
            }));

            // REPORTS PAGE
            available.Add(TWPA30GUIForms.ReportConfig, isOverrideUnavailableAnalyticsEnabled);
            groups.Add(new List<TWPA30GUIForms>(new TWPA30GUIForms[] {
                TWPA30GUIForms.ReportConfig
            }));

            int g, i;
            TWPA30GUIForms form, back, next;
            int gg, ii;
            bool has_one;
            int its;

            // hide forms and create the ruleset dictionary to enable back and next buttons
            Dictionary<TWPA30GUIForms, FormNextBack> ruleset = new Dictionary<TWPA30GUIForms, FormNextBack>();

            // Example with none of the full-user, TOP or wealth flags set: from EstimateReturn the
            // forward walk passes Constraints, POptimization and FullScaleOptimization, all
            // unavailable, and stops at ExecutiveSummary. The back walk from ExecutiveSummary ends
            // at EstimateReturn.
            for (g = 0; g < groups.Count; ++g)
            {
                for (i = 0; i < groups[g].Count; ++i)
                {
                    // get the current form enum
                    form = groups[g][i];

                    // check its availability
                    if (available[form])
                    {
                        #region " get the back and next form "

                        if (g == 0 && i == 0)
                        {
                            back = TWPA30GUIForms.None;
                        }
                        else
                        {
                            // Steps back, moving to the last item of the previous group at a
                            // group's start; Welcome at (0,0) is always available, so the walk
                            // ends there at the latest.
                            gg = g;
                            ii = i;

                            // get the initial back button
                            do
                            {
                                // decrement to the previous one
                                if (ii == 0)
                                {
                                    gg--;
                                    ii = groups[gg].Count - 1;
                                }
                                else
                                {
                                    ii--;
                                }

                                // take this one; the loop ends once it is available
                                back = groups[gg][ii];
                            }
                            while (! available[back]);
                        }

                        // get the initial next button
                        gg = g;
                        ii = i;
                        do
                        {
                            // increment to the next one
                            if (ii == groups[gg].Count - 1)
                            {
                                gg++;
                                ii = 0;
                            }
                            else
                            {
                                ii++;
                            }

                            // check for the end of the set
                            if (gg >= groups.Count)
                            {
                                // no available forms, so break
                                next = TWPA30GUIForms.None;
                                break;
                            }

                            // take this one; the loop ends once it is available
                            next = groups[gg][ii];
                        }
                        while (gg < groups.Count && next != TWPA30GUIForms.None && ! available[next]);

                        #endregion // " get the back and next form "

                        // add to the ruleset dictionary
                        ruleset.Add(form, new FormNextBack(back, next, g, i));
                    }
                    else
                    {
                        // disable this button
                        this.m_button_bar.Groups[g].Items[i].Visible = false;

                        // check for the entire group being unavailable
                        has_one = true;
                        // has_one stays true only when no screen in group g is available, and then
                        // the whole group is hidden; without the wealth flag, group 4 disappears.
                        for (its = 0; its < groups[g].Count; ++its)
                        {
                            if (available[groups[g][its]])
                            {
                                has_one = false;
                                break;
                            }
                        } // for its

                        if (has_one)
                        {
                            // disable the whole group
                            this.m_button_bar.Groups[g].Visible = false;
                        }
                    }   // else available[form]
                }   // for i
            }   // for g

            // Unavailable screens get no entry, so only available screens may be passed to
            // SetCurrentForm.
            this.m_FormNextBackRuleset = ruleset;

        }

        #endregion // " remove unavailable forms "

        /// <summary>
        /// Call once per screen before showing it; a duplicate makes Dictionary.Add throw
        /// ArgumentException. Registering None lets SetCurrentForm(None) clear the workspace.
        /// </summary>
        public void PopulateFormConstructorDelegate(
            TWPA30GUIForms form,
            FormCreateDelegate d
        )
        {
            this.m_FormConstructorDictionary.Add(form, d);
        }   // public void PopulateFormConstructorDelegate

        /// <summary>
        /// If the screen has no delegate, nothing changes and the current sub-form is returned. For
        /// None, the old sub-form is exited and removed, and that same old instance is returned.
        /// </summary>
        public ISubForm SetCurrentForm(
            TWPA30GUIForms form
        )
        {
            bool is_indented = false;
            // is_indented tells the finally block whether an Indent was made and must be undone.
            if (DebugLogger.FlowControlLog.IsDebugEnabled)
            {
                // The tripled braces print literal braces around each value, such as {Taxes}.
                DebugLogger.DebugFormat3(
                    DebugLogger.FlowControlLog,
                    "{0}Entering: WFFlowControl.SetCurrentForm(this = {{{1}}}, {{{2}}})",
                    IndentationState.GetIndentString(),
                    this,
                    form
                );
                is_indented = true;
                IndentationState.Indent();
            }

            ISubForm subform_ret;
            try
            {
                subform_ret = this.m_current_form;

                if (this.m_FormConstructorDictionary.ContainsKey(form))
                {
                    // call the old form's exit method
                    if (this.m_current_form != null)
                    {
                        // Called before the old sub-form's controls are disposed below.
                        this.m_current_form.OnFormExit();
                    }   // if (this.m_current_form != null)

                    // Set before the new sub-form is built and started, so a read of HasNext or
                    // HasBack from OnFormStart or EnableDisableBackNextButtons sees the new
                    // screen's rule.
                    this.m_current_form_enum = form;
                    this.m_current_form = null;

                    // turn off drawing and remove the current form
                    this.m_pnl_workspace.Visible = false;
                    // Disposes the previous sub-form's controls while the panel is hidden.
                    foreach (Control c in this.m_pnl_workspace.Controls)
                    {
                        c.Dispose();
                    }   // foreach (Control c in this.m_pnl_workspace.Controls)
                    this.m_pnl_workspace.Visible = true;

                    // For None the workspace stays empty and m_current_form stays null.
                    if (form != TWPA30GUIForms.None)
                    {
                        // add the new one
                        this.m_current_form = this.m_FormConstructorDictionary[form](this.m_form_main);
                        subform_ret = this.m_current_form;
                        this.m_pnl_workspace.Controls.Add(this.m_current_form as Control);
                        (this.m_current_form as Control).Dock = DockStyle.Fill;

                        // Throws KeyNotFoundException for a registered screen with no rule, such
                        // as one hidden by licensing.
                        if (m_FormNextBackRuleset[form].m_group != -1 && m_FormNextBackRuleset[form].m_item != -1)
                        {
                            m_button_bar.SelectedItem = m_button_bar.Groups[m_FormNextBackRuleset[form].m_group].Items[m_FormNextBackRuleset[form].m_item];
                        }

                        // Runs only after the sub-form is docked in the panel, which is where
                        // ISubForm expects data-model setup.
                        this.m_current_form.OnFormStart();

                        // enable and disable back, next
                        this.m_form_main.EnableDisableBackNextButtons();
                    }   // if (form != TWPA30GUIForms.None)
                }
            }
            finally
            {
                if (is_indented)
                {
                    IndentationState.Unindent();
                }
            }

            return subform_ret;
        }   // public ISubForm SetCurrentForm

        /// <summary>
        /// At the last screen next is None, which clears the workspace only if None has a delegate
        /// and otherwise changes nothing.
        /// </summary>
        public ISubForm DoNextButton()
        {
            return this.SetCurrentForm(
                this.m_FormNextBackRuleset[this.m_current_form_enum].m_next
            );
        }   // public ISubForm DoNextButton

        /// <summary>
        /// Works like DoNextButton but follows the back rule; from Welcome, back is None.
        /// </summary>
        public ISubForm DoBackButton()
        {
            return this.SetCurrentForm(
                this.m_FormNextBackRuleset[this.m_current_form_enum].m_back
            );
        }   // public ISubForm DoBackButton

        /// <summary>
        /// Null before the first screen is shown and after switching to None.
        /// </summary>
        public ISubForm CurrentSubForm
        {
            get { return this.m_current_form; }
        }   // public ISubForm CurrentSubForm
    } // public class WFFlowControl
} // namespace ElbeDex
