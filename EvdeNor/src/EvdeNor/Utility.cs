/*
 * Turns the model's enumeration members into the strings the forms show, and turns those strings
 * back into members. It also picks display modes for parameter and attribute types, hands out
 * images the forms lay out, and forwards a few model utilities. Every to-string call goes through
 * Display, which prefers a stored custom label and otherwise derives words from the member name
 * with Humanize. Every string-to-enum call goes through Parse, which scans the enumeration's
 * members and compares the trimmed text with both Display and the raw name. The custom-label table
 * is the only mutable state, so a label set once changes both later display and later parsing of
 * that member.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BelteTroTypes;

namespace EvdeNor
{
    /// <summary>
    /// The view layer's conversions between the model's enumerations and the strings the forms show
    /// (list boxes, captions, parameter names), the images the forms borrow, and the model utilities
    /// that the forms reach under this name (they forward to BelteTro.Utility).
    /// A member's display string is its name split into words, unless a custom label was set for it;
    /// every String*To*/EnumString*To* parse accepts the display string or the member's name.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Keyed by the boxed member. Enum equality compares type as well as value, so members of
        /// different enumerations that share a number never collide. The table is static and lives
        /// for the process, hence the lock around every read and write.
        /// </summary>
        private static readonly Dictionary<Enum, string> s_CustomLabels = new Dictionary<Enum, string>();

        #region Generic display and parse

        private static string Display(Enum value)
        {
            string label;
            // The lock covers only the lookup; Humanize runs outside it because it touches no
            // shared state.
            lock (s_CustomLabels)
            {
                if (s_CustomLabels.TryGetValue(value, out label)) return label;
            }
            return Humanize(value.ToString());
        }

        /// <summary>"MeanVariance" gives "Mean Variance", "CONDITIONAL_VAR" gives "Conditional Var",
        /// a leading lower-case prefix such as "kOptimized" or "clktMinimum" is dropped.</summary>
        private static string Humanize(string name)
        {
            // Underscore names take a separate path with no prefix stripping and no camel-case
            // splitting. An all-caps word longer than one letter becomes capitalised ("VAR" gives
            // "Var"); any other word stays as written.
            if (name.Contains('_'))
            {
                string[] words = name.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                return string.Join(" ", words.Select(w => w.Length > 1 && w.ToUpperInvariant() == w
                    ? w.Substring(0, 1) + w.Substring(1).ToLowerInvariant() : w));
            }
            // Drops one to four lower-case letters only when a capital follows, so "tdmDate" gives
            // "Date". "none" is left alone because no capital follows.
            name = Regex.Replace(name, "^[a-z]{1,4}(?=[A-Z])", "");
            // Inserts a space after a lower-case letter or digit before a capital, and inside a
            // run of capitals before the last one when a lower-case letter follows. So "RSquared"
            // gives "R Squared" and "IDValue" gives "ID Value".
            return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        private static bool Parse<T>(string text, out T value) where T : struct
        {
            // The out value is default(T) on every failing path, including null text.
            value = default(T);
            if (text == null) return false;
            string trimmed = text.Trim();
            // T must be an enumeration, since Enum.GetValues rejects any other type. Members are
            // tried in declaration order, and the first one whose display string or name matches
            // wins.
            foreach (T candidate in Enum.GetValues(typeof(T)))
            {
                Enum e = (Enum)(object)candidate;
                // Both comparisons ignore case. Once a custom label is set, the label and the raw
                // name are accepted, but the humanized name no longer is.
                if (string.Equals(Display(e), trimmed, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(e.ToString(), trimmed, StringComparison.OrdinalIgnoreCase))
                {
                    value = candidate;
                    return true;
                }
            }
            return false;
        }

        private static void SetLabel(Enum value, string label)
        {
            lock (s_CustomLabels)
            {
                // A null or empty label removes the entry, so the member shows its humanized name
                // again.
                if (string.IsNullOrEmpty(label)) s_CustomLabels.Remove(value);
                else s_CustomLabels[value] = label;
            }
        }

        /// <summary>The label itself when no member of T shows it already, else the label with the
        /// first free " (n)" appended.</summary>
        private static string Unique<T>(string label, bool caseSensitive) where T : struct
        {
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // The taken list is built once, from every member's current display string, custom
            // labels included.
            List<string> taken = Enum.GetValues(typeof(T)).Cast<Enum>().Select(Display).ToList();
            string candidate = label;
            // Each candidate is the original label plus a number, never the previous candidate
            // plus one. With "Mean" and "Mean (2)" both taken, the loop tries "Mean (2)" and then
            // returns "Mean (3)". The loop always ends because the taken list is finite.
            for (int n = 2; taken.Any(t => string.Equals(t, candidate, comparison)); n++)
                candidate = label + " (" + n + ")";
            return candidate;
        }

        #endregion

        #region To display strings

        /// <summary>
        /// Each of these returns Display for its member. Only return, risk and higher-moments types
        /// can carry custom labels, because SetLabel is private and is called only by the three
        /// setters below.
        /// </summary>
        public static string AssetAttritubeTypeToString(TAssetAttributeType type) { return Display(type); }
        public static string CashFlowLimitTypeToString(TCashFlowLimitType type) { return Display(type); }
        public static string CashFlowParameterTypeToString(TCashFlowParameterType type) { return Display(type); }
        public static string CashFlowRuleTypeToString(TCashFlowRuleType type) { return Display(type); }
        public static string ConstraintActionTypeToString(TConstraintActionType type) { return Display(type); }
        public static string ConstraintOperatorToString(TConstraintOperator op) { return Display(op); }
        public static string ConstraintValueTypeToString(TConstraintValueType type) { return Display(type); }
        public static string ExposureToLossAnalysisTypeToString(TExposureToLossAnalysisType type) { return Display(type); }
        public static string FactorAnalysisTypeToString(TFactorAnalysisType type) { return Display(type); }
        public static string HigherMomentsAnalysisTypeToString(THigherMomentsAnalysisType type) { return Display(type); }
        public static string InflationAdjustmentTypeToString(TInflationAdjustmentType type) { return Display(type); }
        public static string OptimizationFlagToDescriptiveString(TOptimizationFlag flag) { return Display(flag); }
        public static string OptimizationTypeToString(TOptimizationType type) { return Display(type); }
        public static string PortfolioAttributeTypeToString(TPortfolioAttributeType type) { return Display(type); }
        public static string RegressionTypeToString(TRegressionType type) { return Display(type); }
        public static string ReportClientInformationTypeToString(TReportClientInformationType type) { return Display(type); }
        public static string ReturnTypeToString(TAssetReturnEstimates type) { return Display(type); }
        public static string RiskBudgetsTypeToString(TRiskBudgetsType type) { return Display(type); }
        public static string RiskTypeToString(TAssetRiskEstimates type) { return Display(type); }
        public static string ScenarioParameterIDToString(TScenarioParameterID id) { return Display(id); }
        public static string SimulationTypeToString(TSimulationType type) { return Display(type); }
        public static string TaxTypeToString(TEffectiveTaxRate type) { return Display(type); }
        public static string UtilityTypeToString(TUtilityType type) { return Display(type); }

        /// <summary>
        /// A label set here changes every later display of the member and which strings Parse
        /// accepts for it.
        /// </summary>
        public static void SetCustomReturnTypeString(TAssetReturnEstimates type, string label) { SetLabel(type, label); }
        public static void SetCustomRiskTypeString(TAssetRiskEstimates type, string label) { SetLabel(type, label); }
        public static void SetHigherMomentsAnalysisTypeStringValue(THigherMomentsAnalysisType type, string label) { SetLabel(type, label); }

        /// <summary>
        /// Without case sensitivity, "mean" counts as taken when some member shows "Mean", giving
        /// "mean (2)".
        /// </summary>
        public static string GetUniqueReturnName(string label, bool caseSensitive) { return Unique<TAssetReturnEstimates>(label, caseSensitive); }
        public static string GetUniqueRiskName(string label, bool caseSensitive) { return Unique<TAssetRiskEstimates>(label, caseSensitive); }

        #endregion

        #region From display strings or member names

        /// <summary>
        /// All three parse groups below share Parse, so each accepts either the display string or
        /// the member name. Each returns false, with the default value, when nothing matches.
        /// </summary>
        public static bool StringToCashFlowLimitType(string s, out TCashFlowLimitType v) { return Parse(s, out v); }
        public static bool StringToCashFlowParameterType(string s, out TCashFlowParameterType v) { return Parse(s, out v); }
        public static bool StringToCashFlowRuleType(string s, out TCashFlowRuleType v) { return Parse(s, out v); }
        public static bool StringToClientInformationType(string s, out TReportClientInformationType v) { return Parse(s, out v); }
        public static bool StringToConstraintActionType(string s, out TConstraintActionType v) { return Parse(s, out v); }
        public static bool StringToConstraintOperatorType(string s, out TConstraintOperator v) { return Parse(s, out v); }
        public static bool StringToConstraintValueType(string s, out TConstraintValueType v) { return Parse(s, out v); }
        public static bool StringToExposureToLossAnalysisType(string s, out TExposureToLossAnalysisType v) { return Parse(s, out v); }
        public static bool StringToFactorAnalysisType(string s, out TFactorAnalysisType v) { return Parse(s, out v); }
        public static bool StringToHigherMomentsAnalysisType(string s, out THigherMomentsAnalysisType v) { return Parse(s, out v); }
        public static bool StringToInflationAdjustmentType(string s, out TInflationAdjustmentType v) { return Parse(s, out v); }
        public static bool StringToOptimizationType(string s, out TOptimizationType v) { return Parse(s, out v); }
        public static bool StringToPortfolioAttributeType(string s, out TPortfolioAttributeType v) { return Parse(s, out v); }
        public static bool StringToRegressionType(string s, out TRegressionType v) { return Parse(s, out v); }
        public static bool StringToRiskBudgetsType(string s, out TRiskBudgetsType v) { return Parse(s, out v); }
        public static bool StringToSimulationType(string s, out TSimulationType v) { return Parse(s, out v); }
        public static bool StringToTaxType(string s, out TEffectiveTaxRate v) { return Parse(s, out v); }
        public static bool StringToUtilityType(string s, out TUtilityType v) { return Parse(s, out v); }
        public static bool StringToWealthAnalysisType(string s, out TWealthAnalysisType v) { return Parse(s, out v); }

        public static bool EnumStringToCalculationType(string s, out TCalculationType v) { return Parse(s, out v); }
        public static bool EnumStringToCashFlowLimitType(string s, out TCashFlowLimitType v) { return Parse(s, out v); }
        public static bool EnumStringToCashFlowRuleType(string s, out TCashFlowRuleType v) { return Parse(s, out v); }
        public static bool EnumStringToPortfolioAttributeType(string s, out TPortfolioAttributeType v) { return Parse(s, out v); }
        public static bool EnumStringToReturnType(string s, out TAssetReturnEstimates v) { return Parse(s, out v); }
        public static bool EnumStringToRiskType(string s, out TAssetRiskEstimates v) { return Parse(s, out v); }

        public static bool XMLEnumStringToCashFlowDirectionType(string s, out CashFlowDirectionType v) { return Parse(s, out v); }
        public static bool XMLEnumStringToCashFlowLimitType(string s, out CashFlowRuleLimitType v) { return Parse(s, out v); }
        public static bool XMLEnumStringToCashFlowPeriodicityType(string s, out CashFlowPeriodicityType v) { return Parse(s, out v); }

        #endregion

        #region Display modes

        /// <summary>Dates show as dates, rates and weights as percentages, amounts as currency, counts and
        /// identifiers as integers, names and choices as text.</summary>
        public static TDisplayMode CashFlowParameterTypeToDisplayMode(TCashFlowParameterType type)
        {
            // An undefined numeric value formats as digits, matches no test, and falls through to
            // tdmGeneral.
            string name = type.ToString();
            // The tests run in this order and are case-sensitive substring checks. A name
            // containing both "Date" and "Amount" is a date, and "MinAmount" is currency before
            // the "Min" test is reached.
            if (name.Contains("Date")) return TDisplayMode.tdmDate;
            if (name.Contains("Amount")) return TDisplayMode.Currency;
            if (name.Contains("Rate") || name.Contains("Growth") || name.Contains("Weight") || name.Contains("Surplus")
                || name.Contains("Min") || name.Contains("Max") || name.EndsWith("Limit")) return TDisplayMode.Percent;
            // && binds tighter than ||, so the periodicity exclusion applies only to names
            // containing "Window"; "Index" and "Asset" must match exactly.
            if (name.Contains("ID") || name == "Index" || name == "Asset" || name.Contains("Window") && !name.Contains("Periodicity")) return TDisplayMode.Integer;
            return TDisplayMode.tdmGeneral;
        }

        public static TDisplayMode ConstraintValueTypeToDisplayMode(TConstraintValueType type)
        {
            // Every value not listed here, including undefined ones, shows as a percentage.
            switch (type)
            {
                case TConstraintValueType.eDollars:
                case TConstraintValueType.AsAbsoluteValue:
                case TConstraintValueType.AbsoluteValue:
                    return TDisplayMode.Currency;
                case TConstraintValueType.RATIO:
                case TConstraintValueType.CONSTRAINT_VALUE_RATIO:
                case TConstraintValueType.Beta:
                    return TDisplayMode.Decimal;
                default:
                    return TDisplayMode.Percent;
            }
        }

        /// <summary>Ratios, betas and statistics of shape show as decimals, values and wealth as currency,
        /// counts as integers; returns, risks, weights and probabilities as percentages.</summary>
        public static TDisplayMode PortfolioAttributeTypeToDisplayMode(TPortfolioAttributeType type)
        {
            string name = type.ToString();
            // Matches are case-insensitive substrings, and this decimal test runs first. So a name
            // like "BetaValue" is a decimal, not currency. "Alpha" counts only when "Return" does
            // not follow it anywhere later in the name.
            if (Regex.IsMatch(name, "Ratio|Beta|Skew|Kurtosis|Alpha(?!.*Return)|TStat|Utility|Correlation|RSquared", RegexOptions.IgnoreCase)) return TDisplayMode.Decimal;
            if (Regex.IsMatch(name, "Value|Wealth|Dollar|Amount|Income", RegexOptions.IgnoreCase)) return TDisplayMode.Currency;
            // Anything left over, including an undefined value's digit string, shows as a
            // percentage.
            if (Regex.IsMatch(name, "Count|Number|Period", RegexOptions.IgnoreCase)) return TDisplayMode.Integer;
            return TDisplayMode.Percent;
        }

        #endregion

        #region Images and machine

        private static Bitmap Blank(int width, int height, Color color)
        {
            // Each call creates a new bitmap the caller owns and must dispose; the Graphics used
            // to fill it is disposed here.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(color);
            return bitmap;
        }

        // The product's artwork is not in this code: these are blank placeholders of the sizes the
        // forms lay out.
        public static Icon GetGXIcon() { using (Bitmap b = Blank(32, 32, Color.SteelBlue)) return Icon.FromHandle(b.GetHicon()); }
        /// <summary>
        /// Each getter returns a new bitmap of a fixed size, so repeated calls never share one
        /// instance.
        /// </summary>
        public static Bitmap GetAlmeRioLogo() { return Blank(120, 40, Color.White); }
        public static Bitmap GetAlmeRioBanner() { return Blank(600, 60, Color.White); }
        public static Bitmap GetAlmeRioBannerLeftAlign() { return Blank(400, 60, Color.White); }
        public static Bitmap GetAlmeRioBannerLeftAlignBackground() { return Blank(800, 60, Color.White); }
        public static Bitmap GetAlmeRioWelcomeLeftBar() { return Blank(160, 600, Color.White); }
        public static Bitmap GetPortfolioLabsTitle() { return Blank(300, 50, Color.White); }
        public static Bitmap GetBoxAndWhiskersLegend() { return Blank(200, 80, Color.White); }

        /// <summary>A grey, half-transparent image laid over a screen while a call is in progress.</summary>
        public static Bitmap GetGreySemiTransparentOverlay() { return Blank(64, 64, Color.FromArgb(128, Color.Gray)); }

        public static string GetComputerDomainName()
        {
            // The domain reported by the local machine's IP configuration; no user account is
            // involved.
            return System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
        }

        #endregion

        #region Model utilities, as BelteTro.Utility holds them

        /// <summary>
        /// Each member in this region forwards its arguments unchanged to BelteTro.Utility. What
        /// the lists contain, and how the tax conversions and the quarterly parsing behave, is
        /// decided there.
        /// </summary>
        public static List<TAssetRiskEstimates> RiskViewsTypes { get { return BelteTro.Utility.RiskViewsTypes; } }
        public static List<TAssetReturnEstimates> ReturnViewsTypes { get { return BelteTro.Utility.ReturnViewsTypes; } }
        /// <summary>
        /// checkAfterTax is passed through as given; whether after-tax types count as views depends
        /// on the model utility.
        /// </summary>
        public static bool IsRiskTypeViews(TAssetRiskEstimates riskType, bool checkAfterTax) { return BelteTro.Utility.IsRiskTypeViews(riskType, checkAfterTax); }
        public static bool IsReturnTypeViews(TAssetReturnEstimates returnType, bool checkAfterTax) { return BelteTro.Utility.IsReturnTypeViews(returnType, checkAfterTax); }
        public static TAssetRiskEstimates GetAfterTaxRiskType(TAssetRiskEstimates t) { return BelteTro.Utility.GetAfterTaxRiskType(t); }
        public static TAssetRiskEstimates GetPreTaxRiskType(TAssetRiskEstimates t) { return BelteTro.Utility.GetPreTaxRiskType(t); }
        public static TAssetReturnEstimates GetAfterTaxReturnType(TAssetReturnEstimates t) { return BelteTro.Utility.GetAfterTaxReturnType(t); }
        public static TAssetReturnEstimates GetPreTaxReturnType(TAssetReturnEstimates t) { return BelteTro.Utility.GetPreTaxReturnType(t); }
        public static DateTime QuarterlyStringToDateTime(string s) { return BelteTro.Utility.QuarterlyStringToDateTime(s); }

        #endregion
    }
}
