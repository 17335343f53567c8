/*
 * Builds the client-report setup screen as a user control that the main form hosts as a sub-form.
 * The constructor builds the controls, fills the factor-analysis option lists and registers the
 * controls with a view controller bound to the session. OnFormStart then creates the report
 * interpreter and repopulates every registered control. User actions such as double clicks,
 * context menus and drags between the portfolios list, the featured grid and the two page lists
 * collect portfolio IDs or page rows and hand them to the view controller, which holds the data
 * and refreshes the registered controls. Run Report gathers assets, portfolios, pages, the second
 * client and the IPS portfolio, stopping at the first error message, and passes them to the
 * interpreter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using EvdeNor;
using EvdeNor.Datasets;

using WPA30Session;
using BelteTroTypes;

using WPA30ReportInterpreter;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

using SoldaNor;

using Oli.Controls;

namespace ElbeDex
{
	/// <summary>
	/// Sub-form for building a client report: featured portfolios, the IPS portfolio, client
	/// details, the ordered page list and factor-analysis options. Controls are registered with the
	/// view controller, which keeps them in step with the session's scenario data.
	/// </summary>
	public class FormReportConfig : XtraUserControl, ISubForm
	{
        /// <summary>
        /// Shared by all instances; the handlers use it for debug entry traces and for a warning
        /// when a page file cannot be read.
        /// </summary>
        private static readonly log4net.ILog s_log = log4net.LogManager.GetLogger( typeof( FormReportConfig ) );

        /// <summary>
        /// Host form that supplies the session, the left navigation panel setup and, through the
        /// session, the alert handlers.
        /// </summary>
        private FormMain m_MainForm;
		/// <summary>
		/// Null until the first OnFormStart; each start replaces it with one built on the main
		/// form's current session.
		/// </summary>
		private ReportInterpreter m_ReportInterpreter;
        /// <summary>
        /// Created once in the constructor and kept for the control's lifetime; the event handlers
        /// send their data changes through it rather than editing the controls' data themselves.
        /// </summary>
        private WFReportConfigViewController m_ViewController;

        /// <summary>
        /// Point where a mouse press landed on an item in the portfolios list or a row in the
        /// featured grid. Point.Empty means the press missed every item, and the MouseMove handlers
        /// then start no drag. The list and the grid share this field, so a press on either one
        /// overwrites it.
        /// </summary>
        private Point m_PortfoliosDragDropPoint = Point.Empty;

        /// <summary>
        /// Factory used by the main form. It is equivalent to calling the constructor.
        /// </summary>
        public static FormReportConfig Create( FormMain mainForm )
        {
            return new FormReportConfig( mainForm );
        }

		public FormReportConfig( FormMain mainForm )
		{
			// Creates all the designer controls, which the host-form calls, the option setup and
			// the registration below all use, so it must run first.
			InitializeComponent();

            m_MainForm			            = mainForm;
            // The view controller is bound to the main form's session, so every read or write
            // below goes to that session's data.
            m_ViewController                = new WFReportConfigViewController( mainForm.Session );
			
			// The host form sets up the left panel, which the designer code already filled with
			// the docked portfolios list.
			m_MainForm.InitializeLeftNavigationPanel( m_panel_LeftNavigation );
			// This sub-form has no side-note panel of its own, so null is passed.
			m_MainForm.InitializeSideNotePanel( null );

			// Both page lists use the same row height so rows line up when pages are moved between
			// them.
			m_listBox_AvailablePages.ItemHeight = 15;
			m_listBox_SelectedPages.ItemHeight  = 15;

			// The option lists must be filled before the controls are registered. Registration may
			// push saved option state into them.
			InitializeReportOptions();

			// Register for changes in scenario data
			RegisterExternalObserverCallbacks();
		}
		#region ISubForm Members

		/// <summary>
		/// Called when the user leaves this sub-form. The interpreter exists only after
		/// OnFormStart, so it is null-checked here.
		/// </summary>
		public void OnFormExit()
		{
			if( null != m_ReportInterpreter )
			{
				m_ReportInterpreter.OnFormExit();
			}

			// Runs on every exit, after the interpreter's exit, whether or not a start has
			// happened.
			m_ViewController.OnFormExit();
		}

		/// <summary>
		/// Each start creates a new interpreter on the current session and repopulates all
		/// registered controls from the view controller.
		/// </summary>
		public void OnFormStart()
		{
			// Replacing the interpreter on each start drops the reference to the one built on an
			// earlier visit.
			m_ReportInterpreter = new ReportInterpreter( m_MainForm.Session );
			// Runs after the interpreter exists, so the page lists, grids and option lists show
			// the session's current scenario when the user arrives.
			m_ViewController.RepopulateForm();
		}

		#endregion

		#region UI event handlers


		/// <summary>
		/// Fills the factor-analysis option lists and restores the header/footer checkbox. The
		/// regression and factor-type lists follow enum declaration order, because the values are
		/// added in the order Enum.GetValues returns them. The stats list holds a single item, and
		/// FactorAnalysisOptionsChange reads it as Items[0].
		/// </summary>
		private void InitializeReportOptions()
		{
            // The stored preference is unboxed as bool, so it must hold a boolean value. Setting
            // Checked here also raises CheckedChanged, which writes the same value back.
            m_check_IncludeHeaderAndFooter.Checked = (bool)m_ViewController.Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.IncludeHeaderAndFooter);

			// The tab headers are hidden, so the option tabs change only through code in
			// OnSelectedPagesListBoxSelectedValueChanged.
			m_tabControl_PageOptions.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

			// All three option lists get the shared checked-list formatting before any item is
			// added to them.
			WFFormattingHelper.FormatCheckedListBox( m_checkedListBox_RegressionTypes );
			WFFormattingHelper.FormatCheckedListBox( m_checkedListBox_FactorAnalysisTypes );
			WFFormattingHelper.FormatCheckedListBox( m_checkedListBox_ExtraFactorAnalysisStats );

			// Each enum value becomes the item's Value, which FactorAnalysisOptionsChange later
			// casts back with (TRegressionType)listBoxItem.Value.
			foreach( TRegressionType regressionType in Enum.GetValues( typeof( TRegressionType ) ) )
			{
				m_checkedListBox_RegressionTypes.Items.Add( regressionType );
			}

			// Same pattern as the regression list; FactorAnalysisOptionsChange casts these Values
			// back to TFactorAnalysisType.
			foreach( TFactorAnalysisType factorAnalysisType in Enum.GetValues( typeof( TFactorAnalysisType ) ) )
			{
				m_checkedListBox_FactorAnalysisTypes.Items.Add( factorAnalysisType );
			}

			// This must stay the first and only item, because FactorAnalysisOptionsChange reads
			// the T-Stats state from Items[0].
			m_checkedListBox_ExtraFactorAnalysisStats.Items.Add( "T-Stats" );
		}

		/// <summary>
		/// Links each control to a GUI element ID so the view controller can refresh it when
		/// scenario data changes. The featured portfolios list is registered through
		/// RegisterComponent, and the other controls through RegisterScenarioComponent.
		/// </summary>
		private void RegisterExternalObserverCallbacks()
		{
			// Register featured portfolios for callbacks
			m_ViewController.RegisterComponent( TGUIElementID.VC_USER_REPORT_CONFIG_FORM_ELEMENT_ID, m_listBox_Portfolios );

            // Register report pages for callbacks
            m_ViewController.RegisterScenarioComponent(TGUIElementID.USER_REPORT_CONFIG_RV_AVAILABLE_REPORT_PAGES, m_listBox_AvailablePages);
            // The rows the controller puts in these two lists are read back as ReportPagesRow when
            // a selected page is inspected, and are copied as DataRow when pages move.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.USER_REPORT_CONFIG_RV_SELECTED_REPORT_PAGES, m_listBox_SelectedPages);

			// Register Featured portfolios bar buttons
			m_ViewController.RegisterScenarioComponent( TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_SYNC_BUTTON, m_barButton_AddPortfolios);

			// Register featured portfolios grid for callbacks; allow multiple observers for featured portfolio data
			m_ViewController.RegisterScenarioComponent( TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_GRID, m_grid_FeaturedPortfolios );
			// The same grid is registered a second time under the IPS element ID, so IPS changes
			// also refresh the featured portfolios grid.
			m_ViewController.RegisterScenarioComponent( TGUIElementID.USER_REPORT_CONFIG_RV_IPS_PORTFOLIO_GRID, m_grid_FeaturedPortfolios );

			// Register client information grid for callbacks
			m_ViewController.RegisterScenarioComponent( TGUIElementID.USER_REPORT_CONFIG_RV_CLIENT_INFORMATION_GRID, m_grid_ClientInformation );

            // Register report pages for callbacks
            m_ViewController.RegisterScenarioComponent( TGUIElementID.USER_REPORT_CONFIG_RV_FACTOR_ANALYSIS_OPTIONS_CHECK_LISTS,
                new object[] { m_checkedListBox_RegressionTypes,
                               m_checkedListBox_FactorAnalysisTypes,
                               m_checkedListBox_ExtraFactorAnalysisStats
                               });
		}

		// Report Config Run Report
		private void DoOnExecuteReportButtonClick( object sender, EventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				// The doubled braces print literal braces, so "{{{1}}}" writes the form's ToString
				// inside a pair of braces; the text is formatted only when debug logging is on.
				s_log.DebugFormat( " Entering: {0}.DoOnExecuteReportButtonClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			// Every step below returns an error message. An empty string means success, and each
			// later step runs only while no message has been returned. The first failure stops the
			// chain, and its message is the one shown to the user.
			string resultString = string.Empty;
			// Each of these is overwritten through an out parameter by the step that fills it, so
			// the initial values stay only for steps skipped after an earlier failure.
			List<int> portfolioIDs						= new List<int>();
			Dictionary<int, string> portfolioLabels		= new Dictionary<int, string>();

			List<string> reportPageNames				= new List<string>();
			Dictionary<string, string> assets			= new Dictionary<string, string>();
			bool isClient2Defined						= false;
			int ipsPortfolioId = 0;

            // The PDF viewer is checked first, so no data is gathered when the viewer check fails.
            resultString = m_ViewController.CheckPDFViewer();

            if (resultString.Length == 0)
            {
                // Get Assets
                resultString = m_ViewController.GetAssets(out assets);
            }

			if( resultString.Length == 0 )
			{
				// Get Featured Portfolios
                resultString = m_ViewController.GetFeaturedPortfoliosIDs(out portfolioIDs, out portfolioLabels);
			}

			if( resultString.Length == 0 )
			{
				// Get Report Page Names
				resultString = m_ViewController.GetReportPages( out reportPageNames );
			}

			if( resultString.Length == 0 )
			{
				// Get 2nd Client Name and set report title
				string client2Name;
				// The flag below is set from the name whether or not this call returned a message;
				// with a message the report is not run, so the flag goes unused.
				resultString = m_ViewController.GetSecondClientName( out client2Name );

				// An empty second-client name means the report is built for one client only.
				isClient2Defined = client2Name.Equals( string.Empty ) ? false : true;
			}

			// The IPS portfolio is looked up only when the selected pages include the IPS page
			// file. Otherwise ipsPortfolioId stays 0 when it is passed to RunReport.
			if( resultString.Length == 0 && reportPageNames.Contains( "InvestmentPolicyStatement.xml" ) )
			{
				// A failed IPS lookup is reported like any other step's message, and the report is
				// not run.
				resultString = m_ViewController.GetIPSPortfolioID( out ipsPortfolioId );
			}

			if( resultString.Length > 0 )
			{
                // A validation failure is shown as a custom error, and the report is not run.
                m_MainForm.Session.AlertHandler( TAlertTypes.ERROR, new string[] { resultString } );
			}
			else
			{
                // The alert caption depends on the branding preference. The caption is used only
                // by the two error handlers below.
                string productName = @"Zenrifen Portfolio Advisor";
                // The stored preference is unboxed as bool; when it is true, the second caption
                // replaces the default one.
                if ((bool)m_ViewController.Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.AlmeRioMode))
                {
                    productName = @"GALLERA Portfolio Lab";
                }

                try
                {
                    // Only WPAException and XmlException are caught and shown to the user. Any
                    // other exception leaves this handler.
                    m_ReportInterpreter.RunReport(reportPageNames, portfolioIDs, portfolioLabels, ipsPortfolioId, assets, isClient2Defined);
                }
                catch (WPAException ex)
                {
                    // The exception message is shown unchanged under the caption chosen above,
                    // with a single OK button and an error icon.
                    m_ViewController.Session.AlertCustomHandler(
                                ex.Message,
                                productName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                }
                catch (XmlException ex)
                {
                    // For XML errors, the message names the page file taken from the exception's
                    // SourceUri, so the user can see which page failed to parse.
                    m_ViewController.Session.AlertCustomHandler(
                                string.Format("An error occurred on page \"{0}\". {1}", Path.GetFileName(ex.SourceUri), ex.Message),
                                productName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                }
            }
        }

		#region Page Listing List Box

		// Handle when the selection changes so that the select page's options are shown if it has any options.
		private void OnSelectedPagesListBoxSelectedValueChanged( object sender, EventArgs e )
		{
			// The tab is reset before the checks. With no selection, a multi-selection, or a page
			// without options, the blank tab stays shown.
			m_tabControl_PageOptions.SelectedTabPage = m_tab_None;

			// The designer wires this handler only to m_listBox_SelectedPages, so the sender is
			// always that DragDropListBox.
			DragDropListBox sourceListBox = sender as DragDropListBox;
			// With MultiExtended selection several rows can be chosen; for example, two selected
			// pages give SelectedItems.Count 2, so this check fails and the blank tab set above
			// stays.
			if( ( -1 < sourceListBox.SelectedIndex ) && ( 1 == sourceListBox.SelectedItems.Count ) )
			{
				// PageName is joined to a folder path with no separator added, so each path
				// property must end with one for the file to be found.
				string selectedReportPage = ( sourceListBox.SelectedItem as ReportConfigDataSet.ReportPagesRow ).PageName;

                string filePath;
                // A page file in the custom pages folder is used in place of the default page file
                // with the same name.
                if (File.Exists(m_ViewController.CustomReportPagesPath + selectedReportPage))
                {
                    filePath = m_ViewController.CustomReportPagesPath + selectedReportPage;
                }
                else
                {
                    filePath = m_ViewController.ZenrifenReportPagesPath + selectedReportPage;
                }

                // A missing file or malformed XML raises an IOException or XmlException, which is
                // logged below while the blank tab stays shown.
                try
                {
                // The reader is disposed as soon as the root element has been inspected, so the
                // page file stays open only for this check.
                using (XmlReader reader = XmlReader.Create(filePath))
                {
                    // Only the attributes of the root element are read. The optionsType value must
                    // parse as a TReportPageOptionsTypes name, and any other value leaves the
                    // blank tab shown.
                    if (XmlNodeType.Element == reader.MoveToContent() && reader.HasAttributes)
                    {
                        // GetAttribute returns null when the root element has no optionsType
                        // attribute, and the next check treats that as no options.
                        string optionComponent = reader.GetAttribute("optionsType");
                        TReportPageOptionsTypes optionType;
                        // Enum.TryParse here is case-sensitive, so for example "factoranalysis"
                        // would not match FactorAnalysis and the blank tab would stay.
                        if (optionComponent != null && Enum.TryParse(optionComponent, out optionType))
                        {
                            // FactorAnalysis is the only option type with its own tab; any other
                            // parsed value falls through the switch and the blank tab is kept.
                            switch (optionType)
                            {
                                // Factor Analysis Report
                                case TReportPageOptionsTypes.FactorAnalysis:
                                    {
                                        m_tabControl_PageOptions.SelectedTabPage = m_tab_Factors;
                                        break;
                                    }
                            }
                        }
                    }
                }
                }
                catch (Exception ex) when (ex is XmlException || ex is IOException)
                {
                    // The warning names the path that was tried, custom or default, and page
                    // selection carries on with the blank tab.
                    s_log.Warn("Could not read report page options from " + filePath, ex);
                }
            }
        }

		// Update factor analysis report options when the regression types check list box item changes.
		private void OnRegressionTypesCheckedListBoxItemCheck( object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e )
		{
			// While the list's Tag is set, check changes are not forwarded to the view controller.
			if( null == ( sender as CheckedListBoxControl ).Tag )
			{
				// The sender takes the regression position and the other two lists come from
				// fields, so the controller always gets the state of all three lists.
				FactorAnalysisOptionsChange( sender as CheckedListBoxControl, m_checkedListBox_FactorAnalysisTypes, m_checkedListBox_ExtraFactorAnalysisStats );
			}
		}

		// Update factor analysis report options when the factor analysis types check list box item changes.
		private void OnFactorAnalysisTypesCheckedListBoxItemCheck( object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e )
		{
			if( null == ( sender as CheckedListBoxControl ).Tag )
			{
				// Same as the regression handler, with the sender in the factor-type position.
				FactorAnalysisOptionsChange( m_checkedListBox_RegressionTypes, sender as CheckedListBoxControl, m_checkedListBox_ExtraFactorAnalysisStats );
			}
		}

		// Update factor analysis report options when the extra factor analysis stats check list box item changes.
		private void OnExtraFactorAnalysisStatsCheckedListBoxItemCheck( object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e )
		{
			if( null == ( sender as CheckedListBoxControl ).Tag )
			{
				FactorAnalysisOptionsChange( m_checkedListBox_RegressionTypes, m_checkedListBox_FactorAnalysisTypes, sender as CheckedListBoxControl );
			}
		}

		// Update factor analysis report options.
		private void FactorAnalysisOptionsChange( CheckedListBoxControl regressionTypesListBox, 
												  CheckedListBoxControl factorAnalysisTypesListBox, 
												  CheckedListBoxControl tStatsListBox )
		{
			// CheckedItems yields ListBoxItem wrappers whose Value holds the enum value added in
			// InitializeReportOptions.
			List<TRegressionType> regressionTypes = new List<TRegressionType>();
			foreach( ListBoxItem listBoxItem in regressionTypesListBox.CheckedItems )
			{
				regressionTypes.Add( (TRegressionType)listBoxItem.Value );
			}

			List<TFactorAnalysisType> factorAnalysisTypes = new List<TFactorAnalysisType>();
			foreach( ListBoxItem listBoxItem in factorAnalysisTypesListBox.CheckedItems )
			{
				factorAnalysisTypes.Add( (TFactorAnalysisType)listBoxItem.Value );
			}

			// T-Stats counts as on only when the item is fully checked. An indeterminate state
			// counts as off.
			bool isShowTStats = tStatsListBox.Items[0].CheckState == CheckState.Checked;

            // All three option sets go in one call; for example, checking one factor type while
            // two regression types are checked sends both regression types, that factor type and
            // the T-Stats flag.
            m_ViewController.SetPortfolioFactorAnalysisOptions(regressionTypes, factorAnalysisTypes, isShowTStats);
        }

        #endregion

		#region Featured Portfolios List Box
		
		// Show the menu to get at the "Add Featured Portfolio(s)" functionality.
		private void OnPortfoliosListBoxMouseClick( object sender, MouseEventArgs e )
		{
			// The add menu appears only on a right click over an item.
			if( e.Button.Equals( MouseButtons.Right ) )
			{
				DevExpress.XtraEditors.ListBoxControl sourceListBox = sender as DevExpress.XtraEditors.ListBoxControl;
				int listItemIndex = sourceListBox.IndexFromPoint( e.Location );

				if( -1 < listItemIndex )
				{
					// A new popup holding only the add button is built on each right click; the
					// button then adds the list's current selection, not necessarily the item
					// under the cursor.
					PopupMenu popupMenu = new PopupMenu( m_barManager );
					popupMenu.AddItem( m_barButton_AddPortfolios );
					// PointToScreen turns the click's client position into screen coordinates so
					// the menu opens at the cursor.
					popupMenu.ShowPopup( sourceListBox.PointToScreen( e.Location ) );
				}
			}
		}
		
		// Add an featured portfolio to the report and update the rest of the GUI.
		private void OnAddPortfoliosBarButtonClick( object sender, ItemClickEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.OnAddPortfoliosBarButtonClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}
			
			// A bar item click has no list as sender, so the portfolios list is read from its
			// field.
			DevExpress.XtraEditors.ListBoxControl sourceListBox = m_listBox_Portfolios;
			
			// With nothing selected the click does nothing.
			if( 0 < sourceListBox.SelectedIndices.Count )
			{
				List<int>	PortfolioIdsToAdd	= new List<int>();
				// Each selected item is read as a DataRowView over a PortfoliosListRow, and only
				// its PortfolioID is sent on.
				foreach( DataRowView dataRowView in sourceListBox.SelectedItems )
				{
					PortfolioIdsToAdd.Add(	( dataRowView.Row as PortfoliosDataSet.PortfoliosListRow ).PortfolioID );
				}

				// Passing the bar item's element ID tells the view controller where the change
				// came from.
				m_ViewController.AddFeaturedPortfolios( PortfolioIdsToAdd.ToArray(), TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_SYNC_BUTTON );
			}
		}

		// Add an featured portfolio to the report and update the rest of the GUI.
		private void OnPortfoliosListBoxMouseDoubleClick( object sender, MouseEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.OnPortfoliosListBoxMouseDoubleClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}
			
			DevExpress.XtraEditors.ListBoxControl sourceListBox = sender as DevExpress.XtraEditors.ListBoxControl;
			
			// No hit test is made, so a double click on blank space still adds whatever is
			// currently selected.
			if( 0 < sourceListBox.SelectedIndices.Count )
			{   
                List<int>	PortfolioIdsToAdd	= new List<int>();
				foreach( DataRowView dataRowView in sourceListBox.SelectedItems )
				{
					PortfolioIdsToAdd.Add( ( dataRowView.Row as PortfoliosDataSet.PortfoliosListRow ).PortfolioID );
				}
				
				// Passes the same element ID as the add button, so the controller cannot tell a
				// double click from the menu command.
				m_ViewController.AddFeaturedPortfolios( PortfolioIdsToAdd.ToArray(), TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_SYNC_BUTTON );
			}
		}

		// Get the portfolio index we started to drag drop from for use latter.
		private void OnPortfoliosListBoxMouseDown( object sender, MouseEventArgs e )
		{
			DevExpress.XtraEditors.ListBoxControl sourceListBox = sender as DevExpress.XtraEditors.ListBoxControl;

			m_PortfoliosDragDropPoint = new Point( e.X, e.Y );
			// For example, a press below the last item gives -1 and resets the point to
			// Point.Empty, so OnPortfoliosListBoxMouseMove starts no drag.
			int index = sourceListBox.IndexFromPoint( m_PortfoliosDragDropPoint );
			if( -1 == index )
			{
				m_PortfoliosDragDropPoint = Point.Empty;
			}
		}

		// Do the actual drag drop of the portfolios from the list box onto the portfolios grid.
		private void OnPortfoliosListBoxMouseMove( object sender, MouseEventArgs e )
		{
			DevExpress.XtraEditors.ListBoxControl sourceListBox = sender as DevExpress.XtraEditors.ListBoxControl;
			
			// Only indiciate drag and drop if the left mouse button is down.
			if( e.Button == MouseButtons.Left  && Point.Empty != m_PortfoliosDragDropPoint )
			{
				// Start the drag drop with the list box as the source control.
				sourceListBox.DoDragDrop( sourceListBox, DragDropEffects.Copy );
				// Mark the event as handled so that Devexpress doesn't rearrange the items because of the drag drop.
				DevExpress.Utils.DXMouseEventArgs.GetMouseArgs( e ).Handled = true;
			}
		}


		// In order to indicate we will accept a drop, we need to indicate the cursor.
		private void OnFeaturedPortfoliosGridDragOver( object sender, DragEventArgs e )
		{
			// Verify that we should accept this type of drag drop.
			if( e.Data.GetDataPresent( typeof( DevExpress.XtraEditors.ListBoxControl ) ) )
			{
				// The drop is shown as a copy, because adding to the featured grid leaves the
				// source list unchanged.
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				// Do not allow the drag drop to proceed if we do not accept the source object.
				e.Effect = DragDropEffects.None;
			}
		}

		// Copy the listing in the portfolios list box to the featured portfolios.
		private void OnFeaturedPortfoliosGridDragDrop( object sender, DragEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.OnFeaturedPortfoliosGridDragDrop( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			// Verify that we should accept this type of drag drop.
			if( e.Data.GetDataPresent( typeof( DevExpress.XtraEditors.ListBoxControl ) ) )
			{
				// Get the sources to and from the drag drop operation.
				DevExpress.XtraEditors.ListBoxControl sourceListBox = (DevExpress.XtraEditors.ListBoxControl)e.Data.GetData( typeof( DevExpress.XtraEditors.ListBoxControl ) );

	            // The dropped list's current selection is added, not only the item where the drag
	            // began.
	            List<int>	PortfolioIdsToAdd	= new List<int>();
				foreach( DataRowView dataRowView in sourceListBox.SelectedItems )
				{
					PortfolioIdsToAdd.Add(	( dataRowView.Row as PortfoliosDataSet.PortfoliosListRow ).PortfolioID );
				}
				
				// The grid's own element ID is given as the source, unlike the button and
				// double-click paths, which both pass the sync-button ID.
				m_ViewController.AddFeaturedPortfolios( PortfolioIdsToAdd.ToArray(), TGUIElementID.USER_REPORT_CONFIG_RV_FEATURED_PORTFOLIOS_GRID);
			}
		}

		#endregion

		#region Portfolio Grid


		// Provide mechanism for removing an featured portfolio.
		private void OnFeaturedPortfoliosGridMouseClick( object sender, MouseEventArgs e )
		{
			if( e.Button.Equals( MouseButtons.Right ) )
			{
				// The view comes from MainView, which the designer sets to
				// m_gridView_FeaturedPortfolios.
				DevExpress.XtraGrid.GridControl sourceGrid = sender as DevExpress.XtraGrid.GridControl;				DevExpress.XtraGrid.Views.Grid.GridView gridView = sourceGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
				// The hit test uses the cursor position at the time of the click. Only a click
				// inside a row opens the menu.
				DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = gridView.CalcHitInfo( sourceGrid.PointToClient( Control.MousePosition ) );

				if( gridHitInfo.InRow )
				{
					// Set IPS acts on the focused row, while Remove acts on every selected row.
					PopupMenu popupMenu = new PopupMenu( m_barManager );
					popupMenu.AddItem( m_barButton_SetIPS );
					popupMenu.AddItem( m_barButton_RemovePortfolio );
					popupMenu.ShowPopup( sourceGrid.PointToScreen( e.Location ) );
				}
			}
		}

		// Remove an featured portfolio from the report and update the rest of the GUI.
		private void OnRemovePortfolioBarButtonClick( object sender, ItemClickEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.OnRemovePortfolioBarButtonClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			// A bar item click has no grid as sender, so the featured grid is read from its field.
			DevExpress.XtraGrid.GridControl sourceGrid = m_grid_FeaturedPortfolios;
			DevExpress.XtraGrid.Views.Grid.GridView gridView = sourceGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
			// With no rows selected the array is empty, and RemoveFeaturedPortfolios is still
			// called below, with an empty array.
			int[] rows = gridView.GetSelectedRows();
			List<int> PortfolioIDsToRemove = new List<int>();
			foreach( int rowIndex in rows )
			{
				// GetDataRow maps a view row handle to its DataRow, and the cast expects each
				// selected row to be a FeaturedPortfoliosRow.
				ReportConfigDataSet.FeaturedPortfoliosRow targetFeaturedPortfoliosRow = gridView.GetDataRow( rowIndex ) as ReportConfigDataSet.FeaturedPortfoliosRow;
				PortfolioIDsToRemove.Add( targetFeaturedPortfoliosRow.PortfolioID );
			}

			// The same source ID is used by the double-click and drag-back removal paths.
			m_ViewController.RemoveFeaturedPortfolios( PortfolioIDsToRemove.ToArray(), TGUIElementID.eFeaturedPortfolioRemoveBarItem );
		}

		// Remove an featured portfolio from the report and update the rest of the GUI.
		private void OnFeaturedPortfoliosGridMouseDoubleClick( object sender, MouseEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.OnFeaturedPortfoliosGridMouseDoubleClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			DevExpress.XtraGrid.GridControl sourceGrid = sender as DevExpress.XtraGrid.GridControl;
			DevExpress.XtraGrid.Views.Grid.GridView gridView = sourceGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
			
			// A double click on blank grid space below the rows removes nothing.
			int[] rows = gridView.CalcHitInfo( e.Location ).InRow ? gridView.GetSelectedRows() : new int[0];
			List<int> PortfolioIDsToRemove = new List<int>();
			foreach( int rowIndex in rows )
			{
				ReportConfigDataSet.FeaturedPortfoliosRow targetFeaturedPortfoliosRow = gridView.GetDataRow( rowIndex ) as ReportConfigDataSet.FeaturedPortfoliosRow;
				PortfolioIDsToRemove.Add( targetFeaturedPortfoliosRow.PortfolioID );
			}
			
			// The controller is called only when at least one row is selected.
			if( 0 < PortfolioIDsToRemove.Count )
			{
				m_ViewController.RemoveFeaturedPortfolios( PortfolioIDsToRemove.ToArray(), TGUIElementID.eFeaturedPortfolioRemoveBarItem );
			}
		}

		// Get the portfolio index we started to drag drop from for use latter.
		private void OnFeaturedPortfoliosGridViewMouseDown( object sender, MouseEventArgs e )
		{
			// This handler is wired to the grid view, not the grid control, so the sender is
			// already the view and no MainView lookup is needed.
			DevExpress.XtraGrid.Views.Grid.GridView sourceGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;

			m_PortfoliosDragDropPoint = new Point( e.X, e.Y );
			// A press on a column header or on the empty area below the rows is not InRow, so the
			// point is cleared and no drag starts.
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = sourceGridView.CalcHitInfo( new Point( e.X, e.Y ) );
			if( !hitInfo.InRow )
			{
				m_PortfoliosDragDropPoint = Point.Empty;
			}
		}

		// Do the actual drag drop of the rows from the grid to the portfolios list box.
		private void OnFeaturedPortfoliosGridMouseMove( object sender, MouseEventArgs e )
		{
			// The move arrives from the grid control while the press was recorded by its view;
			// both handlers go through the shared point field.
			DevExpress.XtraGrid.GridControl sourceGrid = sender as DevExpress.XtraGrid.GridControl;

			// Only indiciate drag and drop if the left mouse button is down.
			if( e.Button == MouseButtons.Left && Point.Empty != m_PortfoliosDragDropPoint )
			{
				// Start the drag drop with the grid as the source control.
				sourceGrid.DoDragDrop( sourceGrid, DragDropEffects.Move );
				// Mark the event as handled so that Devexpress doesn't rearrange the items because of the drag drop.
				DevExpress.Utils.DXMouseEventArgs.GetMouseArgs( e ).Handled = true;
			}
		}


		// In order to indicate we will accept a drop, we need to indicate the cursor.
		private void OnPortfoliosListBoxDragOver( object sender, DragEventArgs e )
		{
			// Verify that we should accept this type of drag drop.
			if( e.Data.GetDataPresent( typeof( DevExpress.XtraGrid.GridControl ) ) )
			{
				// Only a grid as drag data is accepted, so a drag started from the portfolios list
				// and dropped back on it shows no drop.
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				// Do not allow the drag drop to proceed if we do not accept the source object.
				e.Effect = DragDropEffects.None;
			}
		}

		// Remove the featured portfolios dragged from the grid onto the portfolios list box.
		private void OnPortfoliosListBoxDragDrop( object sender, DragEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.OnPortfoliosListBoxDragDrop( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			// Verify that we should accept this type of drag drop.
			if( e.Data.GetDataPresent( typeof( DevExpress.XtraGrid.GridControl ) ) )
			{
				// Get the sources to and from the drag drop operation.
				DevExpress.XtraGrid.GridControl sourceGrid = e.Data.GetData( typeof( DevExpress.XtraGrid.GridControl ) ) as DevExpress.XtraGrid.GridControl;
				// The rows removed are those still selected in the grid's view when the drop
				// lands.
				DevExpress.XtraGrid.Views.Grid.GridView sourceGridView = sourceGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

				int[] rows = sourceGridView.GetSelectedRows();
				List<int> PortfolioIDsToRemove = new List<int>();
				foreach( int rowIndex in rows )
				{
					ReportConfigDataSet.FeaturedPortfoliosRow featuredPortfoliosRow = sourceGridView.GetDataRow( rowIndex ) as ReportConfigDataSet.FeaturedPortfoliosRow;
					PortfolioIDsToRemove.Add( featuredPortfoliosRow.PortfolioID );
				}

				// An empty selection sends nothing to the controller.
				if( 0 < PortfolioIDsToRemove.Count )
				{
				    m_ViewController.RemoveFeaturedPortfolios(PortfolioIDsToRemove.ToArray(), TGUIElementID.eFeaturedPortfolioRemoveBarItem);
				}
			}
		}



		#endregion

		#region Report Pages List Boxes


		// Copy listing in one list box to another.
		private void DoOnReportPagesListBoxDropped( object sender, Oli.Controls.DroppedEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.DoOnReportPagesListBoxDropped( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			// Both lists are copied whole, in display order, so the controller receives the full
			// arrangement, not only the rows that moved.
			DataRow[] availablePagesSource = new DataRow[m_listBox_AvailablePages.Items.Count];
			m_listBox_AvailablePages.Items.CopyTo( availablePagesSource, 0 );
			DataRow[] selectedPagesSource = new DataRow[m_listBox_SelectedPages.Items.Count];
			m_listBox_SelectedPages.Items.CopyTo( selectedPagesSource, 0 );

			// Every page move, whether by drag, double click or menu command, ends in this call
			// with both lists' full contents.
			m_ViewController.SetPageScenarioVariables( availablePagesSource, selectedPagesSource );
		}

		// Double click selects the item in the available pages and adds them to the selected page.
		private void DoOnAvailablePagesMouseDoubleClick( object sender, MouseEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.DoOnAvailablePagesMouseDoubleClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			DragDropListBox sourceListBox = sender as DragDropListBox;
			// IndexFromPoint gives -1 away from the items, so a double click on blank space moves
			// nothing.
			if( -1 < sourceListBox.IndexFromPoint( e.X, e.Y ) )
			{
				// The selection is copied first, because removing items from the source list
				// changes SelectedItems.
				DataRow[] pagesToMove = new DataRow[( sender as DragDropListBox ).SelectedItems.Count];
				sourceListBox.SelectedItems.CopyTo( pagesToMove, 0 );
				// The pages are appended to the end of the target list. They are then removed from
				// the source, so each page stays in exactly one list.
				m_listBox_SelectedPages.Items.AddRange( pagesToMove );
				for( int index = 0 ; index < pagesToMove.Length ; ++index )
				{
					m_listBox_AvailablePages.Items.Remove( pagesToMove[index] );
				}

				// The change is pushed to the scenario in the same way as a drag-and-drop.
				DoOnReportPagesListBoxDropped( sender, new Oli.Controls.DroppedEventArgs() );
			}
		}

		// Double click selects the item in the selected pages and adds them to the available page.
		private void DoOnSelectedPagesMouseDoubleClick( object sender, MouseEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.DoOnSelectedPagesMouseDoubleClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			DragDropListBox sourceListBox = sender as DragDropListBox;
			// Mirror of the available-pages double click with the lists swapped; moved pages are
			// appended to the end of the available list, not put back where they were.
			if( -1 < sourceListBox.IndexFromPoint( e.X, e.Y ) )
			{
				DataRow[] pagesToMove = new DataRow[( sender as DragDropListBox ).SelectedItems.Count];
				sourceListBox.SelectedItems.CopyTo( pagesToMove, 0 );
				m_listBox_AvailablePages.Items.AddRange( pagesToMove );
				for( int index = 0 ; index < pagesToMove.Length ; ++index )
				{
					m_listBox_SelectedPages.Items.Remove( pagesToMove[index] );
				}

				DoOnReportPagesListBoxDropped( sender, new Oli.Controls.DroppedEventArgs() );
			}
		}

		// Prompt the user for a move when they right click in the available page listing.
		private void DoOnAvailablePagesMouseDown( object sender, MouseEventArgs e )
		{
			if( e.Button.Equals( MouseButtons.Right ) )
			{
				DragDropListBox sourceListBox = sender as DragDropListBox;
				// The add menu opens only on a right press over an item, and its command then
				// moves the whole current selection.
				if( -1 < sourceListBox.IndexFromPoint( e.X, e.Y ) )
				{
					PopupMenu popupMenu = new PopupMenu( m_barManager );
					popupMenu.AddItem( m_barButton_AddPage );
					popupMenu.ShowPopup( sourceListBox.PointToScreen( e.Location ) );
				}
			}
		}

		// Move the available page when the add page bar item is selected
		private void DoOnAddPageBarButtonClick( object sender, ItemClickEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.DoOnAddPageBarButtonClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			// The menu command reads the available list directly; with nothing selected the arrays
			// are empty and the controller is still sent the unchanged lists.
			DataRow[] pagesToMove = new DataRow[m_listBox_AvailablePages.SelectedItems.Count];
			m_listBox_AvailablePages.SelectedItems.CopyTo( pagesToMove, 0 );
			m_listBox_SelectedPages.Items.AddRange( pagesToMove );
			for( int index = 0; index < pagesToMove.Length; ++index )
			{
				m_listBox_AvailablePages.Items.Remove( pagesToMove[index] );
			}

			// The selected list is passed as the sender; DoOnReportPagesListBoxDropped uses its
			// sender only for the debug trace.
			DoOnReportPagesListBoxDropped( m_listBox_SelectedPages, new Oli.Controls.DroppedEventArgs() );
		}

		// Prompt the user for a move when they right click in the selecte page listing.
		private void DoOnSelectedPagesMouseDown( object sender, MouseEventArgs e )
		{
			if( e.Button.Equals( MouseButtons.Right ) )
			{
				DragDropListBox sourceListBox = sender as DragDropListBox;
				if( -1 < sourceListBox.IndexFromPoint( e.X, e.Y ) )
				{
					PopupMenu popupMenu = new PopupMenu( m_barManager );
					popupMenu.AddItem( m_barButton_RemovePage );
					popupMenu.ShowPopup( sourceListBox.PointToScreen( e.Location ) );
				}
			}
		}

		// Move the selected page when the remove page bar item is selected
		private void DoOnRemovePageBarButtonClick( object sender, ItemClickEventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.DoOnRemovePageBarButtonClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			// Mirror of the add command, moving the selected list's selection back to the end of
			// the available list.
			DataRow[] pagesToMove = new DataRow[m_listBox_SelectedPages.SelectedItems.Count];
			m_listBox_SelectedPages.SelectedItems.CopyTo( pagesToMove, 0 );
			m_listBox_AvailablePages.Items.AddRange( pagesToMove );
			for( int index = 0; index < pagesToMove.Length; ++index )
			{
				m_listBox_SelectedPages.Items.Remove( pagesToMove[index] );
			}

			DoOnReportPagesListBoxDropped( sender, new Oli.Controls.DroppedEventArgs() );
		}


		#endregion

		/// <summary>
		/// The checkbox state is saved as a system preference at once, not when the report is run.
		/// </summary>
		private void OnIncludeHeaderAndFooterCheckedChanged( object sender, EventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.OnIncludeHeaderAndFooterCheckedChanged( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}

			// The sender is the checkbox, and its new state is saved as the IncludeHeaderAndFooter
			// preference that InitializeReportOptions reads the next time the form is built.
			m_ViewController.Session.Preferences.SetSystemPreference(UserPreferences.TSystemPreferences.IncludeHeaderAndFooter, (sender as CheckEdit).Checked );
		}

		/// <summary>
		/// When the value editor loses focus, the editor text is written to the focused row before
		/// SetClientInformation runs, so that method sees the edited value.
		/// </summary>
		private void OnClientInfoValueTextEditLeave( object sender, EventArgs e )
		{
			if( s_log.IsDebugEnabled )
			{
				s_log.DebugFormat( " Entering: {0}.OnClientInfoValueTextEditLeave( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e );
			}
			// The column is found by the dataset's Value column name, and the text is taken
			// straight from the editor that is losing focus.
			m_gridView_ClientInformation.SetFocusedRowCellValue( m_ViewController.ReportConfigDataSet.ClientInformation.ValueColumn.ColumnName, (sender as TextEdit).Text );
			// SetClientInformation takes no arguments, so it works from the dataset row that now
			// holds the edited text.
			m_ViewController.SetClientInformation();
		}
        #endregion

        /// <summary>
        /// Sets the focused row as the IPS portfolio. The focused row is used, not the multi-row
        /// selection.
        /// </summary>
        private void OnSetIPSBarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(" Entering: {0}.OnSetIPSBarButtonClick( this = {{{1}}}, {{{2}}}, {{{3}}})", GetType(), this, sender, e);
            }

            // A bar item click has no grid as sender, so the featured grid is read from its field.
            DevExpress.XtraGrid.Views.Grid.GridView gridView = m_grid_FeaturedPortfolios.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            ReportConfigDataSet.FeaturedPortfoliosRow targetFeaturedPortfoliosRow = gridView.GetFocusedDataRow() as ReportConfigDataSet.FeaturedPortfoliosRow;

            // The IPS grid element ID is passed as the source; the featured grid is registered
            // under that ID as well, so it is refreshed and restyled after the change.
            m_ViewController.SetIPSPortfolio(targetFeaturedPortfoliosRow.PortfolioID, TGUIElementID.USER_REPORT_CONFIG_RV_IPS_PORTFOLIO_GRID);
        }

        private void OnFeaturedPortfoliosGridViewRowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Rows that are not FeaturedPortfoliosRow, such as an invalid handle, keep their
            // default style.
            ReportConfigDataSet.FeaturedPortfoliosRow Row = gridView.GetDataRow(e.RowHandle) as ReportConfigDataSet.FeaturedPortfoliosRow;
                       
            if (Row != null)
            {
                // For example, once a portfolio is set as IPS through the menu, its row is painted
                // light green when the grid restyles it.
                if (Row.isIPS)
                {
                    e.Appearance.BackColor = Color.LightGreen;
                    e.Appearance.Options.UseBackColor = true;
                    // HighPriority makes this color win over the selection and focus appearance.
                    e.HighPriority = true;
                    // The selection is cleared whenever an IPS row is styled, so that row's
                    // highlight is not hidden by the selection color.
                    gridView.ClearSelection();

                }
                else
                {
                    // Non-IPS rows are reset explicitly, because row appearances can be reused
                    // between rows.
                    e.Appearance.BackColor = Color.Empty;
                    e.Appearance.Options.UseBackColor = false;
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds the components created with this container, such as the bar manager and the panel
        /// manager, so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container's components are disposed only on explicit disposal, and the base class
        /// then releases the controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout: a left panel with the portfolios list, and a main panel group with
        /// the featured grid, client-information grid, header checkbox and run button on top, and
        /// the two page lists and page-options tabs below. It wires every event handler used above,
        /// and the BeginInit and SuspendLayout pairs defer layout until all properties are set.
        /// Both page lists share the same drag-drop group value, and only the available list has
        /// reordering turned off. The bar manager holds the five menu commands that the context
        /// menus show.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.m_barManager = new DevExpress.XtraBars.BarManager( this.components );
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_barButton_AddPortfolios = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_RemovePortfolio = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_SetIPS = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_AddPage = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_RemovePage = new DevExpress.XtraBars.BarButtonItem();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager( this.components );
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_PortfoliosAndClientInfo = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_FeaturedPortfolios = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_FeaturedPortfoliosContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_FeaturedPortfolios = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_FeaturedPortfolios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPortfolioID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_panel_ClientInformationGroup = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_ClientInfo = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ClientInfoContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_ClientInformation = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_ClientInformation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clientInfoValueTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_panel_ExecuteReport = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ExecuteReportContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_check_IncludeHeaderAndFooter = new DevExpress.XtraEditors.CheckEdit();
            this.m_button_ExecuteReport = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_ReportLayout = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_ReportPages = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_AllAvailablePages = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AllAvailablePagesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_AvailablePages = new Oli.Controls.DragDropListBox();
            this.m_panel_SelectedPages = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPagesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_SelectedPages = new Oli.Controls.DragDropListBox();
            this.m_Panel_PageCustomization = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_PageCustomizationContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_tabControl_PageOptions = new DevExpress.XtraTab.XtraTabControl();
            this.m_tab_None = new DevExpress.XtraTab.XtraTabPage();
            this.m_tab_Factors = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.m_checkedListBox_RegressionTypes = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_checkedListBox_ExtraFactorAnalysisStats = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_checkedListBox_FactorAnalysisTypes = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_LeftNavigation ) ).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_listBox_Portfolios ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_barManager ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panelManager ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_Main ) ).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_PortfoliosAndClientInfo ) ).BeginInit();
            this.m_panel_PortfoliosAndClientInfo.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_FeaturedPortfolios ) ).BeginInit();
            this.m_panel_FeaturedPortfolios.SuspendLayout();
            this.m_panel_FeaturedPortfoliosContainer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_grid_FeaturedPortfolios ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_gridView_FeaturedPortfolios ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ClientInformationGroup ) ).BeginInit();
            this.m_panel_ClientInformationGroup.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ClientInfo ) ).BeginInit();
            this.m_panel_ClientInfo.SuspendLayout();
            this.m_panel_ClientInfoContainer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_grid_ClientInformation ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_gridView_ClientInformation ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.clientInfoValueTextEdit ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ExecuteReport ) ).BeginInit();
            this.m_panel_ExecuteReport.SuspendLayout();
            this.m_panel_ExecuteReportContainer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_check_IncludeHeaderAndFooter.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ReportLayout ) ).BeginInit();
            this.m_panel_ReportLayout.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ReportPages ) ).BeginInit();
            this.m_panel_ReportPages.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_AllAvailablePages ) ).BeginInit();
            this.m_panel_AllAvailablePages.SuspendLayout();
            this.m_panel_AllAvailablePagesContainer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_SelectedPages ) ).BeginInit();
            this.m_panel_SelectedPages.SuspendLayout();
            this.m_panel_SelectedPagesContainer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_Panel_PageCustomization ) ).BeginInit();
            this.m_Panel_PageCustomization.SuspendLayout();
            this.m_panel_PageCustomizationContainer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_tabControl_PageOptions ) ).BeginInit();
            this.m_tabControl_PageOptions.SuspendLayout();
            this.m_tab_Factors.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControl1 ) ).BeginInit();
            this.layoutControl1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_checkedListBox_RegressionTypes ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_checkedListBox_ExtraFactorAnalysisStats ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_checkedListBox_FactorAnalysisTypes ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControlGroup1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControlItem1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControlItem2 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControlItem3 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.Controls.Add( this.m_listBox_Portfolios );
            this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new System.Drawing.Point( 0, 0 );
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new System.Drawing.Size( 144, 721 );
            this.m_panel_LeftNavigation.TabIndex = 5;
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.AllowDrop = true;
            this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb( 222, 239, 229 );
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_Portfolios.DisplayMember = "PortfolioDisplayName";
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.Location = new System.Drawing.Point( 2, 2 );
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBox_Portfolios.Size = new System.Drawing.Size( 140, 717 );
            this.m_listBox_Portfolios.TabIndex = 0;
            this.m_listBox_Portfolios.DragDrop += new System.Windows.Forms.DragEventHandler( this.OnPortfoliosListBoxDragDrop );
            this.m_listBox_Portfolios.DragOver += new System.Windows.Forms.DragEventHandler( this.OnPortfoliosListBoxDragOver );
            this.m_listBox_Portfolios.MouseClick += new System.Windows.Forms.MouseEventHandler( this.OnPortfoliosListBoxMouseClick );
            this.m_listBox_Portfolios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.OnPortfoliosListBoxMouseDoubleClick );
            this.m_listBox_Portfolios.MouseDown += new System.Windows.Forms.MouseEventHandler( this.OnPortfoliosListBoxMouseDown );
            this.m_listBox_Portfolios.MouseMove += new System.Windows.Forms.MouseEventHandler( this.OnPortfoliosListBoxMouseMove );
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add( this.barDockControlTop );
            this.m_barManager.DockControls.Add( this.barDockControlBottom );
            this.m_barManager.DockControls.Add( this.barDockControlLeft );
            this.m_barManager.DockControls.Add( this.barDockControlRight );
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
                this.m_barButton_AddPortfolios,
                this.m_barButton_RemovePortfolio,
                this.m_barButton_SetIPS,
                this.m_barButton_AddPage,
                this.m_barButton_RemovePage} );
            this.m_barManager.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point( 0, 0 );
            this.barDockControlTop.Size = new System.Drawing.Size( 858, 0 );
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point( 0, 721 );
            this.barDockControlBottom.Size = new System.Drawing.Size( 858, 0 );
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point( 0, 0 );
            this.barDockControlLeft.Size = new System.Drawing.Size( 0, 721 );
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point( 858, 0 );
            this.barDockControlRight.Size = new System.Drawing.Size( 0, 721 );
            // 
            // m_barButton_AddPortfolios
            // 
            this.m_barButton_AddPortfolios.Caption = "Add Featured Portfolio(s)";
            this.m_barButton_AddPortfolios.Id = 0;
            this.m_barButton_AddPortfolios.Name = "m_barButton_AddPortfolios";
            this.m_barButton_AddPortfolios.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.OnAddPortfoliosBarButtonClick );
            // 
            // m_barButton_RemovePortfolio
            // 
            this.m_barButton_RemovePortfolio.Caption = "Remove Featured Portfolio(s)";
            this.m_barButton_RemovePortfolio.Id = 1;
            this.m_barButton_RemovePortfolio.Name = "m_barButton_RemovePortfolio";
            this.m_barButton_RemovePortfolio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.OnRemovePortfolioBarButtonClick );
            // 
            // m_barButton_SetIPS
            // 
            this.m_barButton_SetIPS.Caption = "Set IPS Portfolio";
            this.m_barButton_SetIPS.Id = 2;
            this.m_barButton_SetIPS.Name = "m_barButton_SetIPS";
            this.m_barButton_SetIPS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.OnSetIPSBarButtonClick );
            // 
            // m_barButton_AddPage
            // 
            this.m_barButton_AddPage.Caption = "Add Page(s)";
            this.m_barButton_AddPage.Id = 5;
            this.m_barButton_AddPage.Name = "m_barButton_AddPage";
            this.m_barButton_AddPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.DoOnAddPageBarButtonClick );
            // 
            // m_barButton_RemovePage
            // 
            this.m_barButton_RemovePage.Caption = "Remove Page(s)";
            this.m_barButton_RemovePage.Id = 6;
            this.m_barButton_RemovePage.Name = "m_barButton_RemovePage";
            this.m_barButton_RemovePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.DoOnRemovePageBarButtonClick );
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.AllowPanelResize = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.m_panel_Main.Id = new System.Guid( "97fc0f3d-82bc-4d7c-91a8-1e3803e19edb" );
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_PortfoliosAndClientInfo.Id = new System.Guid( "29b946ec-7552-4c26-abf0-503c751aaf82" );
            this.m_panel_PortfoliosAndClientInfo.StaticGroup = true;
            this.m_panel_FeaturedPortfolios.Id = new System.Guid( "549157e3-f0c6-4f57-97d7-8835c1b3a455" );
            this.m_panel_PortfoliosAndClientInfo.Panels.Add( this.m_panel_FeaturedPortfolios );
            this.m_panel_ClientInformationGroup.Id = new System.Guid( "2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09" );
            this.m_panel_ClientInformationGroup.StaticGroup = true;
            this.m_panel_ClientInfo.Id = new System.Guid( "9df4ed15-41dc-424b-95fb-4c85b6e536c1" );
            this.m_panel_ClientInformationGroup.Panels.Add( this.m_panel_ClientInfo );
            this.m_panel_ExecuteReport.Id = new System.Guid( "7b4b2ad4-d720-497e-80c8-93958b8c2de1" );
            this.m_panel_ClientInformationGroup.Panels.Add( this.m_panel_ExecuteReport );
            this.m_panel_PortfoliosAndClientInfo.Panels.Add( this.m_panel_ClientInformationGroup );
            this.m_panel_Main.Panels.Add( this.m_panel_PortfoliosAndClientInfo );
            this.m_panel_ReportLayout.Id = new System.Guid( "ee9e06e8-fa15-4646-9ad3-b5494fb6d30f" );
            this.m_panel_ReportLayout.StaticGroup = true;
            this.m_panel_ReportPages.Id = new System.Guid( "f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb" );
            this.m_panel_ReportPages.StaticGroup = true;
            this.m_panel_AllAvailablePages.Id = new System.Guid( "249853c4-4ae1-4ea5-8ffd-7f3be1b0f3f0" );
            this.m_panel_ReportPages.Panels.Add( this.m_panel_AllAvailablePages );
            this.m_panel_SelectedPages.Id = new System.Guid( "795681ea-16ed-4eb9-9ff5-af7da931a908" );
            this.m_panel_ReportPages.Panels.Add( this.m_panel_SelectedPages );
            this.m_panel_ReportLayout.Panels.Add( this.m_panel_ReportPages );
            this.m_Panel_PageCustomization.Id = new System.Guid( "fbdb2c55-04df-421b-861a-1cd17fd2a781" );
            this.m_panel_ReportLayout.Panels.Add( this.m_Panel_PageCustomization );
            this.m_panel_Main.Panels.Add( this.m_panel_ReportLayout );
            this.m_panelManager.Panels.Add( this.m_panel_Main );
            // 
            // Design Time Panel Info
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "97fc0f3d-82bc-4d7c-91a8-1e3803e19edb" ), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size( 708, 715 ), true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "29b946ec-7552-4c26-abf0-503c751aaf82" ), new System.Guid( "97fc0f3d-82bc-4d7c-91a8-1e3803e19edb" ), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 300, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "549157e3-f0c6-4f57-97d7-8835c1b3a455" ), new System.Guid( "29b946ec-7552-4c26-abf0-503c751aaf82" ), 198, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09" ), new System.Guid( "29b946ec-7552-4c26-abf0-503c751aaf82" ), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 233, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "9df4ed15-41dc-424b-95fb-4c85b6e536c1" ), new System.Guid( "2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09" ), 234, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "7b4b2ad4-d720-497e-80c8-93958b8c2de1" ), new System.Guid( "2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09" ), 40, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "ee9e06e8-fa15-4646-9ad3-b5494fb6d30f" ), new System.Guid( "97fc0f3d-82bc-4d7c-91a8-1e3803e19edb" ), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 411, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb" ), new System.Guid( "ee9e06e8-fa15-4646-9ad3-b5494fb6d30f" ), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 420, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "249853c4-4ae1-4ea5-8ffd-7f3be1b0f3f0" ), new System.Guid( "f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb" ), 198, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "795681ea-16ed-4eb9-9ff5-af7da931a908" ), new System.Guid( "f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb" ), 198, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "fbdb2c55-04df-421b-861a-1cd17fd2a781" ), new System.Guid( "ee9e06e8-fa15-4646-9ad3-b5494fb6d30f" ), 284, true );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "97fc0f3d-82bc-4d7c-91a8-1e3803e19edb" ), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "29b946ec-7552-4c26-abf0-503c751aaf82" ), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "549157e3-f0c6-4f57-97d7-8835c1b3a455" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "29dd643c-6175-4aab-b0e2-a6ae230370c4" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "ee9e06e8-fa15-4646-9ad3-b5494fb6d30f" ), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "75fd730b-0ed8-4f69-8d7d-897db1f28fa3" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "fbdb2c55-04df-421b-861a-1cd17fd2a781" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "f76a4f11-ab6d-44d4-80f9-a2f56a17a9cb" ), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "249853c4-4ae1-4ea5-8ffd-7f3be1b0f3f0" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "795681ea-16ed-4eb9-9ff5-af7da931a908" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "2e10e9a2-bcf9-4d88-b2e5-b28e3c2f4c09" ), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "9df4ed15-41dc-424b-95fb-4c85b6e536c1" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "7b4b2ad4-d720-497e-80c8-93958b8c2de1" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point( 147, 3 );
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size( 708, 715 );
            this.m_panel_Main.TabIndex = 4;
            this.m_panel_Main.Text = "Main";
            // 
            // m_panel_PortfoliosAndClientInfo
            // 
            this.m_panel_PortfoliosAndClientInfo.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_PortfoliosAndClientInfo.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_PortfoliosAndClientInfo.Location = new System.Drawing.Point( 0, 0 );
            this.m_panel_PortfoliosAndClientInfo.Name = "m_panel_PortfoliosAndClientInfo";
            this.m_panel_PortfoliosAndClientInfo.Size = new System.Drawing.Size( 708, 300 );
            this.m_panel_PortfoliosAndClientInfo.TabIndex = 4;
            this.m_panel_PortfoliosAndClientInfo.Text = "Panel 0";
            // 
            // m_panel_FeaturedPortfolios
            // 
            this.m_panel_FeaturedPortfolios.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_FeaturedPortfolios.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_FeaturedPortfolios.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_FeaturedPortfolios.InnerContainer = this.m_panel_FeaturedPortfoliosContainer;
            this.m_panel_FeaturedPortfolios.Location = new System.Drawing.Point( 0, 0 );
            this.m_panel_FeaturedPortfolios.Name = "m_panel_FeaturedPortfolios";
            this.m_panel_FeaturedPortfolios.Size = new System.Drawing.Size( 323, 300 );
            this.m_panel_FeaturedPortfolios.TabIndex = 4;
            this.m_panel_FeaturedPortfolios.Text = "Featured Portfolios";
            // 
            // m_panel_FeaturedPortfoliosContainer
            // 
            this.m_panel_FeaturedPortfoliosContainer.Controls.Add( this.m_grid_FeaturedPortfolios );
            this.m_panel_FeaturedPortfoliosContainer.Location = new System.Drawing.Point( 1, 23 );
            this.m_panel_FeaturedPortfoliosContainer.Name = "m_panel_FeaturedPortfoliosContainer";
            this.m_panel_FeaturedPortfoliosContainer.Size = new System.Drawing.Size( 321, 276 );
            this.m_panel_FeaturedPortfoliosContainer.TabIndex = 0;
            // 
            // m_grid_FeaturedPortfolios
            // 
            this.m_grid_FeaturedPortfolios.AllowDrop = true;
            this.m_grid_FeaturedPortfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_FeaturedPortfolios.Location = new System.Drawing.Point( 0, 0 );
            this.m_grid_FeaturedPortfolios.MainView = this.m_gridView_FeaturedPortfolios;
            this.m_grid_FeaturedPortfolios.Name = "m_grid_FeaturedPortfolios";
            this.m_grid_FeaturedPortfolios.Size = new System.Drawing.Size( 321, 276 );
            this.m_grid_FeaturedPortfolios.TabIndex = 1;
            this.m_grid_FeaturedPortfolios.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.m_gridView_FeaturedPortfolios} );
            this.m_grid_FeaturedPortfolios.DragDrop += new System.Windows.Forms.DragEventHandler( this.OnFeaturedPortfoliosGridDragDrop );
            this.m_grid_FeaturedPortfolios.DragOver += new System.Windows.Forms.DragEventHandler( this.OnFeaturedPortfoliosGridDragOver );
            this.m_grid_FeaturedPortfolios.MouseClick += new System.Windows.Forms.MouseEventHandler( this.OnFeaturedPortfoliosGridMouseClick );
            this.m_grid_FeaturedPortfolios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.OnFeaturedPortfoliosGridMouseDoubleClick );
            this.m_grid_FeaturedPortfolios.MouseMove += new System.Windows.Forms.MouseEventHandler( this.OnFeaturedPortfoliosGridMouseMove );
            // 
            // m_gridView_FeaturedPortfolios
            // 
            this.m_gridView_FeaturedPortfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_FeaturedPortfolios.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colPortfolioID,
                this.colName,
                this.colCustomLabel} );
            this.m_gridView_FeaturedPortfolios.GridControl = this.m_grid_FeaturedPortfolios;
            this.m_gridView_FeaturedPortfolios.Name = "m_gridView_FeaturedPortfolios";
            this.m_gridView_FeaturedPortfolios.OptionsCustomization.AllowFilter = false;
            this.m_gridView_FeaturedPortfolios.OptionsCustomization.AllowGroup = false;
            this.m_gridView_FeaturedPortfolios.OptionsView.ShowGroupPanel = false;
            this.m_gridView_FeaturedPortfolios.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler( this.OnFeaturedPortfoliosGridViewRowStyle );
            this.m_gridView_FeaturedPortfolios.MouseDown += new System.Windows.Forms.MouseEventHandler( this.OnFeaturedPortfoliosGridViewMouseDown );
            // 
            // colPortfolioID
            // 
            this.colPortfolioID.FieldName = "PortfolioID";
            this.colPortfolioID.Name = "colPortfolioID";
            // 
            // colName
            // 
            this.colName.Caption = "Portfolio Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colCustomLabel
            // 
            this.colCustomLabel.Caption = "Custom Portfolio Label";
            this.colCustomLabel.FieldName = "CustomLabel";
            this.colCustomLabel.Name = "colCustomLabel";
            this.colCustomLabel.Visible = true;
            this.colCustomLabel.VisibleIndex = 1;
            // 
            // m_panel_ClientInformationGroup
            // 
            this.m_panel_ClientInformationGroup.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInformationGroup.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInformationGroup.Location = new System.Drawing.Point( 327, 0 );
            this.m_panel_ClientInformationGroup.Name = "m_panel_ClientInformationGroup";
            this.m_panel_ClientInformationGroup.Size = new System.Drawing.Size( 381, 300 );
            this.m_panel_ClientInformationGroup.TabIndex = 4;
            this.m_panel_ClientInformationGroup.Text = "Client and Report Information";
            // 
            // m_panel_ClientInfo
            // 
            this.m_panel_ClientInfo.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInfo.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInfo.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ClientInfo.InnerContainer = this.m_panel_ClientInfoContainer;
            this.m_panel_ClientInfo.Location = new System.Drawing.Point( 0, 22 );
            this.m_panel_ClientInfo.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 0 );
            this.m_panel_ClientInfo.Name = "m_panel_ClientInfo";
            this.m_panel_ClientInfo.Size = new System.Drawing.Size( 381, 234 );
            this.m_panel_ClientInfo.TabIndex = 4;
            // 
            // m_panel_ClientInfoContainer
            // 
            this.m_panel_ClientInfoContainer.Controls.Add( this.m_grid_ClientInformation );
            this.m_panel_ClientInfoContainer.Location = new System.Drawing.Point( 1, 1 );
            this.m_panel_ClientInfoContainer.Name = "m_panel_ClientInfoContainer";
            this.m_panel_ClientInfoContainer.Size = new System.Drawing.Size( 379, 232 );
            this.m_panel_ClientInfoContainer.TabIndex = 0;
            // 
            // m_grid_ClientInformation
            // 
            this.m_grid_ClientInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_ClientInformation.Location = new System.Drawing.Point( 0, 0 );
            this.m_grid_ClientInformation.MainView = this.m_gridView_ClientInformation;
            this.m_grid_ClientInformation.Name = "m_grid_ClientInformation";
            this.m_grid_ClientInformation.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.clientInfoValueTextEdit} );
            this.m_grid_ClientInformation.Size = new System.Drawing.Size( 379, 232 );
            this.m_grid_ClientInformation.TabIndex = 1;
            this.m_grid_ClientInformation.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.m_gridView_ClientInformation} );
            // 
            // m_gridView_ClientInformation
            // 
            this.m_gridView_ClientInformation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_ClientInformation.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colField,
                this.colValue} );
            this.m_gridView_ClientInformation.GridControl = this.m_grid_ClientInformation;
            this.m_gridView_ClientInformation.Name = "m_gridView_ClientInformation";
            this.m_gridView_ClientInformation.OptionsView.ShowGroupPanel = false;
            // 
            // colField
            // 
            this.colField.FieldName = "Field";
            this.colField.Name = "colField";
            this.colField.OptionsColumn.AllowEdit = false;
            this.colField.Visible = true;
            this.colField.VisibleIndex = 0;
            // 
            // colValue
            // 
            this.colValue.ColumnEdit = this.clientInfoValueTextEdit;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // clientInfoValueTextEdit
            // 
            this.clientInfoValueTextEdit.AutoHeight = false;
            this.clientInfoValueTextEdit.Name = "clientInfoValueTextEdit";
            this.clientInfoValueTextEdit.Leave += new System.EventHandler( this.OnClientInfoValueTextEditLeave );
            // 
            // m_panel_ExecuteReport
            // 
            this.m_panel_ExecuteReport.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ExecuteReport.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ExecuteReport.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ExecuteReport.InnerContainer = this.m_panel_ExecuteReportContainer;
            this.m_panel_ExecuteReport.Location = new System.Drawing.Point( 0, 260 );
            this.m_panel_ExecuteReport.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 3 );
            this.m_panel_ExecuteReport.MaximumSize = new System.Drawing.Size( -1, 40 );
            this.m_panel_ExecuteReport.MinimumSize = new System.Drawing.Size( -1, 40 );
            this.m_panel_ExecuteReport.Name = "m_panel_ExecuteReport";
            this.m_panel_ExecuteReport.Size = new System.Drawing.Size( 381, 40 );
            this.m_panel_ExecuteReport.TabIndex = 4;
            // 
            // m_panel_ExecuteReportContainer
            // 
            this.m_panel_ExecuteReportContainer.Controls.Add( this.m_check_IncludeHeaderAndFooter );
            this.m_panel_ExecuteReportContainer.Controls.Add( this.m_button_ExecuteReport );
            this.m_panel_ExecuteReportContainer.Location = new System.Drawing.Point( 1, 1 );
            this.m_panel_ExecuteReportContainer.Name = "m_panel_ExecuteReportContainer";
            this.m_panel_ExecuteReportContainer.Padding = new System.Windows.Forms.Padding( 20, 5, 5, 5 );
            this.m_panel_ExecuteReportContainer.Size = new System.Drawing.Size( 379, 38 );
            this.m_panel_ExecuteReportContainer.TabIndex = 0;
            // 
            // m_check_IncludeHeaderAndFooter
            // 
            this.m_check_IncludeHeaderAndFooter.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_check_IncludeHeaderAndFooter.Location = new System.Drawing.Point( 20, 5 );
            this.m_check_IncludeHeaderAndFooter.MenuManager = this.m_barManager;
            this.m_check_IncludeHeaderAndFooter.Name = "m_check_IncludeHeaderAndFooter";
            this.m_check_IncludeHeaderAndFooter.Properties.AutoHeight = false;
            this.m_check_IncludeHeaderAndFooter.Properties.Caption = "Include header and footer";
            this.m_check_IncludeHeaderAndFooter.Size = new System.Drawing.Size( 153, 28 );
            this.m_check_IncludeHeaderAndFooter.TabIndex = 3;
            this.m_check_IncludeHeaderAndFooter.CheckedChanged += new System.EventHandler( this.OnIncludeHeaderAndFooterCheckedChanged );
            // 
            // m_button_ExecuteReport
            // 
            this.m_button_ExecuteReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_ExecuteReport.Location = new System.Drawing.Point( 265, 5 );
            this.m_button_ExecuteReport.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_button_ExecuteReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_button_ExecuteReport.Margin = new System.Windows.Forms.Padding( 5 );
            this.m_button_ExecuteReport.Name = "m_button_ExecuteReport";
            this.m_button_ExecuteReport.Padding = new System.Windows.Forms.Padding( 5 );
            this.m_button_ExecuteReport.Size = new System.Drawing.Size( 109, 28 );
            this.m_button_ExecuteReport.TabIndex = 2;
            this.m_button_ExecuteReport.Text = "Run Report";
            this.m_button_ExecuteReport.Click += new System.EventHandler( this.DoOnExecuteReportButtonClick );
            // 
            // m_panel_ReportLayout
            // 
            this.m_panel_ReportLayout.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportLayout.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_ReportLayout.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportLayout.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_ReportLayout.Location = new System.Drawing.Point( 0, 304 );
            this.m_panel_ReportLayout.Name = "m_panel_ReportLayout";
            this.m_panel_ReportLayout.Size = new System.Drawing.Size( 708, 411 );
            this.m_panel_ReportLayout.TabIndex = 4;
            this.m_panel_ReportLayout.Text = "Report Layout";
            // 
            // m_panel_ReportPages
            // 
            this.m_panel_ReportPages.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportPages.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportPages.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReportPages.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_ReportPages.Location = new System.Drawing.Point( 0, 22 );
            this.m_panel_ReportPages.MaximumSize = new System.Drawing.Size( 420, -1 );
            this.m_panel_ReportPages.Name = "m_panel_ReportPages";
            this.m_panel_ReportPages.Size = new System.Drawing.Size( 420, 389 );
            this.m_panel_ReportPages.TabIndex = 4;
            this.m_panel_ReportPages.Text = "Report Pages";
            // 
            // m_panel_AllAvailablePages
            // 
            this.m_panel_AllAvailablePages.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AllAvailablePages.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllAvailablePages.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_AllAvailablePages.InnerContainer = this.m_panel_AllAvailablePagesContainer;
            this.m_panel_AllAvailablePages.Location = new System.Drawing.Point( 0, 0 );
            this.m_panel_AllAvailablePages.Name = "m_panel_AllAvailablePages";
            this.m_panel_AllAvailablePages.Size = new System.Drawing.Size( 208, 389 );
            this.m_panel_AllAvailablePages.TabIndex = 4;
            this.m_panel_AllAvailablePages.Text = "Available Pages";
            // 
            // m_panel_AllAvailablePagesContainer
            // 
            this.m_panel_AllAvailablePagesContainer.Controls.Add( this.m_listBox_AvailablePages );
            this.m_panel_AllAvailablePagesContainer.Location = new System.Drawing.Point( 1, 23 );
            this.m_panel_AllAvailablePagesContainer.Name = "m_panel_AllAvailablePagesContainer";
            this.m_panel_AllAvailablePagesContainer.Size = new System.Drawing.Size( 206, 365 );
            this.m_panel_AllAvailablePagesContainer.TabIndex = 0;
            // 
            // m_listBox_AvailablePages
            // 
            this.m_listBox_AvailablePages.AllowDrop = true;
            this.m_listBox_AvailablePages.AllowReorder = false;
            this.m_listBox_AvailablePages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listBox_AvailablePages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_AvailablePages.DragDropGroup = "ReportPages";
            this.m_listBox_AvailablePages.FormattingEnabled = true;
            this.m_listBox_AvailablePages.IsDragDropCopySource = false;
            this.m_listBox_AvailablePages.Location = new System.Drawing.Point( 0, 0 );
            this.m_listBox_AvailablePages.Name = "m_listBox_AvailablePages";
            this.m_listBox_AvailablePages.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBox_AvailablePages.Size = new System.Drawing.Size( 206, 365 );
            this.m_listBox_AvailablePages.TabIndex = 0;
            this.m_listBox_AvailablePages.Dropped += new System.EventHandler<Oli.Controls.DroppedEventArgs>( this.DoOnReportPagesListBoxDropped );
            this.m_listBox_AvailablePages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.DoOnAvailablePagesMouseDoubleClick );
            this.m_listBox_AvailablePages.MouseDown += new System.Windows.Forms.MouseEventHandler( this.DoOnAvailablePagesMouseDown );
            // 
            // m_panel_SelectedPages
            // 
            this.m_panel_SelectedPages.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPages.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPages.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPages.InnerContainer = this.m_panel_SelectedPagesContainer;
            this.m_panel_SelectedPages.Location = new System.Drawing.Point( 212, 0 );
            this.m_panel_SelectedPages.Name = "m_panel_SelectedPages";
            this.m_panel_SelectedPages.Size = new System.Drawing.Size( 208, 389 );
            this.m_panel_SelectedPages.TabIndex = 4;
            this.m_panel_SelectedPages.Text = "Selected Pages";
            // 
            // m_panel_SelectedPagesContainer
            // 
            this.m_panel_SelectedPagesContainer.Controls.Add( this.m_listBox_SelectedPages );
            this.m_panel_SelectedPagesContainer.Location = new System.Drawing.Point( 1, 23 );
            this.m_panel_SelectedPagesContainer.Name = "m_panel_SelectedPagesContainer";
            this.m_panel_SelectedPagesContainer.Size = new System.Drawing.Size( 206, 365 );
            this.m_panel_SelectedPagesContainer.TabIndex = 0;
            // 
            // m_listBox_SelectedPages
            // 
            this.m_listBox_SelectedPages.AllowDrop = true;
            this.m_listBox_SelectedPages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listBox_SelectedPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_SelectedPages.DragDropGroup = "ReportPages";
            this.m_listBox_SelectedPages.FormattingEnabled = true;
            this.m_listBox_SelectedPages.IsDragDropCopySource = false;
            this.m_listBox_SelectedPages.Location = new System.Drawing.Point( 0, 0 );
            this.m_listBox_SelectedPages.Name = "m_listBox_SelectedPages";
            this.m_listBox_SelectedPages.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBox_SelectedPages.Size = new System.Drawing.Size( 206, 365 );
            this.m_listBox_SelectedPages.TabIndex = 0;
            this.m_listBox_SelectedPages.Dropped += new System.EventHandler<Oli.Controls.DroppedEventArgs>( this.DoOnReportPagesListBoxDropped );
            this.m_listBox_SelectedPages.SelectedValueChanged += new System.EventHandler( this.OnSelectedPagesListBoxSelectedValueChanged );
            this.m_listBox_SelectedPages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.DoOnSelectedPagesMouseDoubleClick );
            this.m_listBox_SelectedPages.MouseDown += new System.Windows.Forms.MouseEventHandler( this.DoOnSelectedPagesMouseDown );
            // 
            // m_Panel_PageCustomization
            // 
            this.m_Panel_PageCustomization.BackColor = System.Drawing.Color.White;
            this.m_Panel_PageCustomization.InnerContainer = this.m_panel_PageCustomizationContainer;
            this.m_Panel_PageCustomization.Location = new System.Drawing.Point( 424, 22 );
            this.m_Panel_PageCustomization.Name = "m_Panel_PageCustomization";
            this.m_Panel_PageCustomization.Size = new System.Drawing.Size( 284, 389 );
            this.m_Panel_PageCustomization.TabIndex = 4;
            // 
            // m_panel_PageCustomizationContainer
            // 
            this.m_panel_PageCustomizationContainer.BackColor = System.Drawing.Color.White;
            this.m_panel_PageCustomizationContainer.Controls.Add( this.m_tabControl_PageOptions );
            this.m_panel_PageCustomizationContainer.Location = new System.Drawing.Point( 1, 23 );
            this.m_panel_PageCustomizationContainer.Name = "m_panel_PageCustomizationContainer";
            this.m_panel_PageCustomizationContainer.Size = new System.Drawing.Size( 282, 365 );
            this.m_panel_PageCustomizationContainer.TabIndex = 0;
            // 
            // m_tabControl_PageOptions
            // 
            this.m_tabControl_PageOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_PageOptions.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_PageOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_PageOptions.Location = new System.Drawing.Point( 0, 0 );
            this.m_tabControl_PageOptions.Name = "m_tabControl_PageOptions";
            this.m_tabControl_PageOptions.PaintStyleName = "PropertyView";
            this.m_tabControl_PageOptions.SelectedTabPage = this.m_tab_None;
            this.m_tabControl_PageOptions.Size = new System.Drawing.Size( 282, 365 );
            this.m_tabControl_PageOptions.TabIndex = 0;
            this.m_tabControl_PageOptions.TabPages.AddRange( new DevExpress.XtraTab.XtraTabPage[] {
                this.m_tab_None,
                this.m_tab_Factors} );
            // 
            // m_tab_None
            // 
            this.m_tab_None.Name = "m_tab_None";
            this.m_tab_None.Size = new System.Drawing.Size( 282, 345 );
            this.m_tab_None.Text = "None";
            // 
            // m_tab_Factors
            // 
            this.m_tab_Factors.Controls.Add( this.layoutControl1 );
            this.m_tab_Factors.Name = "m_tab_Factors";
            this.m_tab_Factors.Size = new System.Drawing.Size( 352, 345 );
            this.m_tab_Factors.Text = "Factors";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add( this.m_checkedListBox_RegressionTypes );
            this.layoutControl1.Controls.Add( this.m_checkedListBox_ExtraFactorAnalysisStats );
            this.layoutControl1.Controls.Add( this.m_checkedListBox_FactorAnalysisTypes );
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 799, 378, 250, 350 );
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size( 352, 98 );
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // m_checkedListBox_RegressionTypes
            // 
            this.m_checkedListBox_RegressionTypes.Location = new System.Drawing.Point( 12, 12 );
            this.m_checkedListBox_RegressionTypes.Name = "m_checkedListBox_RegressionTypes";
            this.m_checkedListBox_RegressionTypes.Size = new System.Drawing.Size( 107, 74 );
            this.m_checkedListBox_RegressionTypes.StyleController = this.layoutControl1;
            this.m_checkedListBox_RegressionTypes.TabIndex = 0;
            this.m_checkedListBox_RegressionTypes.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler( this.OnRegressionTypesCheckedListBoxItemCheck );
            // 
            // m_checkedListBox_ExtraFactorAnalysisStats
            // 
            this.m_checkedListBox_ExtraFactorAnalysisStats.Location = new System.Drawing.Point( 233, 12 );
            this.m_checkedListBox_ExtraFactorAnalysisStats.Name = "m_checkedListBox_ExtraFactorAnalysisStats";
            this.m_checkedListBox_ExtraFactorAnalysisStats.Size = new System.Drawing.Size( 107, 74 );
            this.m_checkedListBox_ExtraFactorAnalysisStats.StyleController = this.layoutControl1;
            this.m_checkedListBox_ExtraFactorAnalysisStats.TabIndex = 2;
            this.m_checkedListBox_ExtraFactorAnalysisStats.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler( this.OnExtraFactorAnalysisStatsCheckedListBoxItemCheck );
            // 
            // m_checkedListBox_FactorAnalysisTypes
            // 
            this.m_checkedListBox_FactorAnalysisTypes.Location = new System.Drawing.Point( 123, 12 );
            this.m_checkedListBox_FactorAnalysisTypes.Name = "m_checkedListBox_FactorAnalysisTypes";
            this.m_checkedListBox_FactorAnalysisTypes.Size = new System.Drawing.Size( 106, 74 );
            this.m_checkedListBox_FactorAnalysisTypes.StyleController = this.layoutControl1;
            this.m_checkedListBox_FactorAnalysisTypes.TabIndex = 1;
            this.m_checkedListBox_FactorAnalysisTypes.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler( this.OnFactorAnalysisTypesCheckedListBoxItemCheck );
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3} );
            this.layoutControlGroup1.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size( 352, 98 );
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.m_checkedListBox_RegressionTypes;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size( 111, 78 );
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.m_checkedListBox_FactorAnalysisTypes;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point( 111, 0 );
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size( 110, 78 );
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.m_checkedListBox_ExtraFactorAnalysisStats;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point( 221, 0 );
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size( 111, 78 );
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // FormReportConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.m_panel_Main );
            this.Controls.Add( this.m_panel_LeftNavigation );
            this.Controls.Add( this.barDockControlLeft );
            this.Controls.Add( this.barDockControlRight );
            this.Controls.Add( this.barDockControlBottom );
            this.Controls.Add( this.barDockControlTop );
            this.Name = "FormReportConfig";
            this.Size = new System.Drawing.Size( 858, 721 );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_LeftNavigation ) ).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_listBox_Portfolios ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_barManager ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panelManager ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_Main ) ).EndInit();
            this.m_panel_Main.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_PortfoliosAndClientInfo ) ).EndInit();
            this.m_panel_PortfoliosAndClientInfo.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_FeaturedPortfolios ) ).EndInit();
            this.m_panel_FeaturedPortfolios.ResumeLayout( false );
            this.m_panel_FeaturedPortfoliosContainer.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_grid_FeaturedPortfolios ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_gridView_FeaturedPortfolios ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ClientInformationGroup ) ).EndInit();
            this.m_panel_ClientInformationGroup.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ClientInfo ) ).EndInit();
            this.m_panel_ClientInfo.ResumeLayout( false );
            this.m_panel_ClientInfoContainer.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_grid_ClientInformation ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_gridView_ClientInformation ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.clientInfoValueTextEdit ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ExecuteReport ) ).EndInit();
            this.m_panel_ExecuteReport.ResumeLayout( false );
            this.m_panel_ExecuteReportContainer.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_check_IncludeHeaderAndFooter.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ReportLayout ) ).EndInit();
            this.m_panel_ReportLayout.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_ReportPages ) ).EndInit();
            this.m_panel_ReportPages.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_AllAvailablePages ) ).EndInit();
            this.m_panel_AllAvailablePages.ResumeLayout( false );
            this.m_panel_AllAvailablePagesContainer.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_SelectedPages ) ).EndInit();
            this.m_panel_SelectedPages.ResumeLayout( false );
            this.m_panel_SelectedPagesContainer.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_Panel_PageCustomization ) ).EndInit();
            this.m_Panel_PageCustomization.ResumeLayout( false );
            this.m_panel_PageCustomizationContainer.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_tabControl_PageOptions ) ).EndInit();
            this.m_tabControl_PageOptions.ResumeLayout( false );
            this.m_tab_Factors.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControl1 ) ).EndInit();
            this.layoutControl1.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_checkedListBox_RegressionTypes ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_checkedListBox_ExtraFactorAnalysisStats ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_checkedListBox_FactorAnalysisTypes ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControlGroup1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControlItem1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControlItem2 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutControlItem3 ) ).EndInit();
            this.ResumeLayout( false );
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl m_panel_LeftNavigation;
        /// <summary>
        /// Multi-select list shown through PortfolioDisplayName; it is a drag source for the
        /// featured grid and a drop target for rows dragged back out of it.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// The bar buttons sit on no bar; they appear only in the popup menus built by the mouse
        /// handlers.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem m_barButton_AddPortfolios;
        private DevExpress.XtraBars.BarButtonItem m_barButton_RemovePortfolio;
        private DevExpress.XtraBars.BarButtonItem m_barButton_SetIPS;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_PortfoliosAndClientInfo;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_ReportLayout;
        private Janus.Windows.UI.Dock.UIPanel m_panel_FeaturedPortfolios;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_FeaturedPortfoliosContainer;
        /// <summary>
        /// Drop target for portfolio-list drags and drag source back to the list; its view's
        /// RowStyle handler highlights the IPS row.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_grid_FeaturedPortfolios;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_FeaturedPortfolios;
        /// <summary>
        /// This column is hidden; the handlers read PortfolioID from the data row, not from this
        /// column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPortfolioID;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        /// <summary>
        /// The custom label column can be edited, while the name column cannot.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCustomLabel;
        private DevExpress.XtraGrid.GridControl m_grid_ClientInformation;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ClientInformation;
        private DevExpress.XtraGrid.Columns.GridColumn colField;
        /// <summary>
        /// Only this column is editable, and its editor's Leave event writes the edit back through
        /// SetClientInformation.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private Janus.Windows.UI.Dock.UIPanel m_Panel_PageCustomization;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_PageCustomizationContainer;
        private DevExpress.XtraEditors.SimpleButton m_button_ExecuteReport;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_ReportPages;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AllAvailablePages;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AllAvailablePagesContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPages;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPagesContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_ClientInformationGroup;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ClientInfo;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ClientInfoContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ExecuteReport;
        /// <summary>
        /// Reordering is turned off in this list, so it changes only when pages move to or from the
        /// selected list.
        /// </summary>
        private Oli.Controls.DragDropListBox m_listBox_AvailablePages;
        /// <summary>
        /// After every page move its full contents, in display order, are sent to the controller
        /// with the available list.
        /// </summary>
        private Oli.Controls.DragDropListBox m_listBox_SelectedPages;
        private DevExpress.XtraBars.BarButtonItem m_barButton_AddPage;
        private DevExpress.XtraBars.BarButtonItem m_barButton_RemovePage;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit clientInfoValueTextEdit;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ExecuteReportContainer;
        private DevExpress.XtraEditors.CheckEdit m_check_IncludeHeaderAndFooter;
        private DevExpress.XtraTab.XtraTabControl m_tabControl_PageOptions;
        /// <summary>
        /// Tab shown whenever the selected page has no options, has several pages selected or
        /// cannot be read.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage m_tab_None;
        private DevExpress.XtraTab.XtraTabPage m_tab_Factors;
        /// <summary>
        /// Holds the single T-Stats item, which FactorAnalysisOptionsChange reads as Items[0].
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl m_checkedListBox_ExtraFactorAnalysisStats;
        private DevExpress.XtraEditors.CheckedListBoxControl m_checkedListBox_FactorAnalysisTypes;
        private DevExpress.XtraEditors.CheckedListBoxControl m_checkedListBox_RegressionTypes;
        /// <summary>
        /// Lays out the three factor-analysis option lists side by side on the Factors tab.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
