using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelteTroTypes;
using WPA30Messaging;
using WPA30Session;

namespace EvdeNor
{
    /// <summary>
    /// The wealth analysis page's controller, as FormWealthAnalysis drives it: the page's scenario
    /// parameters (horizon, target wealth, confidence, inflation rate, real results, inflation
    /// adjustment) are shown in their controls from the model and written back through
    /// WealthAnalysisViewController's setters; the page's charts colour each selected portfolio from
    /// PortfolioSeriesColor.
    /// </summary>
    public class WFWealthAnalysisViewController : WealthAnalysisViewController
    {
        /// <summary>The series colour of the n-th selected portfolio (repeating past the end).</summary>
        public static readonly List<Color> PortfolioSeriesColor = new List<Color>
        {
            Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.Goldenrod
        };

        public WFWealthAnalysisViewController(Session session) : base(session)
        {
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisTargetHorizon, TScenarioParameterID.WealthAnalysisTargetHorizon, TDisplayMode.Decimal);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisTargetWealth, TScenarioParameterID.WealthAnalysisTargetWealthAmount, TDisplayMode.Currency);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisWealthConfidence, TScenarioParameterID.WealthAnalysisWealthConfidence, TDisplayMode.Percent);
            PopulateSpinEdit(TGUIElementID.kguiWealthAnalysisInflationRate, TScenarioParameterID.WealthAnalysisInflationRate, TDisplayMode.Percent);
            PopulateCommonScenarioDictionary(TGUIElementID.kguiWealthAnalysisShowReaResults, TScenarioParameterID.WealthAnalysisShowRealResults,
                new ScenarioCallbackDelegate(WFViewController.CheckBoxCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
            PopulateCommonScenarioDictionary(TGUIElementID.kguiWealthAnalysisInflationAdjustmentType, TScenarioParameterID.InflationAdjustmentType,
                new ScenarioCallbackDelegate(GetInflationAdjustmentTypeCallback), new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
        }

        private void PopulateSpinEdit(TGUIElementID id, TScenarioParameterID parameterID, TDisplayMode displayMode)
        {
            PopulateCommonScenarioDictionary(id, parameterID,
                new ScenarioCallbackDelegate((control, m) => { if (m.Successful) WFViewController.SpinEditDoubleCallback(control, m, Session.Preferences, displayMode); }),
                new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
        }

        /// <summary>Shows the page's registered scenario parameters from the model.</summary>
        public void RepopulateForm()
        {
            foreach (TGUIElementID id in new[] { TGUIElementID.kguiWealthAnalysisTargetHorizon, TGUIElementID.kguiWealthAnalysisTargetWealth,
                TGUIElementID.kguiWealthAnalysisWealthConfidence, TGUIElementID.kguiWealthAnalysisInflationRate,
                TGUIElementID.kguiWealthAnalysisShowReaResults, TGUIElementID.kguiWealthAnalysisInflationAdjustmentType })
            {
                if (m_GUIElementControlDictionary.ContainsKey(id))
                {
                    InitiateScenarioVariableGUIElementAction(id);
                }
            }
        }

        /// <summary>The inflation adjustment combo shows the adjustment type's display string.</summary>
        private void GetInflationAdjustmentTypeCallback(object control, IScenarioVariableMessage m)
        {
            if (m.Successful && control is Control)
            {
                Control combo = (Control)control;
                combo.Tag = new object();
                combo.Text = Utility.InflationAdjustmentTypeToString((TInflationAdjustmentType)m.EnumIntValue);
                combo.Tag = null;
            }
        }

        /// <summary>The overlay asking for a new simulation, over the page's panel, while the simulation is stale.</summary>
        public void FeedbackOverlayHelper(Control parentControl)
        {
            FeedbackOverlayHelperForSimulationMatrix(parentControl);
        }

        public new void SetShowRealWealthResults(TGUIElementID callbackID, bool showRealResults)
        {
            base.SetShowRealWealthResults(callbackID, showRealResults);
        }

        public void SetInflationAdjustmentType(TGUIElementID callbackID, TInflationAdjustmentType type)
        {
            SetScenarioVariable(TScenarioParameterID.InflationAdjustmentType, callbackID, typeof(TInflationAdjustmentType), (int)type, TScenarioID.Default);
        }

        /// <summary>The instrument travels as the index of the inflation instrument combo's item.</summary>
        public void SetInflationInstrument(TGUIElementID callbackID, int instrumentIndex)
        {
            SetScenarioVariable(TScenarioParameterID.InflationInstrument, callbackID, instrumentIndex, TScenarioID.Default);
        }
    }
}
