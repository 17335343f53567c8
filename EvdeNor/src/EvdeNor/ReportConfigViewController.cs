/*
 * Keeps the report setup in the session's scenario variables: it pushes page lists, featured
 * portfolios, the IPS portfolio, client details and factor analysis options, and reads them back
 * before a report is generated. Page lists come from XML files in two folders, the
 * ZenrifenReportPagesPath folder and the custom one. Each page is ordered by the displayOrder
 * attribute on its file's root element and labelled by its descriptiveName attribute. Writes go
 * through SetScenarioVariable. The Get methods send synchronous Get messages and return an empty
 * string on success or a message for the user otherwise. AddFeaturedPortfolios,
 * RemoveFeaturedPortfolios and SetClientInformation read m_ReportConfigDataSet without a null
 * check, so InitializeReportConfigDataSet has to run before them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;
using WPA30Licensing;
using WPA30Messaging;
using Message = WPA30Messaging.Message;
using BelteTroTypes;
using log4net;
using WPA30Session;
using EvdeNor.Datasets;




namespace EvdeNor
{
	/// <summary>
	/// Works through m_Session messages and the scenario variable helpers of ViewController; the
	/// only state it holds itself is the two lazily created data sets.
	/// </summary>
	public class ReportConfigViewController : ViewController
	{
		private static readonly ILog m_Log = LogManager.GetLogger(typeof(ReportConfigViewController));

		/// <summary>
		/// Created by InitializeReportConfigDataSet; its FeaturedPortfolios and ClientInformation
		/// tables feed the featured portfolio and client information methods.
		/// </summary>
		protected ReportConfigDataSet m_ReportConfigDataSet;
		protected PortfoliosDataSet m_PortfoliosDataSet;

		public ReportConfigViewController(Session session)
			: base(session)
		{
		}

		~ReportConfigViewController()
		{
		}

		/// <summary>
		/// Creates the data set only when none exists, so calling it again keeps the rows already
		/// loaded.
		/// </summary>
		protected void InitializeReportConfigDataSet()
		{
			if (m_ReportConfigDataSet == null)
			{
				m_ReportConfigDataSet = new ReportConfigDataSet();
			}
		}


		protected void InitializePortfoliosDataSet()
		{
			if (m_PortfoliosDataSet == null)
			{
				m_PortfoliosDataSet = new PortfoliosDataSet();
			}
		}


		/// <summary>
		/// Rescans both page folders and reconciles them with the stored lists. Example: the disk
		/// has a.xml and b.xml, stored available is {a, c} and selected is {b, d}. Then a gets a
		/// fresh label in available, b gets a fresh label in selected, c and d are dropped, and
		/// available is rebuilt in disk order as {a}.
		/// </summary>
		protected void UpdateReportPageList()
		{
            if( m_Log.IsDebugEnabled )
            {
                m_Log.DebugFormat( "Entering: ReportConfigViewController.UpdateReportPageList(this = {{{0}}})", this );
            }

			// Get available pages in "xml" form (all fields will be contained within xml file)

			List<string> reportPagePaths = new List<string>();
			// A folder that does not exist is skipped, so either folder or both may add nothing.
			if (Directory.Exists(ZenrifenReportPagesPath))
			{
				//need to retreive only report pages *.xml, other XML files are part of plug-in itself
				reportPagePaths.AddRange(Directory.GetFiles(ZenrifenReportPagesPath, "*.xml").ToList());
			}
			if (Directory.Exists(CustomReportPagesPath))
			{
				// Custom files are appended after the base files. A name found in both folders
				// becomes one key, and the custom file's label wins because it is processed later.
				reportPagePaths.AddRange(Directory.GetFiles(CustomReportPagesPath, "*.xml").ToList());
			}

			CollectionData<StringKey, StringData> availReportPages = BuildReportCollectionDataFromList(reportPagePaths);

			// get current available and report pages

			Message availReportPagesMessage = m_Session.HandleSynchronousMessage(new ScenarioVariableMessage { Action = TMessageAction.Get, ParameterID = TScenarioParameterID.AvailableReportPages });
			Message reportPagesMessage = m_Session.HandleSynchronousMessage(new ScenarioVariableMessage { Action = TMessageAction.Get, ParameterID = TScenarioParameterID.SelectedReportPages });

      CollectionData<StringKey, StringData> currAvailReportPages;
			CollectionData<StringKey, StringData> currReportPages;
			
			// The merge runs only when both reads succeed. If the available list has no stored
			// data yet, the disk list is stored as it is. On any other failure nothing is stored,
			// but the GUI elements below are still refreshed.
			if (availReportPagesMessage.Successful && reportPagesMessage.Successful)
			{
				currAvailReportPages = (CollectionData<StringKey, StringData>)((availReportPagesMessage.GetData(TMessageData.Data)) as CollectionData<StringKey, StringData>).Duplicate();
				currReportPages = (CollectionData<StringKey, StringData>)((reportPagesMessage.GetData(TMessageData.Data)) as CollectionData<StringKey, StringData>).Duplicate();

				// update report pages to: either simply update label, or add page to avail list of pages
				foreach (StringKey key in availReportPages.Dictionary.Keys)
				{
					// A page stays in whichever list already holds it and only its label changes;
					// a page that is in neither list is added to the available side.
					if (currAvailReportPages.Contains(key))
					{
						currAvailReportPages[key] = availReportPages[key];
					}
					else if (currReportPages.Contains(key))
					{
						currReportPages[key] = availReportPages[key];
					}
					else
					{
						currAvailReportPages.Add(key, availReportPages[key]);
					}
				}

				// remove any report pages from current collection that are not in our list of available reports

				List<StringKey> remove = new List<StringKey>();
				// Stale keys are gathered first and removed afterwards, so the collection is not
				// changed while its keys are being enumerated.
				foreach (StringKey key in currAvailReportPages.Dictionary.Keys)
				{
					if (!availReportPages.Contains(key))
						remove.Add(key);
				}
				foreach (StringKey key in remove)
					currAvailReportPages.Remove(key);

				remove = new List<StringKey>();
				foreach (StringKey key in currReportPages.Dictionary.Keys)
				{
					if (!availReportPages.Contains(key))
						remove.Add(key);
				}
				foreach (StringKey key in remove)
					currReportPages.Remove(key);

				// place the available report pages in display order

				CollectionData<StringKey, StringData> newReportPages = new CollectionData<StringKey, StringData>();
				// Walking availReportPages puts the available list in disk display order; the
				// selected list keeps its stored order.
				foreach (KeyValuePair<StringKey, StringData> kvPair in availReportPages.Dictionary)
				{
					if (currAvailReportPages.Contains(kvPair.Key))
						newReportPages.Add(kvPair.Key, kvPair.Value);
				}

				// update message data

				SetScenarioVariable(TScenarioParameterID.AvailableReportPages, TGUIElementID.USER_REPORT_CONFIG_RV_AVAILABLE_REPORT_PAGES, newReportPages);
				SetScenarioVariable(TScenarioParameterID.SelectedReportPages, TGUIElementID.USER_REPORT_CONFIG_RV_SELECTED_REPORT_PAGES, currReportPages);
			}
			else if (availReportPagesMessage.Code == TMessageResponseCode.eNoResponseData)
			{
				// Nothing is stored yet, so the scanned list becomes the available list and the
				// selected list is left untouched.
				currAvailReportPages = availReportPages;

				// update message data

				SetScenarioVariable(TScenarioParameterID.AvailableReportPages, TGUIElementID.USER_REPORT_CONFIG_RV_AVAILABLE_REPORT_PAGES, currAvailReportPages);
			}

                // Runs on every path, including when both reads failed, so both list controls
                // always get a refresh request.
                InitiateScenarioVariableGUIElementAction( TGUIElementID.USER_REPORT_CONFIG_RV_AVAILABLE_REPORT_PAGES );
                InitiateScenarioVariableGUIElementAction( TGUIElementID.USER_REPORT_CONFIG_RV_SELECTED_REPORT_PAGES );
            }


		/// <summary>
		/// Extract pertinent information from input list then return generated collection data
		/// </summary>
		protected CollectionData<StringKey, StringData> BuildReportCollectionDataFromList(List<string> reportPagePaths)
		{
			 if (m_Log.IsDebugEnabled)
      {
				m_Log.DebugFormat("Entering: ReportConfigViewController.BuildReportCollectionDataFromList(this = {{{0}}}, {{{1}}})", this, reportPagePaths);
      }

			// remove any header and footer file paths from list

			string pagePath = ZenrifenReportPagesPath + "HeaderAndFooter.xml";
			if (reportPagePaths.Contains(pagePath))
				reportPagePaths.Remove(pagePath);
			pagePath = CustomReportPagesPath + "HeaderAndFooter.xml";
			if (reportPagePaths.Contains(pagePath))
				reportPagePaths.Remove(pagePath);

			// compile key display order and update lists of labels with key file paths

			SortedList<int, List<string>> fieldPages = new SortedList<int, List<string>>();
			Dictionary<string, string> pagePaths = new Dictionary<string, string>();
			// Each page is keyed by its bare file name, not its full path, which is why the same
			// name in both folders gives a single entry.
			foreach (string pagePath2 in reportPagePaths)
			{
				// add page path

				string path = new FileInfo(pagePath2).Name;

				// determine display label and any display order

				string label = path;
				// Int32.MaxValue places files without a displayOrder after every file that has
				// one.
				int displayOrder = Int32.MaxValue;

				// Only the root element's attributes are read; MoveToContent skips the declaration
				// and comments to reach it.
				using (XmlReader reader = XmlReader.Create(pagePath2))
				{
					if (reader.MoveToContent() == XmlNodeType.Element && reader.HasAttributes)
					{
						string cDisplayLabel = reader.GetAttribute("descriptiveName");
						if (cDisplayLabel != null)
							label = cDisplayLabel;

						// Convert.ToInt32 throws on a non-numeric value, which aborts the whole
						// scan rather than skipping that file.
						string cDisplayOrder = reader.GetAttribute("displayOrder");
						if (cDisplayOrder != null)
							displayOrder = Convert.ToInt32(cDisplayOrder);
					}

				}

				// gather into collections

				if (pagePaths.ContainsKey(path))
					pagePaths[path] = label;
				else
					pagePaths.Add(path, label);

				// Pages with the same order share a bucket in scan order. Example: a.xml has order
				// 2, b.xml has none, c.xml has order 1, giving the order c, a, b.
				if (fieldPages.ContainsKey(displayOrder))
					fieldPages[displayOrder].Add(path);
				else
					fieldPages.Add(displayOrder, new List<string> { path });
			}

			// create collection data

			CollectionData<StringKey, StringData> reportCollectionData = new CollectionData<StringKey, StringData>();
			// SortedList enumerates in ascending key order, so the collection's insertion order
			// follows displayOrder.
			foreach (KeyValuePair<int, List<string>> kvPair in fieldPages)
			{
				foreach (string value in kvPair.Value)
				{
					// add item to collection

					StringKey key = new StringKey(value);

					if (reportCollectionData.Contains(key))
						reportCollectionData[key] = new StringData(pagePaths[key.m_Value]);
					else
						reportCollectionData.Add(key, new StringData(pagePaths[key.m_Value]));
				}
			}

			return reportCollectionData;
		}


    /// <summary>
    /// Sends the complete new list, not just the additions. Existing rows get keys 0..n-1 and new
    /// IDs are appended after them. Example: rows {3, 7} plus input {7, 9} gives {0:3, 1:7, 2:9}.
    /// The data set itself is not changed here.
    /// </summary>
    public void AddFeaturedPortfolios(int[] portfolioIDs, TGUIElementID id)
    {
      if (m_Log.IsDebugEnabled)
      {
				m_Log.DebugFormat("Entering: ReportConfigViewController.AddFeaturedPortfolios(this = {{{0}}}, {{{1}}}, {{{2}}})", this, portfolioIDs, id);
       }

      CollectionData<LongKey, IntData> messageData = new CollectionData<LongKey, IntData>();
      int numRows = 0;
      foreach (ReportConfigDataSet.FeaturedPortfoliosRow featPortRow in m_ReportConfigDataSet.FeaturedPortfolios.Rows)
      {
        messageData.Add(new LongKey(numRows), new IntData(featPortRow.PortfolioID));
        numRows++;
      }

      foreach (int portfolioID in portfolioIDs)
      {
        // DataRowCollection.Contains looks the value up by the table's primary key, so the table
        // needs one for this check.
        if (!m_ReportConfigDataSet.FeaturedPortfolios.Rows.Contains(portfolioID))
        {
          messageData.Add(new LongKey(numRows), new IntData(portfolioID));
          numRows++;
        }
      }

      SetScenarioVariable(TScenarioParameterID.FeaturedPortfolios, id, messageData);
    }


    /// <summary>
    /// Rebuilds the list from the rows that are not being removed and renumbers the keys without
    /// gaps. Example: rows {3, 7, 9} with {7} removed gives {0:3, 1:9}.
    /// </summary>
    public void RemoveFeaturedPortfolios(int[] portfoliosToRemove, TGUIElementID id)
    {
      if (m_Log.IsDebugEnabled)
      {
				m_Log.DebugFormat("Entering: ReportConfigViewController.RemoveFeaturedPortfolios(this = {{{0}}}, {{{1}}}, {{{2}}})", this, portfoliosToRemove, id);
      }

      CollectionData<LongKey, IntData> messageData = new CollectionData<LongKey, IntData>();
      int numRows = 0;
      foreach (ReportConfigDataSet.FeaturedPortfoliosRow featPortRow in m_ReportConfigDataSet.FeaturedPortfolios.Rows)
      {
        if (!portfoliosToRemove.Contains(featPortRow.PortfolioID))
        {
          messageData.Add(new LongKey(numRows), new IntData(featPortRow.PortfolioID));
          numRows++;
        }
      }

      SetScenarioVariable(TScenarioParameterID.FeaturedPortfolios, id, messageData);
    }


    /// <summary>
    /// Stores the single portfolio ID directly as the scenario variable value.
    /// </summary>
    public void SetIPSPortfolio(int portfolioID, TGUIElementID id)
    {
      if (m_Log.IsDebugEnabled)
      {
				m_Log.DebugFormat("Entering: ReportConfigViewController.SetIPSPortfolio(this = {{{0}}}, {1}, {{{2}}})", this, portfolioID, id);
      }

      SetScenarioVariable(TScenarioParameterID.IPSPortfolio, id, portfolioID);
    }


    /// <summary>
    /// Rebuilds both page lists from data rows rather than from a folder scan. The available pages
    /// are ordered by each file's displayOrder, and the labels come from the rows' DescriptiveName.
    /// </summary>
    public void SetPageScenarioVariables(DataRow[] availPageRows, DataRow[] selPageRows)
    {
      if (m_Log.IsDebugEnabled)
      {
				m_Log.DebugFormat("Entering: ReportConfigViewController.SetPageScenarioVariables(this = {{{0}}}, {{{1}}}, {{{2}}})", this, availPageRows, selPageRows);
      }

			// create sorted lists of display order, and path of custom file if it exists

			// gather by display order
			SortedList<int, List<string>> fieldPages = new SortedList<int, List<string>>();
			Dictionary<string, string> pagePaths = new Dictionary<string, string>();
			foreach (DataRow rw in availPageRows)
			{
				ReportConfigDataSet.ReportPagesRow pageRow = (ReportConfigDataSet.ReportPagesRow)rw;

				// add page path

				string path = ZenrifenReportPagesPath + pageRow.PageName; //Zenrifen Path
				// A custom file with the same name takes precedence, so its displayOrder is the
				// one used.
				if (File.Exists(CustomReportPagesPath + pageRow.PageName)) //custom file path
				{
					path = CustomReportPagesPath + pageRow.PageName;
				}

				// determine display label and any display order

				string label = pageRow.PageName;
				int displayOrder = Int32.MaxValue;

				// XmlReader.Create throws if the file exists in neither folder, so every available
				// row needs a matching file on disk.
				using (XmlReader reader = XmlReader.Create(path))
				{
					if (reader.MoveToContent() == XmlNodeType.Element && reader.HasAttributes)
					{
						string cDisplayOrder = reader.GetAttribute("displayOrder");
						if (cDisplayOrder != null)
							displayOrder = Convert.ToInt32(cDisplayOrder);
					}
				}

				// gather into collections

				if (pagePaths.ContainsKey(pageRow.PageName))
					pagePaths[pageRow.PageName] = pageRow.DescriptiveName;
				else
					pagePaths.Add(pageRow.PageName, pageRow.DescriptiveName);

				if (fieldPages.ContainsKey(displayOrder))
					fieldPages[displayOrder].Add(pageRow.PageName);
				else
					fieldPages.Add(displayOrder, new List<string>() { pageRow.PageName });
			}

			CollectionData<StringKey, StringData> availableReportPages = new CollectionData<StringKey, StringData>();

			// Flattens the ascending displayOrder buckets into insertion order, just as
			// BuildReportCollectionDataFromList does.
			foreach (KeyValuePair<int, List<string>> kvPair in fieldPages)
			{
				foreach (string value in kvPair.Value)
				{
					// create string key

					StringKey key = new StringKey(value);

					if (availableReportPages.Contains(key))
						availableReportPages[key] = new StringData(pagePaths[key.m_Value]);
					else
						availableReportPages.Add(key, new StringData(pagePaths[key.m_Value]));
				}
			}

			// determine selected report pages

			CollectionData<StringKey, StringData> reportPages = new CollectionData<StringKey, StringData>();

			// Selected pages keep the order of selPageRows, and their files are not read.
			foreach (DataRow rw in selPageRows)
			{
				ReportConfigDataSet.ReportPagesRow pageRow = (ReportConfigDataSet.ReportPagesRow)rw;

				reportPages.Add(new StringKey(pageRow.PageName), new StringData(pageRow.DescriptiveName));
			}

			// send 'em off

			SetScenarioVariable(TScenarioParameterID.AvailableReportPages, TGUIElementID.USER_REPORT_CONFIG_RV_AVAILABLE_REPORT_PAGES, availableReportPages);
			SetScenarioVariable(TScenarioParameterID.SelectedReportPages, TGUIElementID.USER_REPORT_CONFIG_RV_SELECTED_REPORT_PAGES, reportPages);
		}


		/// <summary>
		/// Fields whose names Utility.StringToClientInformationType cannot map are skipped. Each
		/// value is keyed by the numeric value of its information type, which is how
		/// GetSecondClientName looks up Client2Name.
		/// </summary>
		public void SetClientInformation()
		{
			if (m_Log.IsDebugEnabled)
			{
				m_Log.DebugFormat("Entering: ReportConfigViewController.SetClientInformation(this = {{{0}}})", this);
			}

			CollectionData<LongKey, StringData> clientInfoCollection = new CollectionData<LongKey, StringData>();

			TReportClientInformationType clientInformationType;
			foreach (ReportConfigDataSet.ClientInformationRow clientInformationRow in m_ReportConfigDataSet.ClientInformation.Rows)
			{
				if (Utility.StringToClientInformationType(clientInformationRow.Field, out clientInformationType))
				{
					clientInfoCollection.Add(new LongKey((long)clientInformationType), new StringData(clientInformationRow.Value));
				}
			}

			SetScenarioVariable(TScenarioParameterID.ClientInformation, TGUIElementID.USER_REPORT_CONFIG_RV_CLIENT_INFORMATION_GRID, clientInfoCollection);
		}


    /// <summary>
    /// portfolioIDs holds the featured IDs in collection order. allPortfolios is built from two
    /// parallel lists, ID and name at the same index; Dictionary.Add throws if an ID repeats. The
    /// returned message depends only on the featured IDs.
    /// </summary>
    public string GetFeaturedPortfoliosIDs(out List<int> portfolioIDs, out Dictionary<int, string> allPortfolios)
    {
			portfolioIDs = new List<int>();
			allPortfolios = new Dictionary<int, string>();
			
			// get report portfolio ids

			ScenarioVariableMessage scenarioVariableMessage = new ScenarioVariableMessage();
			scenarioVariableMessage.Action = TMessageAction.Get;
			scenarioVariableMessage.ParameterID = TScenarioParameterID.FeaturedPortfolios;
			ScenarioVariableMessage scenarioVariableRetrieveResult = new ScenarioVariableMessage(HandleMessageSynchronous(scenarioVariableMessage));
			if (scenarioVariableRetrieveResult.Successful)
			{
				CollectionData<LongKey, IntData> idCollData = scenarioVariableRetrieveResult.IntCollection;

        foreach (IntData idData in idCollData.Collection)
        {
					portfolioIDs.Add(idData.Value.Value);
				}
			}

			// get all portfolios

			PortfoliosMessage retrievePortfoliosMessage = new PortfoliosMessage();
			retrievePortfoliosMessage.Action = TMessageAction.Get;
			PortfoliosMessage allPortfoliosMessage = new PortfoliosMessage(HandleMessageSynchronous(retrievePortfoliosMessage));
			if (allPortfoliosMessage.Successful)
			{
				for (int ix = 0; ix < allPortfoliosMessage.PortfolioIDs.Count; ix++)
				{
					allPortfolios.Add(allPortfoliosMessage.PortfolioIDs[ix], allPortfoliosMessage.PortfolioNames[ix]);
				}
			}

			// are there any selected portfolios?

			return (portfolioIDs.Count > 0) ? String.Empty : "There are no portfolios included in the current report. Please select at least one portfolio to proceed.";
		}


		/// <summary>
		/// On failure or a null value the out parameter is 0 and a prompt is returned; 0 is not
		/// itself checked.
		/// </summary>
		public string GetIPSPortfolioID(out int portfolioID)
		{
			ScenarioVariableMessage scenarioVariableMessage = new ScenarioVariableMessage();
			scenarioVariableMessage.Action = TMessageAction.Get;
			scenarioVariableMessage.ParameterID = TScenarioParameterID.IPSPortfolio;
			ScenarioVariableMessage scenarioVariableRetrieveResult = new ScenarioVariableMessage(HandleMessageSynchronous(scenarioVariableMessage));
			if (scenarioVariableRetrieveResult.Successful && scenarioVariableRetrieveResult.IntValue != null)
			{
				portfolioID = (int)scenarioVariableRetrieveResult.IntValue;
				return String.Empty;
			}
			else
			{
				portfolioID = 0;
				return "Please select an IPS portfolio to proceed.";
			}
		}


		/// <summary>
		/// Returns the page file names to include, with the header/footer file first when the
		/// system preference is set. That entry counts toward the total, so with the preference on
		/// the empty-selection message is not returned even when no page is selected.
		/// </summary>
		public string GetReportPages(out List<string> reportPages)
		{
			reportPages = new List<string>();
			
			// get report pages

			ScenarioVariableMessage scenarioVariableMessage = new ScenarioVariableMessage();
			scenarioVariableMessage.Action = TMessageAction.Get;
			scenarioVariableMessage.ParameterID = TScenarioParameterID.SelectedReportPages;
			ScenarioVariableMessage scenarioVariableRetrieveResult = new ScenarioVariableMessage(HandleMessageSynchronous(scenarioVariableMessage));
			if (scenarioVariableRetrieveResult.Successful)
			{
        CollectionData<StringKey, StringData> reportPagesCollData =
					(scenarioVariableRetrieveResult.GetData(TMessageData.Data))
					as CollectionData<StringKey, StringData>;

        if (reportPagesCollData != null)
        {
					// optionally add header and footer page

					if ((Boolean)Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.IncludeHeaderAndFooter))
						reportPages.Add("HeaderAndFooter.xml");

					// add the read pages

					foreach (KeyValuePair<StringKey, StringData> reportPageKvPair in reportPagesCollData.Dictionary)
					{
						reportPages.Add(reportPageKvPair.Key.m_Value);
					}
				}
			}

			// are there any selected pages?

			return (reportPages.Count > 0) ? String.Empty : "There are no pages included in the current report. Please select at least one page to proceed.";
		}


		/// <summary>
		/// Treats a viewer as installed when the .pdf OpenWithList key under HKEY_CLASSES_ROOT has
		/// at least one subkey; a missing key or no subkeys gives the message.
		/// </summary>
		public string CheckPDFViewer()
		{
			Boolean installed = false;
			RegistryKey key = Registry.ClassesRoot.OpenSubKey(".pdf\\OpenWithList");
			if (key != null)
			{
				string[] subKeys = key.GetSubKeyNames();
				if (subKeys != null && (subKeys.Length > 0))
					installed = true;
			}

			return (installed) ?
				String.Empty :
				@"PDF Viewer Not Installed. You need a PDF viewer (e.g. Adobe Reader) to open PDF documents.";
		}


		/// <summary>
		/// Fills assets from parallel name and display name lists. The license check runs on the
		/// count. When the limit is reached, the error string is returned but assets stays filled.
		/// </summary>
		public string GetAssets(out Dictionary<String, String> assets)
		{
			string errorString = String.Empty;
			assets = new Dictionary<String, String>();

			// get assets

			AssetsMessage requestMessage = new AssetsMessage();
			requestMessage.Action = TMessageAction.Get;
			AssetsMessage responseMessage = new AssetsMessage(HandleMessageSynchronous(requestMessage));
			if (responseMessage.Successful)
			{
				for (int ix = 0; ix < responseMessage.AssetNames.Count; ix++)
				{
					assets.Add(responseMessage.AssetNames[ix], responseMessage.AssetDisplayNames[ix]);
				}

				// check license limits

				int maxAssetCount;
				if (LicenseManager.IsAssetCountReached(assets.Count, out maxAssetCount))
				{
					errorString = String.Format("This license does not permit more than {0} assets to be included during report generation.", maxAssetCount);
				}
			}
			else
			{
				errorString = "Unable to retrieve assets for report.";
			}

			return errorString;
		}

		
		/// <summary>
		/// On success the second client's name is read from the client information collection under
		/// the Client2Name key; on failure it stays empty and a message is returned.
		/// </summary>
		public string GetSecondClientName(out String client2Name)
		{
			client2Name = String.Empty;

			ScenarioVariableMessage scenarioVariableMessage = new ScenarioVariableMessage();
			scenarioVariableMessage.Action = TMessageAction.Get;
			scenarioVariableMessage.ParameterID = TScenarioParameterID.ClientInformation;
			ScenarioVariableMessage scenarioVariableRetrieveResult = new ScenarioVariableMessage(
				HandleMessageSynchronous(scenarioVariableMessage));

			if (scenarioVariableRetrieveResult.Successful)
			{
        client2Name = (String)scenarioVariableRetrieveResult.StringCollection[new LongKey((long)TReportClientInformationType.Client2Name)];
			}

			return (!scenarioVariableRetrieveResult.Successful) ? "Unable to retrieve client information for report." : String.Empty;
		}


    /// <summary>
    /// Stores the options as one XML element string. The enum names in each list are joined with
    /// "|", so two regression types give "Name1|Name2" and an empty list gives an empty attribute.
    /// showTStats is written as "True" or "False".
    /// </summary>
    public void SetPortfolioFactorAnalysisOptions(
		  List<TRegressionType> regressions, List<TFactorAnalysisType> analysisTypes, bool showTStats)
    {
      string regressionTypes = String.Join("|", regressions.Select((item) =>
        { return item.ToString(); }).ToArray());
      string analysisOptions = String.Join("|", analysisTypes.Select((item) =>
        { return item.ToString(); }).ToArray());

      string optionsStringMessageData = new XElement("ZenrifenOptions",
        new XAttribute("type", TScenarioParameterID.PortfolfioFactorAnalysisReportOptions),
        new XAttribute("regressionType", regressionTypes),
        new XAttribute("analysisType", analysisOptions),
				new XAttribute("showTStats", showTStats.ToString())).ToString();

      SetScenarioVariable(TScenarioParameterID.PortfolfioFactorAnalysisReportOptions, TGUIElementID.USER_REPORT_CONFIG_RV_FACTOR_ANALYSIS_OPTIONS_CHECK_LISTS, optionsStringMessageData);
    }


		/// <summary>
		/// The preference value is joined straight to file names elsewhere in this class, so it is
		/// expected to end with a path separator.
		/// </summary>
		public string ZenrifenReportPagesPath
		{
      get
      {
        return (String)m_Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.ZenrifenReportTemplateLocation);
      }
    }

		
    /// <summary>
    /// Same rule as ZenrifenReportPagesPath. Files here override base files of the same name in
    /// SetPageScenarioVariables.
    /// </summary>
    public string CustomReportPagesPath
		{
			get
			{
				return (String)m_Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.CustomReportTemplateLocation);
			}
		}
	}
}
