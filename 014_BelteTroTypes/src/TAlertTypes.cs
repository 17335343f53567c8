using System.Linq;

namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible self-maintained/general type Alert displays.  
    /// These can occur in all interfaces and can be evoked through the LogManager. 
    /// They have two basic types: Warning (with Yes/No option) or Info (with OK option).
    /// </summary>
    public enum TAlertTypes 
    {
        /// <summary>
        /// Values are implicit, counting from 0 in declaration order. Here SaveCaseFileChanges is 0
        /// and DuplicateTimeSeries is 14.
        /// </summary>
        SaveCaseFileChanges,           /// Warn if user attempts to save over a case file that has an older format (and save as new case file) (CaseFilesWindow)
        ClearLogs,                     /// Warn if user attempts to clear logs (ManageLogsWindow)
        LoadLegacy,                    /// Warn if user attempts to load a legacy case file
        LegacyLoadFail,                /// Warn if a legacy load fails - can't be corrected by backup method
        LoadFail,                      /// Warn if any sort of case file load fails
        ReportPrereqFail,              /// All report pre-requisites not met - requires manual fix
        TimeSeriesUnzipFail,           /// Error when a zip file cannot be extracted
        TimeSeriesMissingFile,         /// Actual data is missing from repository
        TimeSeriesMissingSchema,       /// Repository schema.csv is missing
        TimeSeriesValidationError,     /// Repository schema is missing or not readable
        MissingTimeSeries,             /// could not file a particular time series
        /// <summary>
        /// Inserting a member before the end renumbers every alert after it, so new alerts belong
        /// at the end.
        /// </summary>
        InvalidPasteFormat,
        PortfolioLimitExceeded,        /// if an attempt to paste an asset causes the allowed assets per portfolio to be exceeded
        SaveCaseFileChangesAfterException, /// special alert to indicate an OutdatedCaseFile is saved over immediately following a system exception - user is asked to wait before attempting further changes
        DuplicateTimeSeries,           /// What to do if user attempts to add a time series that is already in model
    };
}
