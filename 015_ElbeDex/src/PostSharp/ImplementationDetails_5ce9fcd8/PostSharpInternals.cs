/*
 * Holds shared logging helpers. DebugLogger looks up one log4net logger per screen or helper class
 * in its static constructor. It also wraps DebugFormat with a per-thread flag, so a log call made
 * while another is running on the same thread is dropped instead of nested. IndentationState keeps
 * a per-thread nesting depth and turns it into leading spaces. Callers such as SetCurrentForm
 * check IsDebugEnabled, log with GetIndentString, then Indent, and Unindent in a finally block
 * only if they indented.
 */
using log4net;
using System;
using System.Threading;
using System.Diagnostics;
namespace PostSharp.ImplementationDetails_5ce9fcd8
{
    [DebuggerNonUserCode]
    internal static class DebugLogger
    {
        /// <summary>
        /// Per-thread reentrancy guard that is true while this thread is inside a wrapper below;
        /// being ThreadStatic, it starts false on every thread and never silences another thread.
        /// </summary>
        [ThreadStatic]
        private static bool isLogging;

        public static readonly ILog ConstraintsLog;

        public static readonly ILog DefinePortfoliosLog;

        public static readonly ILog ExposureToLossLog;

        public static readonly ILog FactorAnalysisLog;

        public static readonly ILog FeedbackSubmissionLog;

        public static readonly ILog HigherMomentsLog;

        public static readonly ILog LicensingLog;

        public static readonly ILog MainFormLog;

        public static readonly ILog POptimizationLog;

        public static readonly ILog PortfolioAttributesLog;

        public static readonly ILog ReportConfigLog;

        public static readonly ILog ReturnLog;

        public static readonly ILog RiskLog;

        public static readonly ILog RiskBudgetsLog;

        public static readonly ILog SelectAssetsLog;

        public static readonly ILog TaxesLog;

        public static readonly ILog WealthAnalysisLog;

        public static readonly ILog GuiClientHelperLog;

        public static readonly ILog RecentItemsControlLog;

        public static readonly ILog WealthConfigurationLog;

        public static readonly ILog FlowControlLog;

        /// <summary>
        /// Resolves every logger once by name through log4net's LogManager, so the dotted names
        /// place them all under the ElbeDex logger hierarchy.
        /// </summary>
        static DebugLogger()
        {
            ConstraintsLog = LogManager.GetLogger("ElbeDex.FormConstraints");
            DefinePortfoliosLog = LogManager.GetLogger("ElbeDex.FormDefinePortfolios");
            ExposureToLossLog = LogManager.GetLogger("ElbeDex.FormExposureToLoss");
            FactorAnalysisLog = LogManager.GetLogger("ElbeDex.FormFactorAnalysis");
            FeedbackSubmissionLog = LogManager.GetLogger("ElbeDex.FormFeedbackSubmission");
            HigherMomentsLog = LogManager.GetLogger("ElbeDex.FormHigherMoments");
            LicensingLog = LogManager.GetLogger("ElbeDex.FormLicensing");
            MainFormLog = LogManager.GetLogger("ElbeDex.FormMain");
            POptimizationLog = LogManager.GetLogger("ElbeDex.FormPOptimization");
            PortfolioAttributesLog = LogManager.GetLogger("ElbeDex.FormPortfolioAttributes");
            ReportConfigLog = LogManager.GetLogger("ElbeDex.FormReportConfig");
            ReturnLog = LogManager.GetLogger("ElbeDex.FormReturn");
            RiskLog = LogManager.GetLogger("ElbeDex.FormRisk");
            RiskBudgetsLog = LogManager.GetLogger("ElbeDex.FormRiskBudgets");
            SelectAssetsLog = LogManager.GetLogger("ElbeDex.FormSelectAssets");
            TaxesLog = LogManager.GetLogger("ElbeDex.FormTaxes");
            WealthAnalysisLog = LogManager.GetLogger("ElbeDex.FormWealthAnalysis");
            GuiClientHelperLog = LogManager.GetLogger("ElbeDex.GUIClientHelper");
            RecentItemsControlLog = LogManager.GetLogger("ElbeDex.RecentItemsControl");
            WealthConfigurationLog = LogManager.GetLogger("ElbeDex.FormWealthConfiguration");
            FlowControlLog = LogManager.GetLogger("ElbeDex.WFFlowControl");
        }

        public static void DebugFormat(ILog logger, string format, object[] args)
        {
            // A format argument whose ToString logs again would re-enter here; that nested call
            // returns without output instead of recursing.
            if (isLogging)
            {
                return;
            }
            isLogging = true;
            try
            {
                logger.DebugFormat(format, args);
            }
            finally
            {
                // Reset in finally so an exception from the logger or from an argument's ToString
                // does not leave this thread silenced.
                isLogging = false;
            }
        }

        /// <summary>
        /// Same guard as DebugFormat, with two arguments passed separately.
        /// </summary>
        public static void DebugFormat2(ILog logger, string format, object arg0, object arg1)
        {
            if (isLogging)
            {
                return;
            }
            isLogging = true;
            try
            {
                logger.DebugFormat(format, arg0, arg1);
            }
            finally
            {
                isLogging = false;
            }
        }

        /// <summary>
        /// Same guard again, for three separate arguments.
        /// </summary>
        public static void DebugFormat3(ILog logger, string format, object arg0, object arg1, object arg2)
        {
            if (isLogging)
            {
                return;
            }
            isLogging = true;
            try
            {
                logger.DebugFormat(format, arg0, arg1, arg2);
            }
            finally
            {
                isLogging = false;
            }
        }
    }
    [DebuggerNonUserCode]
    internal static class IndentationState
    {
        /// <summary>
        /// The ThreadLocal instance is shared through the AppDomain, while its value, the depth, is
        /// kept separately for each thread.
        /// </summary>
        private static ThreadLocal<int> indentLevel;

        static IndentationState()
        {
            // Looks in an AppDomain data slot under a fixed key, so every class in the domain that
            // reads this key uses the same counter.
            indentLevel = (ThreadLocal<int>)AppDomain.CurrentDomain.GetData("PostSharp.Patterns.Diagnostics.IndentationLevel");
            if (indentLevel == null)
            {
                AppDomain.CurrentDomain.SetData("PostSharp.Patterns.Diagnostics.IndentationLevel", new ThreadLocal<int>());
                // Read back after storing so the field holds exactly the instance kept in the
                // slot.
                indentLevel = (ThreadLocal<int>)AppDomain.CurrentDomain.GetData("PostSharp.Patterns.Diagnostics.IndentationLevel");
            }
        }

        public static void Indent()
        {
            indentLevel.Value += 1;
        }

        /// <summary>
        /// Each Unindent must match one earlier Indent on the same thread, as SetCurrentForm does
        /// in its finally block.
        /// </summary>
        public static void Unindent()
        {
            indentLevel.Value -= 1;
        }

        private static int GetIndentLevel()
        {
            return indentLevel.Value;
        }

        /// <summary>
        /// Two spaces per level, so a depth of 3 gives six spaces; a negative depth would make the
        /// string constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public static string GetIndentString()
        {
            return new string(' ', GetIndentLevel() * 2);
        }
    }
}
