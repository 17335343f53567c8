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
        DuplicateTimeSeries,           /// What to do if user attempts to add a time series that is already in model,
        // Names the parts use beside the ones above.
        ERROR = 15,
        PasteFormatError = 16,
        WealthAnalysisSelectdPortfoliosReachedMaximum = 17,
        ALERT_TYPE_CLOSE_FILE = 18,
        ALERT_TYPE_FORCE_CLOSE_FILE = 19,
        ALERT_TYPE_CONVERT_FILE = 20,
        ALERT_TYPE_CONVERT_ERROR = 21,
        ALERT_TYPE_LOAD_CASE_FAIL = 22,
        ALERT_TYPE_PASTEERROR = 23,
        ALERT_TYPE_POPUP_CLEAR = 24,
        ALERT_TYPE_PRINT_ERROR = 25,
        ALERT_TYPE_TIME_SERIES_FILE_NOT_FOUND = 26,
        ALERT_TYPE_TIME_SERIES_FILE_INVALID = 27,
        ALERT_TYPE_TIME_SERIES_VALIDATION_SCHEMA_NOT_FOUND = 28,
        ALERT_TYPE_UPDATE_ERROR = 29,
        ALERT_TYPE_MAX_PORTFOLIOS_EXCEEDED = 30,
        ALERT_TYPE_MULTIPLE_STORED_PROC_ENTRY = 31,
        TALERT_UnexpectedError_SaveCase_Query = 32,
        TALERT_LeaveCurrentAnalysis_Query = 33,
        TALERT_Error = 34,
        TALERT_ConvertWPACaseFile_Query = 35,
        LOGS_DELETE = 36,
        eCustomError = 37,
        Warning = 38,
        ExceptionMessageSaveAs = 39,
        CloseCaseFileMessageSave = 40,
        LoadCaseFileFailed = 41,
        DoYouWantToConvertLegacyFile = 42,
        TAlertTypes_Question = 43,
        MissingMessageConfiguration = 44
    };
}
