/*
 * Turns main-window GUI actions into scenario variable updates, session preference changes and
 * synchronous session messages, and assembles the package export. Most setters log their arguments
 * at debug level and forward one value to SetScenarioVariable under TScenarioID.Default, together
 * with a callbackID naming the GUI element that asked. Appearance setters write an appearance
 * preference, and two of them also change the current thread's culture number formats. Case file
 * save and load, MAT export and wealth matrix export each build one Message and send it
 * synchronously. A package export runs PrepModelForIXDEVIOPackage, then
 * SaveIXDEVIOPackageInformationFileAs, then SaveCaseFile, then zips the resulting files, and it
 * needs that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using log4net;
using System.Xml;

using BelteTroTypes;
using WPA30Messaging;
using EvdeNor.Datasets;
using BelteTro;
using static BelteTro.TimeSeries;
using WPA30Session;
using static WPA30Session.UserPreferences;

using Message = WPA30Messaging.Message;

namespace EvdeNor
{
    /// <summary>
    /// Main window controller. It is built from the session handed to the ViewController base and
    /// relies on that session's synchronous message handling for every request it sends.
    /// </summary>
    public class MainViewController : ViewController, IMessagingCallback
    {
        protected event Action<Boolean> MessageEvent;

        /// <summary>
        /// Null until InitializeFormMainDataSet creates it or the MainDataSet setter assigns it.
        /// InitializeBaseCurrencyTable reads it through MainDataSet, so it must be non-null before
        /// that method runs.
        /// </summary>
        private FormMainDataSet m_FormMainDataSet;
        /// <summary>
        /// Local flag exposed through AllowDuplicateAssets. SetAllowDuplicateAssets writes the
        /// session system preference instead and leaves this field unchanged.
        /// </summary>
        private Boolean m_AllowDuplicateAssets = false;




        /***********************************************************************************************
         * CONSTRUCTOR 
         * 
         * 
         * *********************************************************************************************/

        /// <summary>
        /// Constructor for MainViewController. 
        /// </summary>
        /// <param name="session">WPA Session.</param>
        public MainViewController(Session session)
            : base(session)
        {
        }




        #region Public Getters/Setters


        /// <summary>
        /// The setter swaps the whole data set and does not rerun the base currency fill. Once this
        /// holds a non-null set, InitializeFormMainDataSet leaves it as it is.
        /// </summary>
        public FormMainDataSet MainDataSet
        {
            get { return m_FormMainDataSet; }
            set { m_FormMainDataSet = value; }
        }

        /// <summary>
        /// Plain get and set of the local flag. Changing it sends no message and stores no
        /// preference.
        /// </summary>
        public Boolean AllowDuplicateAssets
        {
            get { return m_AllowDuplicateAssets; }
            set { m_AllowDuplicateAssets = value; }
        }


        #endregion Public Getters/Setters




        #region Message Passing Public Functions

        //*********************************
        public void SetAdjustReturnsForInflation(Boolean adjustReturnsForInflation, TGUIElementID callbackID)
        {
            // The IsDebugEnabled check skips building the format arguments when debug logging is
            // off. The tripled braces print a literal brace on each side of the value, so the log
            // shows this = {value}. Every public method in this class begins with the same guarded
            // log line.
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetAdjustReturnsForInflation(this = {{{0}}}, {1}, {{{2}}})", this, adjustReturnsForInflation, callbackID);
            
            // Every SetScenarioVariable call in this class targets TScenarioID.Default, so no
            // other scenario can be changed through this controller.
            this.SetScenarioVariable(TScenarioParameterID.AdjustReturnsForInflation, callbackID, adjustReturnsForInflation, TScenarioID.Default);
        }



        //*********************************
        public void SetBaseCurrency(String denominatedFX, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetBaseCurrency(this = {{{0}}}, \"{1}\", {{{2}}})", this, denominatedFX, callbackID);

            // The currency code string goes through exactly as received. It is not checked here
            // against the codes in the base currency table.
            SetScenarioVariable(TScenarioParameterID.BaseCurrency, callbackID, denominatedFX, TScenarioID.Default);
        }



        //*********************************
        public void SetStartDate(DateTime date, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetStartDate(this = {{{0}}}, {{{1}}}, {{{2}}})", this, date, callbackID);

            // Start and end dates are sent separately. Nothing here checks that the start date
            // comes before the end date.
            this.SetScenarioVariable(TScenarioParameterID.StartDate, callbackID, date, TScenarioID.Default);
        }



        //*********************************
        public void SetEndDate(DateTime date, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetEndDate(this = {{{0}}}, {{{1}}}, {{{2}}})", this, date, callbackID);

            // Each date update is its own scenario write, so the two dates can disagree between
            // the two calls.
            this.SetScenarioVariable(TScenarioParameterID.EndDate, callbackID, date, TScenarioID.Default);
        }



        /// <summary>
        /// This function sets the Use Zenrifen Market Portfolio from the GUI
        /// </summary>
        /// <param name="value"> True/False value</param>
        /// <param name="callbackID"> Identifies source of message call, for view refresh purposes </param>
        public void SetUseZenrifenMarketPortfolio(Boolean value, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetUseZenrifenMarketPortfolio(this = {{{0}}}, {1}, {{{2}}})", this, value, callbackID);

            // The Boolean is stored as the scenario parameter with no further handling here.
            SetScenarioVariable(TScenarioParameterID.UseZenrifenMarketPortfolio, callbackID, value, TScenarioID.Default);
        }



        /// <summary>
        /// This function sets the Use After Tax Returns from the GUI
        /// </summary>
        /// <param name="useAfterTax"> True/False value</param>
        /// <param name="callbackID"> Identifies source of message call, for view refresh purposes </param>
        public void SetUseAfterTax(Boolean useAfterTax, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetUseAfterTax(this = {{{0}}}, {1}, {{{2}}})", this, useAfterTax, callbackID);

            // Same pattern as the other Boolean scenario setters: log, then one scenario write.
            SetScenarioVariable(TScenarioParameterID.UseAfterTax, callbackID, useAfterTax, TScenarioID.Default);
        }



        /// <summary>
        /// This function sets whether or not duplicate assets are allowed in profile and portfolios
        /// </summary>
        /// <param name="allowDuplicates">"True" to allow duplicates in profile and portfolios.</param>
        public void SetAllowDuplicateAssets(Boolean allowDuplicates)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetAllowDuplicateAssets(this = {{{0}}}, {1})", this, allowDuplicates);

            // Stored as a system preference, not a scenario variable, so this call takes no
            // callbackID and targets no view.
            m_Session.Preferences.SetSystemPreference(TSystemPreferences.AllowDuplicateAssets, allowDuplicates);
        }



        /// <summary>
        /// Sets Risk Free Rate in scenario
        /// </summary>
        /// <param name="rate">Risk free rate</param>
        public void SetRiskFreeRate(Double rate, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetRiskFreeRate(this = {{{0}}}, {1}, {{{2}}})", this, rate, callbackID);

            // The Double goes through unchanged. No range check or unit conversion happens here,
            // and the same holds for the other rate and horizon setters below.
            SetScenarioVariable(TScenarioParameterID.RiskFreeRate, callbackID, rate, TScenarioID.Default);
        }



        /// <summary>
        /// Sets Inflation Rate in scenario
        /// </summary>
        /// <param name="rate">Inflation rate</param>
        public void SetInflationRate(Double rate, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetInflationRate(this = {{{0}}}, {1}, {{{2}}})", this, rate, callbackID);

            // Inflation rate is forwarded as given, like the risk free rate.
            SetScenarioVariable(TScenarioParameterID.InflationRate, callbackID, rate, TScenarioID.Default);
        }



        /// <summary>
        /// Sets Market Return Rate in scenario
        /// </summary>
        /// <param name="rate">Market return rate</param>
        public void SetMarketReturnRate(Double rate, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetMarketReturnRate(this = {{{0}}}, {1}, {{{2}}})", this, rate, callbackID);

            // Market return rate is forwarded as given.
            SetScenarioVariable(TScenarioParameterID.MarketReturnRate, callbackID, rate, TScenarioID.Default);
        }



        /// <summary>
        /// Sets Annuity Horizon in scenario
        /// </summary>
        /// <param name="horizon">Annuity horizon</param>
        public void SetAnnuityHorizon(Double horizon, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetAnnuityHorizon(this = {{{0}}}, {1}, {{{2}}})", this, horizon, callbackID);

            // Annuity horizon is a Double, so fractional values pass through unchanged.
            SetScenarioVariable(TScenarioParameterID.AnnuityHorizon, callbackID, horizon, TScenarioID.Default);
        }



        /// <summary>
        /// Sets Portfolio Value in scenario
        /// </summary>
        /// <param name="value">Portfolio Value</param>
        public void SetPortfolioValue(Double value, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetPortfolioValue(this = {{{0}}}, {1}, {{{2}}})", this, value, callbackID);

            // Portfolio value is forwarded unchanged. A zero or negative value is not rejected
            // here.
            SetScenarioVariable(TScenarioParameterID.PortfolioValue, callbackID, value, TScenarioID.Default);
        }



        /// <summary>
        /// Sets SimulationType in scenario
        /// </summary>
        /// <param name="simType">Simulation Type</param>
        public void SetSimulationType(TSimulationType simType, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetSimulationType(this = {{{0}}}, {{{1}}}, {{{2}}})", this, simType, callbackID);

            // Enumerations use the SetScenarioVariable overload that takes the enum Type plus its
            // integer value, so the receiver can rebuild a TSimulationType from the int.
            SetScenarioVariable(TScenarioParameterID.SimulationType, callbackID, typeof(TSimulationType), (int) simType, TScenarioID.Default);
        }



        /// <summary>
        /// Sets SimulationType in scenario from string (enumstring passed from GUI)
        /// </summary>
        /// <param name="enumString">Simulation Type String</param>
        public void SetSimulationType(String enumString, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetSimulationType(this = {{{0}}}, \"{1}\", {{{2}}})", this, enumString, callbackID);

            // The callee must assign an out argument, so the value it writes replaces this
            // _default initializer and that value is what gets sent. Whatever the conversion
            // returns, if anything, is not checked.
            TSimulationType simType = TSimulationType._default;
            Utility.StringToSimulationType(enumString, out simType);
            // Delegates to the enum overload so the Type plus int encoding lives in one place.
            this.SetSimulationType(simType, callbackID);
        }



        /// <summary>
        /// Sets NumberOfPaths in scenario
        /// </summary>
        /// <param name="numPaths">NumberOfPaths</param>
        public void SetNumberOfPaths(Int32 numPaths, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetNumberOfPaths(this = {{{0}}}, {1}, {{{2}}})", this, numPaths, callbackID);

            // The path count is forwarded as an Int32 with no lower bound check here, so zero or
            // negative counts reach the scenario as they are.
            SetScenarioVariable(TScenarioParameterID.NumPaths, callbackID, numPaths, TScenarioID.Default);
        }



        /// <summary>
        /// Sets Time Horizon in scenario
        /// </summary>
        /// <param name="horizon">Time Horizon</param>
        public void SetTimeHorizon(Double horizon, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetTimeHorizon(this = {{{0}}}, {1}, {{{2}}})", this, horizon, callbackID);

            // Time horizon is a Double scenario parameter, separate from the annuity horizon.
            SetScenarioVariable(TScenarioParameterID.TimeHorizon, callbackID, horizon, TScenarioID.Default);
        }



        ///<summary>Set seed block size in simulation.</summary>
        ///<param name="blockSize">Size of seed blocks.</param>
        public void SetBlockSize(Int32 blockSize, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetBlockSize(this = {{{0}}}, {1}, {{{2}}})", this, blockSize, callbackID);

            // Block size is forwarded unchanged.
            SetScenarioVariable(TScenarioParameterID.BlockSize, callbackID, blockSize, TScenarioID.Default);
        }



        /// <summary>
        /// Locks random number seed during simulation
        /// </summary>
        /// <param name="lockSeed">True to lock the seed.</param>
        public void SetLockSimulationSeed(Boolean lockSeed, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetLockSimulationSeed(this = {{{0}}}, {1}, {{{2}}})", this, lockSeed, callbackID);

            // Forwards the seed lock flag. What a locked seed does is left to the scenario side.
            SetScenarioVariable(TScenarioParameterID.LockSimulationSeed, callbackID, lockSeed, TScenarioID.Default);
        }



        /// <summary>
        /// Set calculation type in scenario.  
        /// </summary>
        /// <param name="enumString"></param>
        /// <param name="callbackID"></param>
        public void SetCalculationType(String enumString, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetCalculationType(this = {{{0}}}, \"{1}\", {{{2}}})", this, enumString, callbackID);

            // The same out-parameter rule as the simulation type applies: the converter's
            // assignment replaces _Custom before the value is sent.
            TCalculationType calcType = TCalculationType._Custom;
            Utility.EnumStringToCalculationType(enumString, out calcType);
            // Sent with typeof(TCalculationType) and the int cast, the same encoding the
            // simulation type setter uses.
            SetScenarioVariable(TScenarioParameterID.CalculationType, callbackID, typeof(TCalculationType), (int)calcType, TScenarioID.Default);
        }



        //// <summary>
        /// Sets the application up to use Percent Formatting on the GUI.
        /// </summary>
        /// <param name="value">Use percent?</param>
        public void SetUsePercentFormatting(Boolean value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetUsePercentFormatting(this = {{{0}}}, {1})", this, value);

            // Only the preference changes here. Unlike decimal places and currency symbol, this
            // setting is not copied into the thread culture.
            m_Session.Preferences.SetAppearancePreference(TAppearancePreferences.UsePercentFormatting, value);
        }



        //// <summary>
        /// Sets the number of decimal places to use in GUI.
        /// </summary>
        /// <param name="value">Number decimal places</param>
        public void SetNumberDecimalPlaces(Int32 value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetNumberDecimalPlaces(this = {{{0}}}, {1})", this, value);

            // The preference is stored first. The lines below then make the value take effect
            // immediately for standard numeric format strings on this thread.
            m_Session.Preferences.SetAppearancePreference(TAppearancePreferences.DecimalPlaces, value);

            // Set Thread default NumberFormatInfo and UI Culture Info instances
            System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits = value;
            // CurrentCulture and CurrentUICulture are set separately because each has its own
            // NumberFormat object. Example with value 2: 0.1234 formatted as "N" gives 0.12, and
            // as "P" gives 12.34 followed by the culture's percent sign.
            System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalDigits = value;       
            // Percent digits get the same count as plain number digits, so one preference drives
            // both "N" and "P" output.
            System.Globalization.CultureInfo.CurrentCulture.NumberFormat.PercentDecimalDigits = value;
            System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.PercentDecimalDigits = value;
        }



        //// <summary>
        /// Sets the Currency Symbol to use.
        /// </summary>
        /// <param name="value">Currency Symbol</param>
        public void SetCurrencySymbol(String value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetCurrencySymbol(this = {{{0}}}, \"{1}\")", this, value);

            // Stored as a preference, then applied to the current thread's cultures so that "C"
            // formatting picks up the new symbol right away.
            m_Session.Preferences.SetAppearancePreference(TAppearancePreferences.CurrencySymbol, value);

            // Set symbol for thread currency format 
            System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol = value;
            // Placing the symbol before or after the amount still follows the culture's own
            // currency pattern. Only the symbol text changes.
            System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.CurrencySymbol = value;
        }



        //// <summary>
        /// Sets the flag defining whether or not money formatting will show up to the cents
        /// </summary>
        /// <param name="value">Show cents?</param>
        public void SetShowCents(Boolean value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetShowCents(this = {{{0}}}, {1})", this, value);

            // Only the preference is written. CurrencyDecimalDigits in the thread culture is not
            // touched by this call.
            m_Session.Preferences.SetAppearancePreference(TAppearancePreferences.ShowCurrencyDecimals, value);
        }



        //// <summary>
        /// Sets the number of assets to include in output reports when sorting by contribution.
        /// </summary>
        /// <param name="value">Number of assets to show.</param>
        public void SetNumberOfAssetsToShow(Int32 value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetNumberOfAssetsToShow(this = {{{0}}}, {1})", this, value);

            // The number is stored as given. A zero or negative count is not rejected here.
            m_Session.Preferences.SetAppearancePreference(TAppearancePreferences.NumberOfAssetsToShow, value);
        }



        //// <summary>
        /// Sets the path to time series loaded from the IXDEVIO database.
        /// </summary>
        /// <param name="value">Filepath to time series.</param>
        public void SetZenrifenTimeSeriesLocation(String value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetZenrifenTimeSeriesLocation(this = {{{0}}}, \"{1}\")", this, value);

            // The path string is stored without checking that it exists.
            m_Session.Preferences.SetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation, value);
        }


        
        /// <summary>
        /// Sets the path to time series saved by the user in the client located WPX file.
        /// </summary>
        /// <param name="value">Filepath to time series.</param>
        public void SetCustomTimeSeriesLocation(String value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetCustomTimeSeriesLocation(this = {{{0}}}, \"{1}\")", this, value);

            // The path string is stored without checking that it exists, like the Zenrifen
            // location.
            m_Session.Preferences.SetSystemPreference(TSystemPreferences.CustomTimeSeriesLocation, value);
        }



        //// <summary>
        /// Sets the location of the report templates.
        /// </summary>
        /// <param name="value">Path to report templates.</param>
        public void SetReportTemplateLocation(String value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetReportTemplateLocation(this = {{{0}}}, \"{1}\")", this, value);

            // Written to the CustomReportTemplateLocation system preference. The path is not
            // checked.
            m_Session.Preferences.SetSystemPreference(TSystemPreferences.CustomReportTemplateLocation, value);
        }



        //// <summary>
        /// Sets the print page numbers flag.
        /// </summary>
        /// <param name="flag">True = Print page numbers.</param>
        public void SetPrintPageNumbers(Boolean flag, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetPrintPageNumbers(this = {{{0}}}, {1}, {{{2}}})", this, flag, callbackID);

            // Unlike the other output options, this one is a scenario variable rather than a
            // preference, so it takes a callbackID.
            SetScenarioVariable(TScenarioParameterID.PrintPageNumbers, callbackID, flag, TScenarioID.Default);
        }



        //// <summary>
        /// Sets the application up to save a message log at exit.
        /// </summary>
        /// <param name="value">Save message log?</param>
        public void SetSaveMessageLog(Boolean value)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SetSaveMessageLog(this = {{{0}}}, {1})", this, value);

            // Stored as a system preference. Nothing else happens in this call.
            m_Session.Preferences.SetSystemPreference(TSystemPreferences.SaveMessageLog, value);
        }



        //// <summary>
        /// Builds a message asking if user wishes to proceed with loading a new time series after the time series
        /// source changed to a non-existant time series database.
        /// </summary>
        /// <param name="dbPath">The new database the user wants to specify as the database source</param>
        /// <param name="source">The time series source.</param>
        /// <returns>True to proceed.</returns>
        public Boolean ProceedWithTimeSeriesLoad ( String dbPath, TTimeSeriesSource source )
        {
            // Stays false on the failure branch and when the user picks Cancel. It becomes true
            // only on a non-failure response with no missing keys, or when the user picks OK.
            Boolean proceed = false;

            // Create the Setup Saved Scenario Data Retrieval Messages
            WPA30Messaging.Message msg = new WPA30Messaging.Message();
            // The database path and source travel together in one MSIDataRetrieval
            // SetupDataRetrieval request.
            msg.Subject = TMessageSubject.MSIDataRetrieval;
            msg.Action = TMessageAction.SetupDataRetrieval;
            msg.AddData(TMessageData.DatabasePath, dbPath);
            msg.AddData(TMessageData.TIME_SERIES_SOURCE, source);
            // Sent through the controller's HandleMessageSynchronous, while most other requests
            // here go straight to m_Session.HandleSynchronousMessage. The response carries either
            // an error description or the list of missing time series keys.
            Message res = this.HandleMessageSynchronous(msg);
            // Only RejectedFailure counts as failure. Any other code falls through to the branch
            // that reads TIME_SERIES_KEYS from the response.
            if (res.Code == TMessageResponseCode.RejectedFailure)
            {
                // Shows the response's own description when it has one, otherwise a generic line.
                // In both cases the method returns false.
                if(res.HasData(TMessageData.DescriptionString))
                    this.m_Session.AlertCustomHandler( (String)res.GetData(TMessageData.DescriptionString), "Error Loading Time Series", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
                else
                    this.m_Session.AlertCustomHandler( "No error information provided", "Error Loading Time Series", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Get information on missing time series from the messaging response.
               List<Key> mts = (List<Key>)res.GetData(TMessageData.TIME_SERIES_KEYS);
                // With an empty key list the load goes ahead without a dialog. With two missing
                // keys, both are listed and the user's OK or Cancel decides the result.
                if (mts.Count > 0)
                {
                    // Build a user message with information on what assets and portfolios don't have data.
                    String val = this.ConstructStringFromTimeSeriesKeyList(mts);
                    // Uses MessageBox.Show directly rather than the session's AlertCustomHandler,
                    // because this dialog needs an OK or Cancel answer.
                    DialogResult dr = MessageBox.Show(String.Format("Attention: the following time series were not found in the new database:\n\n{0}\nTo proceed and exclude the missing time series from your case file, click OK. To keep the existing database click Cancel", val), "Attention: Missing Time Series", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    // Any result other than OK, including closing the dialog, leaves proceed
                    // false.
                    if (dr == DialogResult.OK)
                        proceed = true;
                }
                else
                {
                    proceed = true;
                }
            }
           
            // Callers get only a yes or no. The missing keys and the error text are not passed
            // back.
            return proceed;
        }



        /// <summary>
        /// This function sends a save request to the scenario
        /// </summary>
        /// <param name="casefilePath">The file path to save the file to. </param>
        /// <param name="update_case_file_name"></param>
        /// <param name="saveSimulationData"></param>
        public  void SaveCaseFile(String casefilePath, Boolean update_case_file_name, Boolean saveSimulationData)
        {
            // Parameters are logged before any state changes.
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SaveCaseFile(this = {{{0}}}, \"{1}\", {2}, {3})", this, casefilePath, update_case_file_name, saveSimulationData);

            // Set casefile path
            if (update_case_file_name == true)
            {
                // Runs only when update_case_file_name is true, and before the save request is
                // sent. SaveIXDEVIOPackageAs passes false, so the .wpax written inside a package
                // does not become the scenario's case file path.
                this.SetScenarioVariable(
                    TScenarioParameterID.CaseFilePath,
                    TGUIElementID.MainView,
                    casefilePath,
                    TScenarioID.Default);
            }

            // Create save message with callback from Main
            WPA30Messaging.Message msg = new WPA30Messaging.Message();
            // The request always sets SaveScenario to true. Only the simulation data part depends
            // on the caller.
            msg.Action = TMessageAction.e_Request;
            msg.Subject = TMessageSubject.SaveToCasefile;
            // The target path goes under kFileName, while the MAT export uses the FilePath key.
            msg.AddData(TMessageData.kFileName, casefilePath);
            msg.AddData(TMessageData.SaveScenario, true);
            msg.AddData(TMessageData.SaveSimulationData, saveSimulationData);
            // The response is discarded, so callers get no sign of whether the save worked.
            m_Session.HandleSynchronousMessage(msg);
        }



        /// <summary>
        /// This function sends a save request to the scenario for the given provided filepath.  Saves the workspace in a .mat file
        /// </summary>
        /// <param name="casefilePath">The file path to save the file to. </param>
        public void SaveMATFile(String casefilePath)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SaveMATFile(this = {{{0}}}, \"{1}\")", this, casefilePath);

            // Create save message with callback from Main
            WPA30Messaging.Message msg = new WPA30Messaging.Message();
            // Export action on the MSIMatlab subject. The path goes under FilePath.
            msg.Action = TMessageAction.Export;
            msg.Subject = TMessageSubject.MSIMatlab;
            msg.AddData(TMessageData.FilePath, casefilePath);
            // The response is ignored, as it is in SaveCaseFile.
            m_Session.HandleSynchronousMessage(msg);
        }



        /// <summary>
        /// This function loads a case file from the given provided filepath.
        /// </summary>
        /// <param name="casefilePath">The file path to load the file from. </param>
        public WPA30Messaging.Message LoadCaseFile(String casefilePath)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.LoadCaseFile(this = {{{0}}}, \"{1}\")", this, casefilePath);

            // ResetModel runs before the load request is sent, so whatever state it clears is gone
            // before the file's content is applied.
            ResetModel();

            // Create load message
            WPA30Messaging.Message msg = new WPA30Messaging.Message();
            msg.Subject = TMessageSubject.kLoadFromCasefile;
            msg.Action = TMessageAction.e_Request;
            msg.AddData(TMessageData.kFileName, casefilePath);
            // The Portfolios element is named as the callback target for this load.
            msg.CallbackID = TGUIElementID.Portfolios;
            // The response is returned unchanged, so the caller must check its code itself.
            return HandleMessageSynchronous(msg);
        }

        

        /// <summary>
        /// Builds an IXDEVIOPackageInformation object from a series of synchronous queries,
        /// serializes it to XML and writes it to the given path. It returns true when the file
        /// write succeeds, even if the portfolio query failed and the sections stayed empty.
        /// time_series_files is filled only when the time series export succeeds.
        /// </summary>
        public bool SaveIXDEVIOPackageInformationFileAs(String ixdevioPackagePath, out String[] time_series_files)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SaveIXDEVIOPackageInformationFileAs(this = {{{0}}}, \"{1}\", )", this, ixdevioPackagePath);

            // Set to true only after the write below succeeds.
            bool success = false;

            // An out parameter must be assigned on every path. It stays null unless the time
            // series export step below succeeds.
            time_series_files = null;
            
            // All three sections are created up front, so the object can still be serialized when
            // later queries fail.
            IXDEVIOPackageInformation package_information = new IXDEVIOPackageInformation();

            package_information.Assets = new IXDEVIOPackageInformationAssets();
            package_information.Portfolios = new IXDEVIOPackageInformationPortfolios();
            package_information.TimeSeries = new IXDEVIOPackageInformationTimeSeries();
            
            // Create get portfolio ids message with callback from Main
            WPA30Messaging.Message msg_get_portfolios = new WPA30Messaging.Message();
            msg_get_portfolios.Subject = TMessageSubject.Portfolio;
            msg_get_portfolios.Action = TMessageAction.Get;
            msg_get_portfolios.CallbackID = TGUIElementID.MainView;
            // Every value written to the package comes from answers to this portfolio query and
            // the queries nested under its success branch.
            Message response_get_portfolios = m_Session.HandleSynchronousMessage(msg_get_portfolios);
            
            // Successful response retrieving portfolios.
            if (response_get_portfolios.Code == TMessageResponseCode.Success)
            {
                // The response carries parallel lists (AssetIDs, AssetDisplayNames, PortfolioIDs,
                // PortfolioNames, PortfolioDisplayOrders, EfficientFrontier, Weights), and the
                // code indexes them by the same position.
                PortfoliosMessage portfolios_message = (PortfoliosMessage)response_get_portfolios;

                // Get Benchmark
                int benchmarkPortfolioID = -1;
                // One ScenarioVariableMessage variable serves all four scenario queries. Each
                // later query sets only ParameterID on the object returned by the previous call.
                ScenarioVariableMessage msg_efficient_frontier = new ScenarioVariableMessage();
                msg_efficient_frontier.Action = TMessageAction.Get;
                msg_efficient_frontier.ParameterID = TScenarioParameterID.BenchmarkOnePortfolioID;
                msg_efficient_frontier = (ScenarioVariableMessage)m_Session.HandleSynchronousMessage(msg_efficient_frontier);
                // benchmarkPortfolioID stays -1 unless the call succeeds and returns a value.
                if (msg_efficient_frontier.Code == TMessageResponseCode.Success)
                {
                    if (msg_efficient_frontier.IntValue.HasValue)
                    {
                        benchmarkPortfolioID = msg_efficient_frontier.IntValue.Value;
                    }
                }

                // Get Current
                int currentPortfolioID = -1;
                // Current portfolio lookup, using the same rule: -1 unless a value comes back.
                msg_efficient_frontier.ParameterID = TScenarioParameterID.CurrentPortfolioID;
                msg_efficient_frontier = (ScenarioVariableMessage)m_Session.HandleSynchronousMessage(msg_efficient_frontier);
                if (msg_efficient_frontier.Code == TMessageResponseCode.Success)
                {
                    if (msg_efficient_frontier.IntValue.HasValue)
                    {
                        currentPortfolioID = msg_efficient_frontier.IntValue.Value;
                    }
                }

                // Get default estimates types.
                TAssetRiskEstimates riskType = TAssetRiskEstimates.StandardDeviation;
                // If this call fails, riskType keeps StandardDeviation. The same riskType then
                // drives the correlation query and every per-asset risk query.
                msg_efficient_frontier.ParameterID = TScenarioParameterID.ActiveRiskEstimationType;
                msg_efficient_frontier = (ScenarioVariableMessage)m_Session.HandleSynchronousMessage(msg_efficient_frontier);
                if (msg_efficient_frontier.Code == TMessageResponseCode.Success)
                {
                    riskType = (TAssetRiskEstimates)msg_efficient_frontier.EnumIntValue;
                }
                TAssetReturnEstimates returnType = TAssetReturnEstimates.HistoricalGeometric;
                // If this call fails, returnType keeps HistoricalGeometric for all per-asset
                // return queries.
                msg_efficient_frontier.ParameterID = TScenarioParameterID.ActiveReturnEstimationType;
                msg_efficient_frontier = (ScenarioVariableMessage)m_Session.HandleSynchronousMessage(msg_efficient_frontier);
                if (msg_efficient_frontier.Code == TMessageResponseCode.Success)
                {
                    returnType = (TAssetReturnEstimates)msg_efficient_frontier.EnumIntValue;
                }

                // Get correlation matrix (1D Vector).
                double[] correlations = new double[0];
                CorrelationMessage msg_correlation = new CorrelationMessage();
                msg_correlation.Action = TMessageAction.Get;
                msg_correlation.RiskType = riskType;
                Message correlation_response = m_Session.HandleSynchronousMessage(msg_correlation);
                // A single cursor into the flat correlation array, shared by every asset in the
                // loop below and never reset between assets.
                int sortedCorrelationIndex = 0;
                // Checks Successful here, while the other queries compare Code with Success.
                if (correlation_response.Successful == true)
                {
                    msg_correlation = (CorrelationMessage)correlation_response;
                    correlations = msg_correlation.Correlation1D;
                }

                // Add Assets and Weights.
                package_information.Portfolios.Portfolio = new IXDEVIOPackageInformationPortfoliosPortfolio[portfolios_message.PortfolioIDs.Count];
                // One Asset entry per asset ID, in the order the portfolio response lists them.
                package_information.Assets.Asset = new IXDEVIOPackageInformationAssetsAsset[portfolios_message.AssetIDs.Count];
                for (int a = 0; a < portfolios_message.AssetIDs.Count; a++)
                {
                    package_information.Assets.Asset[a] = new IXDEVIOPackageInformationAssetsAsset();

                    // The asset ID string is also the AssetName used by the estimate queries
                    // below.
                    package_information.Assets.Asset[a].asset_id = portfolios_message.AssetIDs[a].ToString();
                    package_information.Assets.Asset[a].display_name = portfolios_message.AssetDisplayNames[a].ToString();
                    // Display order is one-based: the asset at index 0 gets 1.
                    package_information.Assets.Asset[a].display_order = a + 1;

                    // Fill in risk estimate
                    RiskEstimateMessage risk_message = new RiskEstimateMessage();
                    risk_message.Action = TMessageAction.Get;
                    risk_message.AssetName = portfolios_message.AssetIDs[a].ToString();
                    risk_message.RiskType = riskType;
                    Message response_risk_message = m_Session.HandleSynchronousMessage(risk_message);
                    if (response_risk_message.Code == TMessageResponseCode.Success)
                    {
                        // When the query does not succeed, risk_estimate keeps the value the new
                        // object started with.
                        package_information.Assets.Asset[a].risk_estimate = (response_risk_message as RiskEstimateMessage).RiskEstimate;
                    }

                    // Fill in return estimate
                    ReturnEstimateMessage return_message = new ReturnEstimateMessage();
                    // Asks for one asset's return estimate. The risk response variable is reused
                    // to hold this answer.
                    return_message.Action = TMessageAction.Get;
                    return_message.AssetName = portfolios_message.AssetIDs[a].ToString();
                    return_message.ReturnType = returnType;
                    response_risk_message = m_Session.HandleSynchronousMessage(return_message);
                    if (response_risk_message.Code == TMessageResponseCode.Success)
                    {
                        // When the query does not succeed, return_estimate keeps the value the new
                        // object started with.
                        package_information.Assets.Asset[a].return_estimate = (response_risk_message as ReturnEstimateMessage).ReturnEstimate;
                    }
                    
                    // Fill in correlations, and for the sake of simplicity, concatenate them into a string.
                    // NOTE: Due to the 1D representation of the correlation matrix, the correlation element of the
                    // identity of an asset is not given. Therefore, need to add 1.0 where asset correlates with itself.

                    // Add in correlations up to current asset
                    List<double> asset_correlations = new List<double>();
                    // Asset a takes the next a values from the flat array. With 3 assets and the
                    // array [c10, c20, c21], asset 0 takes none, asset 1 takes c10, and asset 2
                    // takes c20 and c21. The array is thus read as the rows of the lower triangle.
                    for (int corr_count = 0; corr_count < a; corr_count++)
                    {
                        // When the array runs out, the cursor stops and later rows get fewer
                        // values instead of reading past the end.
                        if(sortedCorrelationIndex < correlations.Length)
                        {
                            asset_correlations.Add(correlations[sortedCorrelationIndex]);
                            sortedCorrelationIndex++;
                        }
                    }
                    // Add Identity Correlation
                    asset_correlations.Add(1.0);

                    // correlations starts out null, and C# string concatenation treats null as
                    // empty, so the first += gives just that value.
                    foreach (double corr in asset_correlations)
                    {
                        package_information.Assets.Asset[a].correlations += corr.ToString();
                        package_information.Assets.Asset[a].correlations += ",";
                    }
                    // Removes the trailing comma, so [0.5, 1.0] becomes "0.5,1" rather than
                    // "0.5,1,".
                    package_information.Assets.Asset[a].correlations = package_information.Assets.Asset[a].correlations.TrimEnd(',');
                }

                // Filter Sim and Opt Portfolios, filling in their Weights.
                SortedDictionary<int, int> filteredPortfolioIndicies = new SortedDictionary<int, int>();
                // Only portfolios whose type is not System are kept. They are keyed by display
                // order so that iterating the values follows display order.
                for (int p = 0; p < portfolios_message.PortfolioIDs.Count; p++)
                {
                    // EfficientFrontier holds each portfolio's TPortfolioType at the same index as
                    // PortfolioIDs.
                    if (portfolios_message.EfficientFrontier[p] != TPortfolioType.System)
                    {
                        // Sorted dictionary causes portfolio display order sort (NOTE: Key not specificallyused in portfolios section)
                        filteredPortfolioIndicies.Add(portfolios_message.PortfolioDisplayOrders[p], p);
                    }
                }

                // Output slot counter. Kept portfolios are packed from slot 0 in ascending display
                // order, whatever their position in the response.
                int pack_port = 0;
                // SortedDictionary values come back in ascending key order. Two kept portfolios
                // with the same display order would make the Add above throw an ArgumentException.
                foreach(int portfolioIndex in filteredPortfolioIndicies.Values)
                {
                    package_information.Portfolios.Portfolio[pack_port] = new IXDEVIOPackageInformationPortfoliosPortfolio();
                    
                    package_information.Portfolios.Portfolio[pack_port].portfolio_id = portfolios_message.PortfolioIDs[portfolioIndex];
                    package_information.Portfolios.Portfolio[pack_port].portfolio_name = portfolios_message.PortfolioNames[portfolioIndex];
                    // Only a match sets is_current. The Specified companion follows the XML
                    // serializer convention, where false leaves the element out.
                    if(portfolios_message.PortfolioIDs[portfolioIndex] == currentPortfolioID)
                    {
                        package_information.Portfolios.Portfolio[pack_port].is_current = true;
                        package_information.Portfolios.Portfolio[pack_port].is_currentSpecified = true;
                    }
                    else
                        package_information.Portfolios.Portfolio[pack_port].is_currentSpecified = false;

                    // Benchmark flag, handled the same way as the current flag.
                    if(portfolios_message.PortfolioIDs[portfolioIndex] == benchmarkPortfolioID)
                    {
                        package_information.Portfolios.Portfolio[pack_port].is_benchmark = true;
                        package_information.Portfolios.Portfolio[pack_port].is_benchmarkSpecified = true;
                    }
                    else
                        package_information.Portfolios.Portfolio[pack_port].is_benchmarkSpecified = false;
                    
                    // Weight
                    package_information.Portfolios.Portfolio[pack_port].Collection = new TypeCollectionOMD();
                    // One entry slot per asset, so weight position a lines up with asset a.
                    package_information.Portfolios.Portfolio[pack_port].Collection.CollectionEntry = new TypeCollectionOMDCollectionEntry[portfolios_message.AssetIDs.Count];
                    for (int asset = 0; asset < portfolios_message.AssetIDs.Count; asset++)
                    {
                        // NaN weights get no entry object, and their slot stays null. Example:
                        // weights [0.6, NaN, 0.4] give entries for the first and third assets
                        // only.
                        if(Double.IsNaN(portfolios_message.Weights[portfolioIndex][asset]) == false)
                        {
                            package_information.Portfolios.Portfolio[pack_port].Collection.CollectionEntry[asset] = new TypeCollectionOMDCollectionEntry();
                            package_information.Portfolios.Portfolio[pack_port].Collection.CollectionEntry[asset].key = portfolios_message.AssetIDs[asset].ToString();
                            package_information.Portfolios.Portfolio[pack_port].Collection.CollectionEntry[asset].value = portfolios_message.Weights[portfolioIndex][asset].ToString();
                        }
                    }
                    // Moves on to the next packed slot only after a portfolio is written.
                    pack_port++;
                }

                // export_time_series_files_data_only - will zip up exported time series files 
                {
                    // Asks the View subject to export time series files into the package's
                    // directory. The trailing backslash makes the value a directory prefix.
                    WPA30Messaging.Message export_time_series_files_data_only = new WPA30Messaging.Message();
                    export_time_series_files_data_only.Subject = TMessageSubject.View;
                    export_time_series_files_data_only.Action = TMessageAction.Export;
                    export_time_series_files_data_only.AddData(TMessageData.Object, Path.GetDirectoryName(ixdevioPackagePath) + "\\");
                    // The response replaces the request variable, and the following code reads the
                    // result data from that response.
                    export_time_series_files_data_only = m_Session.HandleSynchronousMessage(export_time_series_files_data_only);
                    if (export_time_series_files_data_only.Code == TMessageResponseCode.Success)
                    {
                        // Data contains time series files created
                        // Data example: <file>|<file_type>
                        String[] result_data = (String[])export_time_series_files_data_only.GetData(TMessageData.Data);

                        List<IXDEVIOPackageInformationTimeSeriesEntry> entries = new List<IXDEVIOPackageInformationTimeSeriesEntry>();
                        // One output path per returned result string.
                        time_series_files = new String[result_data.Length];
                        for (int f = 0; f < result_data.Length; ++f)
                        {
                            String result = result_data[f];

                            // Each element is cleared before it is built.
                            time_series_files[f] = null;
                            // Splits on '|'. Example: "a.csv|csv" gives file_name "a.csv",
                            // file_type "csv" and source "a.csv".
                            var tokens = result.Split(new Char[] { '|' });
                            IXDEVIOPackageInformationTimeSeriesEntry package_entry = new IXDEVIOPackageInformationTimeSeriesEntry();
                            package_entry.file_name = tokens[0];
                            package_entry.file_type = tokens[1];
                            // The source is set to the same bare file name as file_name.
                            package_entry.source = tokens[0];
                            entries.Add(package_entry);

                            // The full path joins the package directory, a backslash and the file
                            // name, giving the on-disk files that SaveIXDEVIOPackageAs adds to the
                            // zip.
                            time_series_files[f] = Path.GetDirectoryName(ixdevioPackagePath) + "\\" + package_entry.file_name;
                        }

                        // The entries replace the empty TimeSeries section created at the start.
                        package_information.TimeSeries.Entry = entries.ToArray();
                    }
                }
            }
            
            // Serializes the whole object graph, including any sections left empty, into one XML
            // string.
            String xmlInformation = ZenrifenUtilities.GeneralUtilityFunctions.SerializeToXml<IXDEVIOPackageInformation>(package_information, "", "");
            try
            {
                // WriteAllText creates the file or overwrites an existing one.
                System.IO.File.WriteAllText(ixdevioPackagePath, xmlInformation);
                success = true;
            }
            catch
            {
                // Any exception from the write is swallowed and reported only as false.
                success = false;
            }
            return success;
        }
        
        
        
        /// <summary>
        /// Writes the package information file, a .wpax case file and the exported time series
        /// files, then zips them into one archive at the given path. It returns the zip result, or
        /// false when the information file could not be written.
        /// </summary>
        public bool SaveIXDEVIOPackageAs(String ixdevioPackagePath)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.SaveIXDEVIOPackageAs(this = {{{0}}}, \"{1}\")", this, ixdevioPackagePath);

            // Stays false when writing the information file fails, and in that case no zip is
            // attempted.
            bool success = false;

            // We have to remove the '0' added by the save file dialog -- MS Things.
            String ixdevioPackageTempPath = ixdevioPackagePath.Substring(0, ixdevioPackagePath.Length - 1);

            // Prepare the session presentation for release
            PrepModelForIXDEVIOPackage();

            // Write IXDEVIO Package Information
            String [] time_series_files;
            // The information file goes to the trimmed temporary path. time_series_files receives
            // the exported file paths.
            if (SaveIXDEVIOPackageInformationFileAs(ixdevioPackageTempPath, out time_series_files))
            {
                // Save Session State
                String wpaxPackagePath = System.IO.Path.ChangeExtension(ixdevioPackagePath, ".wpax");
                // Passing false, false keeps the scenario's case file path unchanged and leaves
                // simulation data out of the .wpax. Example: a path "pkg.abc0" gives an
                // information file at "pkg.abc" and a case file at "pkg.wpax".
                this.SaveCaseFile(wpaxPackagePath, false, false);

                // Zip Data, WPAX, and IXDEVIO Package Information
                String[] fileNames = new String[2 + time_series_files.Length];
                // Archive order: the .wpax first, then the information file, then the time series
                // files starting at index 2.
                fileNames[0] = wpaxPackagePath;
                fileNames[1] = ixdevioPackageTempPath;
                time_series_files.CopyTo(fileNames, 2);
                // The archive is written to the untrimmed path the caller passed in, and its
                // result becomes the method's result.
                success = ZenrifenUtilities.GeneralUtilityFunctions.ZipFiles(ixdevioPackagePath, fileNames);
            }
            return success;
        }
        

        #endregion Message Passing Public Functions




        #region Helper Functions

        /// <summary>
        /// Preps the session state for export as a IXDEVIO Package.
        /// </summary>
        private void PrepModelForIXDEVIOPackage()
        {
            // Logs entry before any request is sent.
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.PrepModelForIXDEVIOPackage(this = {{{0}}})", this);

            // Set Include in Simulation Constraints
            List<TPortfolioAttributeType> constraintsForIXDEVIOReleaseToSimulation = new List<TPortfolioAttributeType>();
            // This fixed list of 23 attribute types is requested for every portfolio below.
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinAttCons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinMaxAsset);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinMaxAssetRatio);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinMaxAssetTypeRatio);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxAverageRisk);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxATCons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxLiqCons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxNALCons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxRECons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxVolCons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinATCons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinLiqCons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinRECons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinVolCons);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinSavings);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxSavings);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.EvenSavings);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.IsInSimulation);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinTimeHorizon);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxTimeHorizon);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.TimeHorizonDefault);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MinAvgBeta);
            constraintsForIXDEVIOReleaseToSimulation.Add(TPortfolioAttributeType.MaxAvgBeta);
            
            // Set Simulation attribute defaults per IXDEVIO requirements
            Message msg_get_portfolios = new Message();
            msg_get_portfolios.Subject = TMessageSubject.Portfolio;
            msg_get_portfolios.Action = TMessageAction.Get;
            // Goes through the controller's HandleMessageSynchronous, and the response is cast
            // straight to PortfoliosMessage.
            PortfoliosMessage msg_portfolios = (PortfoliosMessage)this.HandleMessageSynchronous(msg_get_portfolios);

            // Each portfolio ID gets one Get request per attribute type in the list above.
            List<int> portfolioIDs = msg_portfolios.GetSortedPortfolioIDs();
            
            // With 4 portfolios and 23 attribute types, this sends 92 requests.
            for (int p = 0; p < portfolioIDs.Count; p++)
            {
                // One request object per portfolio. Only AttributeType changes from one send to
                // the next.
                PortfolioAttributeMessage req = new PortfolioAttributeMessage();
                req.PortfolioID = portfolioIDs[p];
                req.Action = TMessageAction.Get;
                // Marked as not passive on every request sent from this loop.
                req.IsPassiveRequest = false;

                foreach (TPortfolioAttributeType at in constraintsForIXDEVIOReleaseToSimulation)
                {
                    req.AttributeType = at;
                    // The response is discarded. Only the effect of handling the request matters
                    // here.
                    this.HandleMessageSynchronous(req);
                }
            }
        }



        #endregion Helper Functions




        /***********************************************************************************************
         * Data Retrieval Functions
         * 
         * 
         * **********************************************************************************************/

        public void ExportWealthMatrixToExcel(string excelFilePath)
        {
            // Logs the target path on entry.
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.ExportWealthMatrixToExcel(this = {{{0}}}, \"{1}\")", this, excelFilePath);

            Message request = new Message();
            // A Calculate request on the WealthMatrix subject, with the Excel path under
            // SaveFileName. The handler both computes and writes the file.
            request.Action = TMessageAction.Calculate;
            request.Subject = TMessageSubject.WealthMatrix;
            request.AddData(TMessageData.SaveFileName, excelFilePath);

            Message response = m_Session.HandleSynchronousMessage(request);

            // Every unsuccessful response shows the same "no simulated results" warning, whatever
            // the actual cause was.
            if (!response.Successful)
            {
                m_Session.AlertCustomHandler(
                "There are no simulated wealth results. Please re-run the simulation.",
                "No simulated results.",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
            }
        }



        /***********************************************************************************************
         * Internal Use Functions
         * 
         * 
         * **********************************************************************************************/

        protected void InitializeFormMainDataSet()
        {
            // Creates the data set only once. Later calls do nothing, so the currency table is
            // filled only when the set is first created.
            if (this.m_FormMainDataSet == null)
            {
                this.m_FormMainDataSet = new FormMainDataSet();
                // Must run after the assignment above, because it reaches the data set through
                // MainDataSet.
                this.InitializeBaseCurrencyTable();
            }
        }




        /// <summary>
        /// Fills the base currency table from a fixed map of currency code to display symbol,
        /// adding only codes not already in the table.
        /// </summary>
        private void InitializeBaseCurrencyTable()
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("Entering: MainViewController.InitializeBaseCurrencyTable(this = {{{0}}})", this);

            
            // Key is the TCurrency name and value is the display symbol. The symbol strings are
            // stored exactly as written here.
            Dictionary<String, String> currencies = new Dictionary<String, String>();

            currencies.Add(TCurrency.AED.ToString(), "AED");
            currencies.Add(TCurrency.ARS.ToString(), "$");
            currencies.Add(TCurrency.AUD.ToString(), "$");
            currencies.Add(TCurrency.BHD.ToString(), "BHD");
            currencies.Add(TCurrency.BRL.ToString(), "R$");
            currencies.Add(TCurrency.CAD.ToString(), "$");
            currencies.Add(TCurrency.CHF.ToString(), "CHF");
            currencies.Add(TCurrency.CLP.ToString(), "$");
            currencies.Add(TCurrency.CNY.ToString(), "?");
            currencies.Add(TCurrency.COP.ToString(), "$");
            currencies.Add(TCurrency.CZK.ToString(), "Kc");
            currencies.Add(TCurrency.DKK.ToString(), "kr");
            currencies.Add(TCurrency.EGP.ToString(), "£");
            currencies.Add(TCurrency.EUR.ToString(), "€");
            currencies.Add(TCurrency.GBP.ToString(), "£");
            currencies.Add(TCurrency.HKD.ToString(), "?");
            currencies.Add(TCurrency.HUF.ToString(), "Ft");
            currencies.Add(TCurrency.IDR.ToString(), "?");
            currencies.Add(TCurrency.ILS.ToString(), "?");
            currencies.Add(TCurrency.INR.ToString(), "?");
            currencies.Add(TCurrency.JOD.ToString(), "JOD");
            currencies.Add(TCurrency.JPY.ToString(), "¥");
            currencies.Add(TCurrency.KES.ToString(), "?");
            currencies.Add(TCurrency.KWD.ToString(), "KWD");
            currencies.Add(TCurrency.LKR.ToString(), "?");
            currencies.Add(TCurrency.MAD.ToString(), "MAD");
            currencies.Add(TCurrency.MXN.ToString(), "$");
            currencies.Add(TCurrency.MYR.ToString(), "RM");
            currencies.Add(TCurrency.NOK.ToString(), "kr");
            currencies.Add(TCurrency.NZD.ToString(), "$");
            currencies.Add(TCurrency.OMR.ToString(), "OMR");
            currencies.Add(TCurrency.PEN.ToString(), "S/.");
            currencies.Add(TCurrency.PGK.ToString(), "K");
            currencies.Add(TCurrency.PHP.ToString(), "Php");
            currencies.Add(TCurrency.PKR.ToString(), "?");
            currencies.Add(TCurrency.PLN.ToString(), "zl");
            currencies.Add(TCurrency.RON.ToString(), "lei");
            currencies.Add(TCurrency.RUB.ToString(), "???");
            currencies.Add(TCurrency.SAR.ToString(), "SR");
            currencies.Add(TCurrency.SEK.ToString(), "kr");
            currencies.Add(TCurrency.SGD.ToString(), "$");
            currencies.Add(TCurrency.SKK.ToString(), "Sk");
            currencies.Add(TCurrency.THB.ToString(), "?");
            currencies.Add(TCurrency.TND.ToString(), "DT");
            currencies.Add(TCurrency.TRY.ToString(), "YTL");
            currencies.Add(TCurrency.TWD.ToString(), "NT$");
            currencies.Add(TCurrency.USD.ToString(), "$");
            currencies.Add(TCurrency.ZAR.ToString(), "R");
            currencies.Add(TCurrency._OTHER.ToString(), "");

            // FindByISO4217 looks up each code, so a second run, or a table that already holds
            // some rows, adds only the missing codes and keeps existing symbols.
            foreach (String s in currencies.Keys)
            {
                if (MainDataSet.BaseCurrencyTable.FindByISO4217(s) == null)
                {
                    // Adds a row with the code and its symbol from the map.
                    MainDataSet.BaseCurrencyTable.AddBaseCurrencyTableRow(s, currencies[s]);
                }
            }
        }



        //*********************************
        /// <summary>
        /// Determines whether the specified file is locked.
        /// </summary>
        /// <param name="file">The file to test.</param>
        /// <returns><c>true</c> if yes, <c>false</c> if not.</returns>
        public bool IsFileLocked( FileInfo file)
        {
            // Stays null when the file does not exist or the open fails.
            FileStream stream = null;

            try
            {
                // A file that does not exist is never opened, and the method reports it as not
                // locked.
                if (file.Exists)
                    stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                // An open with ReadWrite access and FileShare.None fails with an IOException while
                // another handle holds the file. Other exceptions, such as
                // UnauthorizedAccessException, are not caught here and reach the caller.
                return true;
            }
            finally
            {
                // The finally block runs even after the early return above. Closing the test
                // stream at once releases the exclusive handle this check just took.
                if (stream != null)
                    stream.Close();
            }

            // Reached when the file was opened exclusively or does not exist.
            return false;
        }


    }
}
