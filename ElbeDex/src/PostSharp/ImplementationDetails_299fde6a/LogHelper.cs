/*
 * Provides one shared log4net logger per screen or helper and three wrappers that write debug
 * messages with one, two or three format arguments. All loggers are created once in the static
 * constructor and never reassigned. Each wrapper sets a per-thread flag while it logs and returns
 * at once if the flag is already set. A log call made on the same thread while another is still
 * running, for example from an argument's ToString, is therefore dropped instead of recursing.
 * Callers such as WFFlowControl test IsDebugEnabled first, so arguments are only passed when debug
 * output is on.
 */
using System;
using log4net;

namespace PostSharp.ImplementationDetails_299fde6a
{
    [System.Diagnostics.DebuggerNonUserCode]
    internal static class LogHelper
    {
        /// <summary>
        /// Each thread gets its own copy, starting false, so logging on one thread never suppresses
        /// logging on another.
        /// </summary>
        [ThreadStatic]
        private static bool isLogging;

        /// <summary>
        /// Readonly and assigned only in the static constructor, so every caller sees the same
        /// logger for the whole run.
        /// </summary>
        public static readonly ILog ConstraintsLogger;
        public static readonly ILog DefinePortfoliosLogger;
        public static readonly ILog ExposureToLossLogger;
        public static readonly ILog FactorAnalysisLogger;
        public static readonly ILog FeedbackSubmissionLogger;
        public static readonly ILog HigherMomentsLogger;
        public static readonly ILog LicensingLogger;
        public static readonly ILog MainFormLogger;
        public static readonly ILog POptimizationLogger;
        public static readonly ILog PortfolioAttributesLogger;
        public static readonly ILog ReportConfigLogger;
        public static readonly ILog ReturnLogger;
        public static readonly ILog RiskLogger;
        public static readonly ILog RiskBudgetsLogger;
        public static readonly ILog SelectAssetsLogger;
        public static readonly ILog TaxesLogger;
        public static readonly ILog WealthAnalysisLogger;
        public static readonly ILog GuiClientHelperLogger;
        public static readonly ILog RecentItemsControlLogger;
        public static readonly ILog WealthConfigurationLogger;
        public static readonly ILog FlowControlLogger;

        /// <summary>
        /// Logger names follow the "ElbeDex.&lt;Type&gt;" pattern, so log4net configuration
        /// can filter each screen separately.
        /// </summary>
        static LogHelper()
        {
            // log4net hands back the same instance for a given name, so any other code asking for
            // these names writes to the same loggers.
            ConstraintsLogger = LogManager.GetLogger("ElbeDex.FormConstraints");
            DefinePortfoliosLogger = LogManager.GetLogger("ElbeDex.FormDefinePortfolios");
            ExposureToLossLogger = LogManager.GetLogger("ElbeDex.FormExposureToLoss");
            FactorAnalysisLogger = LogManager.GetLogger("ElbeDex.FormFactorAnalysis");
            FeedbackSubmissionLogger = LogManager.GetLogger("ElbeDex.FormFeedbackSubmission");
            HigherMomentsLogger = LogManager.GetLogger("ElbeDex.FormHigherMoments");
            LicensingLogger = LogManager.GetLogger("ElbeDex.FormLicensing");
            MainFormLogger = LogManager.GetLogger("ElbeDex.FormMain");
            POptimizationLogger = LogManager.GetLogger("ElbeDex.FormPOptimization");
            PortfolioAttributesLogger = LogManager.GetLogger("ElbeDex.FormPortfolioAttributes");
            ReportConfigLogger = LogManager.GetLogger("ElbeDex.FormReportConfig");
            ReturnLogger = LogManager.GetLogger("ElbeDex.FormReturn");
            RiskLogger = LogManager.GetLogger("ElbeDex.FormRisk");
            RiskBudgetsLogger = LogManager.GetLogger("ElbeDex.FormRiskBudgets");
            SelectAssetsLogger = LogManager.GetLogger("ElbeDex.FormSelectAssets");
            TaxesLogger = LogManager.GetLogger("ElbeDex.FormTaxes");
            WealthAnalysisLogger = LogManager.GetLogger("ElbeDex.FormWealthAnalysis");
            GuiClientHelperLogger = LogManager.GetLogger("ElbeDex.GUIClientHelper");
            RecentItemsControlLogger = LogManager.GetLogger("ElbeDex.RecentItemsControl");
            WealthConfigurationLogger = LogManager.GetLogger("ElbeDex.FormWealthConfiguration");
            FlowControlLogger = LogManager.GetLogger("ElbeDex.WFFlowControl");
        }

        /// <summary>
        /// Three-argument form; the numbered siblings below differ only in how many arguments they
        /// forward.
        /// </summary>
        public static void DebugFormat(ILog logger, string format, object arg0, object arg1, object arg2)
        {
            // A nested call on this thread is dropped silently rather than queued.
            if (isLogging)
            {
                return;
            }
            isLogging = true;
            // The finally block clears the flag even if the logger or a formatter throws;
            // otherwise this thread would never log again.
            try
            {
                logger.DebugFormat(format, arg0, arg1, arg2);
            }
            finally
            {
                isLogging = false;
            }
        }

        /// <summary>
        /// One-argument variant, guarded the same way.
        /// </summary>
        public static void DebugFormat2(ILog logger, string format, object arg0)
        {
            if (isLogging)
            {
                return;
            }
            isLogging = true;
            try
            {
                logger.DebugFormat(format, arg0);
            }
            finally
            {
                isLogging = false;
            }
        }

        /// <summary>
        /// Two-argument variant, guarded the same way; WFFlowControl.SetCurrentForm uses it.
        /// </summary>
        public static void DebugFormat3(ILog logger, string format, object arg0, object arg1)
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
    }
}
