/*
 * Applies shared display settings to WinForms and grid-library controls: number, percent, currency
 * and date formats, grid and column appearance, per-cell editors, chart axes, and a grey feedback
 * overlay. Most formatting starts from a user-preference object and a TDisplayMode.
 * BuildFormattingStrings turns these into four values: display format, edit format, edit mask and
 * mask type. The spin-edit, grid-view, grid-column and cell-editor methods copy those values onto
 * controls. The CustomRowCellEdit handlers are meant to run from grid events; each reads a type
 * marker from a named column of the row and picks an editor for that row. The only shared state is
 * the overlay picture box and label, which the static constructor creates and which are recreated
 * when disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BelteTroTypes;
using BelteTro;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraCharts;
using EvdeNor.Datasets;


namespace EvdeNor
{
	
	/// <summary>
	/// Every member is static. The two overlay controls below are created once, by the static
	/// constructor, on whichever thread first touches the class, and every caller shares them.
	/// </summary>
	public static class WFFormattingHelper
	{    
        // Variables for overlay 
		static PictureBox m_pictureBox_FeedbackOverlay;
		/// <summary>
		/// InitializeOverlayMembers makes this label a child of the picture box above, so its text
		/// draws on top of the grey image and moves with it.
		/// </summary>
		static Label m_label_FeedbackOverlay;
		#region Constructors/Puclic Methods

		//
		// constructors
		//
		static WFFormattingHelper()
		{
            //
			// Initialize overlaying members
			//
			InitializeOverlayMembers();
        }
        #endregion

        #region Public Static Methods
        ////////////////////////////////////////////////////////////////////////////////
        // FORMATTING PUBLIC METHODS
        ////////////////////////////////////////////////////////////////////////////////
		#region Format Panel Manager
		public static void FormatPanelManager(Janus.Windows.UI.Dock.UIPanelManager panelManager)
		{
			// Locks the docking layout. Panels can't be dragged out or dropped into new positions,
			// and the caption bar is hidden along with its auto-hide and close buttons, so users
			// can neither rearrange nor close panels.
			panelManager.AllowPanelDrag = false;
			panelManager.AllowPanelDrop = false;
			panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Always;
			panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
			panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.VSNetStyle;
			panelManager.DefaultPanelSettings.CaptionVisible = false;
			panelManager.DefaultPanelSettings.CloseButtonVisible = false;
		}

		#endregion

		#region Format Display String

		/// <summary>
		/// Returns one .NET format string for callers that need only a display format, not the four
		/// values from BuildFormattingStrings. Integer gives "D0", date gives "d", and text and
		/// pass/fail give an empty string. Any mode without a case, such as kRawWeights or
		/// Percentage2, reaches the default branch and throws NotImplementedException, although
		/// BuildFormattingStrings accepts both.
		/// </summary>
		public static string GetFormatString(WPA30Session.UserPreferences p, TDisplayMode displayMode)
		{
			string formatString = String.Empty;

			switch (displayMode)                                                                         
			{ 
                case TDisplayMode.Currency:
                    formatString = GetCurrencyValueFormatString(p);
                    break;
                case TDisplayMode.tdmDate:
                    formatString = GetDateFormatString(p);
                    break;
                case TDisplayMode.Decimal:
                    formatString = GetDecimalValueFormatString(p);
                    break;
                case TDisplayMode.Integer:
                    formatString = "D0";
                    break;
                case TDisplayMode.Percent:
                    formatString = GetPercentValueFormatString(p);
                    break;
                case TDisplayMode.Switchable:
                    formatString = GetSwitchableValueFormatString(p);
                    break;
                case TDisplayMode.tdmGeneral:
                case TDisplayMode.BoolPassFail:
                    //No format needed for strings or bools.
                    formatString = string.Empty;
                    break;
                default:
                    throw new NotImplementedException();
			}
			return formatString;
		}
        
        public static string GetSwitchableValueFormatString(WPA30Session.UserPreferences p)
        {
            // Both branches use DecimalPlaces as the precision. For example 3 gives "N3", or "p3"
            // when percent editing is on. The "N" format groups thousands, unlike the "F" format
            // used by BuildFormattingStrings.
            string formatString = "N" + p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.DecimalPlaces);
            // Convert.ToBoolean accepts a boxed bool or a string such as "True". The direct (bool)
            // cast in BuildFormattingStrings accepts only a boxed bool.
            if (Convert.ToBoolean(p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.UsePercentFormatting)))
            {
                formatString = "p" + p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.DecimalPlaces);
            }
            return formatString;
        }

        public static string GetDecimalValueFormatString(WPA30Session.UserPreferences p)
        {
            // "N" groups thousands. With 2 places, 1234.5 shows as "1,234.50" in a culture that
            // groups with commas.
            return "N" + p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.DecimalPlaces);
        }

        public static string GetPercentValueFormatString(WPA30Session.UserPreferences p)
        {
            // The standard "p" format multiplies by 100, so values are stored as fractions. With 1
            // place, 0.1234 shows as about "12.3 %"; the spacing and symbol follow the current
            // culture.
            return "p" + p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.DecimalPlaces);
        }

        public static string GetCurrencyValueFormatString(WPA30Session.UserPreferences p)
        {
            // The symbol becomes literal text at the front of a custom format. With "$" stored,
            // the result "$#,##0" shows 1234.5 as "$1,235": whole units only, thousands grouped,
            // whatever DecimalPlaces says.
            return p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.CurrencySymbol) + "#,##0";
        }

        public static string GetDateFormatString(WPA30Session.UserPreferences p)
        {
            // This is the current culture's short-date pattern; the preference object is not read.
            return "d";
        }
        #endregion

		#region Format Control With Portfolio Attributes Limits
		/// <summary>
		/// Produces the four values an editor needs. displayFormat sets how an idle value is shown,
		/// editFormat sets how it is shown while being edited, and editMask and maskType set which
		/// keystrokes the editor accepts. maskType starts as Numeric, and only the date and general
		/// branches change it. Only BoolPassFail reads cellValue.
		/// </summary>
		public static void BuildFormattingStrings(WPA30Session.UserPreferences p, TDisplayMode displayMode,
			out string displayFormat, out string editFormat, out string editMask, out MaskType maskType,
			object cellValue = null)
		{
			displayFormat = null;
			editFormat = null;
			editMask = null;
			maskType = MaskType.Numeric;

			// DecimalPlaces must be convertible to an int. Every numeric format below appends it,
			// so 2 gives "F2" or "p2".
			int decimalPlaces = Convert.ToInt32(p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.DecimalPlaces));

			switch (displayMode)
			{
				// Switchable resolves to percent or decimal from the UsePercentFormatting preference, then
				// recurses. cellValue is not passed down, which is harmless because the percent
				// and decimal branches do not use it.
				case TDisplayMode.Switchable:
					// This direct cast throws InvalidCastException unless the preference is stored
					// as a boxed bool.
					if ((bool)p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.UsePercentFormatting))
					{
						BuildFormattingStrings(p, TDisplayMode.Percent, out displayFormat, out editFormat, out editMask, out maskType);
						return;
					}
					else
					{
						BuildFormattingStrings(p, TDisplayMode.Decimal, out displayFormat, out editFormat, out editMask, out maskType);
						return;
					}
				case TDisplayMode.Decimal:
				case TDisplayMode.kRawWeights:
					// "F" adds no group separators. With 3 places, 1234.5 shows as "1234.500".
					// kRawWeights shares this branch.
					displayFormat = "F" + decimalPlaces;
					editFormat = "F" + decimalPlaces;
					editMask = "F" + decimalPlaces;
					break;
				case TDisplayMode.Percent:
					// Percent follows DecimalPlaces. With 2 places, 0.05 shows as "5.00 %" under
					// the "p" rule.
					displayFormat = "p" + decimalPlaces;
					editFormat = "p" + decimalPlaces;
					editMask = "p" + decimalPlaces;
					break;
				case TDisplayMode.Percentage2:
					// Percentage2 ignores the DecimalPlaces preference and always uses two places.
					displayFormat = "p2";
					editFormat = "p2";
					editMask = "p2";
					break;
				case TDisplayMode.Integer:
					// "D" without a precision prints the integer with no grouping and no padding,
					// so 1234 shows as "1234".
					displayFormat = "D";
					editFormat = "D";
					editMask = "D";
					break;
				case TDisplayMode.Currency:
					// editMask stays empty for currency while maskType stays Numeric, so callers
					// that copy editMask onto an editor give it no pattern.
					// GetRepositoryItemForGridCell instead uses displayFormat as its mask, so
					// there the mask is "C" or "C2".
					string cSymbol = "C";
					// With the ShowCurrencyDecimals preference off, plain "C" uses the culture's
					// default number of currency decimals.
					if ((bool)p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.ShowCurrencyDecimals))
					{
						// "C2" forces two decimals. In a culture whose symbol is $, 1234.5 shows
						// as "$1,234.50".
						cSymbol = "C2";
					}
					displayFormat = cSymbol;
					editFormat = cSymbol;
					editMask = String.Empty;
					break;
				case TDisplayMode.BoolPassFail:
					// The words become format strings. A .NET custom format with no digit
					// placeholders prints only its literal text, so the cell shows Pass or Fail
					// whatever the number. Convert.ToBoolean treats any nonzero number as true,
					// and NaN counts as nonzero. A null cellValue gives false, and so does the
					// default argument, which the Switchable branch relies on.
					if (Convert.ToBoolean(cellValue))
					{
						displayFormat = "Pass";
						editFormat = "Pass";
						editMask = "Pass";
					}
					else
					{
						displayFormat = "Fail";
						editFormat = "Fail";
						editMask = "Fail";
					}
					break;
				case TDisplayMode.tdmDate:
					// The "d" mask together with MaskType.DateTime makes the editor follow the
					// culture's short-date pattern.
					displayFormat = @"d";
					editFormat = @"d";
					editMask = @"d";
					maskType = MaskType.DateTime;
					break;
				case TDisplayMode.tdmGeneral:
					// General text uses empty strings and MaskType.None, so input is not
					// restricted.
					displayFormat = String.Empty;
					editFormat = String.Empty;
					editMask = String.Empty;
					maskType = MaskType.None;
					break;
				default:
					// Any mode without a case throws instead of falling back, so each new
					// TDisplayMode value that reaches here needs its own case.
					throw new NotImplementedException();
			}
		}
		#endregion

		#region Format Common WF Controls
		// SPIN EDIT ///////////////////////////////////////////////////////////////////////////////
		public static void FormatSpinEdit(SpinEdit control, WPA30Session.UserPreferences p, TDisplayMode displayMode)
		{
			// The spin editor gets the same strings as a grid cell would. Both FormatType settings
			// are Numeric, so the format strings are read as number formats.
			string displayFormat, editFormat, editMask;
			MaskType maskType;
			BuildFormattingStrings(p, displayMode, 
				out displayFormat, out editFormat, out editMask, out maskType);

			control.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			control.Properties.DisplayFormat.FormatString = displayFormat;
			control.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			control.Properties.EditFormat.FormatString = editFormat;
			control.Properties.EditMask = editMask;
			control.Properties.Mask.MaskType = maskType;
			control.Properties.AllowFocused = false;
		}

		/// <summary>
		/// Each limit goes through Convert.ToDecimal, so numbers or numeric strings both work, and
		/// non-numeric text throws. A control that isn't a SpinEdit is ignored without error.
		/// </summary>
		public static void SetSpinEditLimits(Object control, Object increment, Object maxLimit, Object minLimit)
		{
			if (control is SpinEdit)
			{
				SpinEdit spinControl = control as SpinEdit;
				spinControl.Properties.Increment = Convert.ToDecimal(increment);
				spinControl.Properties.MaxValue = Convert.ToDecimal(maxLimit);
				spinControl.Properties.MinValue = Convert.ToDecimal(minLimit);
			}
		}
		#endregion

		#region Format Common Grid Controls
		// GRID VIEW ///////////////////////////////////////////////////////////////////////////////
		public static void FormatGridView(GridView gridView, WPA30Session.UserPreferences p, TDisplayMode displayMode, List<string> titleColumns, bool columnAutoWidth = true, bool allowSort = false, int columnWidth = 120)
		{
			string displayFormat, editFormat, editMask;
			DevExpress.XtraEditors.Mask.MaskType maskType;

			BuildFormattingStrings(p, displayMode, out displayFormat, out editFormat, out editMask, out maskType);

			// A caller's request for auto width holds only up to 8 visible columns. With 9 or
			// more, columns get a fixed columnWidth and the view scrolls sideways. A caller's
			// false passes through unchanged.
			if (columnAutoWidth)
			{
				columnAutoWidth = gridView.VisibleColumns.Count > 8 ? false : true;
			}

			// The view's appearance is set with the final columnAutoWidth, so the view option
			// matches the per-column widths set in the loop below.
			FormatGridViewAppearance(gridView, columnAutoWidth, allowSort);

			// Every column, hidden ones included, gets the same strings. Membership in
			// titleColumns, which must not be null, decides left alignment and the wider title.
			// With auto width off and columnWidth 120, a title column gets 150 and is pinned left,
			// while data columns get 120.
			foreach (GridColumn currColumn in gridView.Columns)
			{
				FormatGridColumnContentsNew(currColumn, displayFormat, editFormat, editMask, maskType, 
					titleColumns.Contains(currColumn.FieldName), columnAutoWidth, false, columnWidth);
			}
		}

		public static void FormatGridColumn(GridColumn gridCol, WPA30Session.UserPreferences p, TDisplayMode displayMode, 
			bool autoAlignColumns = true, bool allowEdit = false)
		{
			string displayFormat, editFormat, editMask;
			DevExpress.XtraEditors.Mask.MaskType maskType;
			BuildFormattingStrings(p, displayMode,
				out displayFormat, out editFormat, out editMask, out maskType);

			// columnAutoWidth is always passed as true here, so this path never sets a column
			// width and only unpins the column.
			FormatGridColumnContents(gridCol, displayFormat, editFormat, editMask, maskType, autoAlignColumns, true, allowEdit);
		}

		public static void FormatGridViewAppearance(GridView gridView, bool columnAutoWidth = true, bool allowSort = false, bool allowFilter = false)
		{
            //No border on the grid
            gridView.BorderStyle = BorderStyles.NoBorder;
            gridView.FixedLineWidth = 0;    //Weird.  FixedLineWidth is used as the grid view border too.
			gridView.OptionsView.ColumnAutoWidth = columnAutoWidth;
			// Only the even-row appearance is enabled. With horizontal and vertical lines turned
			// off below, that row style is what separates rows visually.
			gridView.OptionsView.EnableAppearanceEvenRow = true;
			gridView.OptionsView.EnableAppearanceOddRow = false;
			gridView.OptionsView.ShowHorzLines = false;
			gridView.OptionsView.ShowVertLines = false;
			gridView.Appearance.FooterPanel.Options.UseTextOptions = true;
			gridView.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridView.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.Button;
			// The group panel, row indicator and row resizing are turned off, so the grid shows
			// only headers and data rows at fixed height.
			gridView.OptionsView.ShowGroupPanel = false;
			gridView.OptionsView.ShowIndicator = false;
			gridView.OptionsCustomization.AllowRowSizing = false;

			//
			//Allow Filtering on the lists
			//
			gridView.OptionsFilter.DefaultFilterEditorView = FilterEditorViewMode.Text;
			// The find panel is always shown. It searches 100 ms after typing stops and highlights
			// matches, and it is the only search available unless allowFilter turns on column
			// filtering.
			gridView.OptionsFind.AllowFindPanel = true;
			gridView.OptionsFind.ShowCloseButton = true;
			gridView.OptionsFind.FindMode = FindMode.Always;
			gridView.OptionsFind.HighlightFindResults = true;
			gridView.OptionsFind.FindDelay = 100;

			// Sorting and the column header menu are off by default. Callers pass allowSort or
			// allowFilter to re-enable them.
			gridView.OptionsCustomization.AllowSort = allowSort;
			gridView.OptionsMenu.EnableColumnMenu = false;
			// Selection works on whole rows, and several rows can be selected at once.
			gridView.OptionsSelection.MultiSelect = true;
			gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

			gridView.OptionsCustomization.AllowFilter = allowFilter;
		}

		/// <summary>
		/// Runs FormatGridColumnContents on every column, hidden ones included, with one set of
		/// strings.
		/// </summary>
		private static void FormatGridViewContents(GridView gridView, string displayFormat, string editFormat, string editMask, 
			MaskType maskType, bool autoAlignColumns = true, bool columnAutoWidth = true, bool allowSort = false, int columnWidth = 120)
		{
			foreach (GridColumn currColumn in gridView.Columns)
			{
				FormatGridColumnContents(currColumn, displayFormat, editFormat, editMask, maskType, autoAlignColumns, columnAutoWidth, allowSort, columnWidth);
			}
		}


		/// <summary>
		/// Intended for the view's CustomRowCellEdit event. Each row describes one portfolio
		/// attribute, named by the text in its title column, and the row's data cells get an editor
		/// matching that attribute's display mode. String columns and the title column keep the
		/// default editor.
		/// </summary>
		public static void GridViewCustomRowCellEditForPortfolioAttributes(GridView gridView, CustomRowCellEditEventArgs e, WPA30Session.UserPreferences p, string titleColumnName, bool isColumnNativeAttributeType = false)
		{
			if (e.Column.ColumnType == typeof(string))
				return; //default behaviour should be fine.

			//Don't bother setting the defaults.
			if (e.Column.FieldName == titleColumnName)
				return;

			// The title cell must be non-null, because ToString is called on it directly.
			string rowType = gridView.GetRowCellValue(e.RowHandle, gridView.Columns[titleColumnName]).ToString();
            TPortfolioAttributeType attribType;
            bool success = false;

            // column values can be in 2 different formats. So we will check to see which format is being used
            if (isColumnNativeAttributeType == true)
            {
                // isColumnNativeAttributeType picks which Utility parser reads the title text. If
                // the chosen parser returns false, no repository item is assigned and the grid's
                // default editor stays.
                success = Utility.EnumStringToPortfolioAttributeType(rowType, out attribType); 
            }
            else
            {
                success = Utility.StringToPortfolioAttributeType(rowType, out attribType);
            }
            if (success)
            {
                // The four listed attributes get the Switchable editor, which becomes percent or
                // decimal according to the UsePercentFormatting preference. Every other attribute
                // uses the display mode that Utility maps from it.
                switch (attribType)
                {
                    case TPortfolioAttributeType.patReturnsExplained: //These attributes don't show limits.
                    case TPortfolioAttributeType.patNonReturnExplained:
                    case TPortfolioAttributeType.patTotalReal:
                    case TPortfolioAttributeType.patReturnToWPA28FlagValues:
                        // A DBNull cell passes NaN instead, so the editor factory always receives
                        // a double. NaN reads as true for a pass/fail mode.
                        if (!DBNull.Value.Equals(e.CellValue))
                            e.RepositoryItem = GetRepositoryItemForGridCell(p, TDisplayMode.Switchable, Convert.ToDouble(e.CellValue));
                        else
                            e.RepositoryItem = GetRepositoryItemForGridCell(p, TDisplayMode.Switchable, double.NaN);
                        break;
                    default:
                        if (!DBNull.Value.Equals(e.CellValue))
                            e.RepositoryItem = GetRepositoryItemForGridCell(p, Utility.PortfolioAttributeTypeToDisplayMode(attribType), Convert.ToDouble(e.CellValue));
                        else
                            e.RepositoryItem = GetRepositoryItemForGridCell(p, Utility.PortfolioAttributeTypeToDisplayMode(attribType), double.NaN);
                        break;
                }
            }
           
         }
        #endregion

		/// <summary>
		/// Intended for the view's CustomRowFilter event. The two listed parameter types are hidden
		/// by setting Visible false with Handled true. Other rows get Visible true but Handled
		/// stays false, so the grid's normal filtering still decides them. A null cell or
		/// unparsable type changes nothing.
		/// </summary>
		public static void GridViewCustomRowFilterForCashFlowRowParameters(GridView gridView, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e, WPA30Session.UserPreferences p, string columnName)
		{
			// e.ListSourceRow is an index into the data source, not a row handle, so the
			// list-source accessor is used instead of GetRowCellValue.
			object cellValue = gridView.GetListSourceRowCellValue(e.ListSourceRow, gridView.Columns[columnName]);
			if (cellValue != null)
			{
				string parameterType = cellValue.ToString();
				TCashFlowParameterType cfParamType;
				if (Utility.StringToCashFlowParameterType(parameterType, out cfParamType))
				{
                    switch (cfParamType)
                    {
                        //Hides these rows
                        case TCashFlowParameterType.cfptCashFlowSourceStrategyDateOrDate:
                        case TCashFlowParameterType.cfptCPIIndexEnabled:
                            e.Visible = false;
                            e.Handled = true;
                            break;
                        default:
                            e.Visible = true;
                            break;
                    }

				}
			}
		}

		/// <summary>
		/// Intended for CustomRowCellEdit on a cash-flow parameter grid. The parameter type named
		/// in columnName's cell picks a drop-down or a formatted text editor for that row's value
		/// cells. A null or unparsable type leaves the default editor.
		/// </summary>
		public static void GridViewCustomRowCellEditForCashFlowRuleParameters(GridView gridView, CustomRowCellEditEventArgs e, WPA30Session.UserPreferences p, string columnName, TFrequency dataFrequency, ArrayList indexNameDropDownList = null)
		{
			if (e.Column.ColumnType == typeof(string))
				return; //Allow default behaviour (probably editing the title column where normal text edit controls are fine)

			//Don't bother setting the defaults.
			if (e.Column.FieldName == columnName)
				return;

			object cellValue = gridView.GetRowCellValue(e.RowHandle, gridView.Columns[columnName]);
			if (cellValue != null)
			{
				string parameterType = cellValue.ToString();
				TCashFlowParameterType cfParamType;
				if (Utility.StringToCashFlowParameterType(parameterType, out cfParamType))
				{
					switch (cfParamType)
					{
						case TCashFlowParameterType.cfptCashFlowDirection:
							// Offers every name defined in TCashFlowDirectionType, as returned by
							// Enum.GetNames.
							e.RepositoryItem = GetRepositoryItemDropDown(p, Enum.GetNames(typeof(TCashFlowDirectionType)));
							break;
						case TCashFlowParameterType.cfptCashFlowSourceStrategyFrequency:
						case TCashFlowParameterType.cfptCashFlowStopStrategyFrequency:
							ArrayList frequencyStrings = new ArrayList();
							// The list holds the data's own frequency and every frequency listed
							// before it in this switch. For monthly data that is Daily, Weekly and
							// Monthly. A frequency without a case leaves the list empty.
							switch (dataFrequency)
							{
								case TFrequency.Daily:
									frequencyStrings.Add(TFrequency.Daily.ToString());
									break;
								case TFrequency.Weekly:
									frequencyStrings.Add(TFrequency.Daily.ToString());
									frequencyStrings.Add(TFrequency.Weekly.ToString());
									break;
								case TFrequency.Monthly:
									frequencyStrings.Add(TFrequency.Daily.ToString());
									frequencyStrings.Add(TFrequency.Weekly.ToString());
									frequencyStrings.Add(TFrequency.Monthly.ToString());
									break;
								case TFrequency.Quarterly:
									frequencyStrings.Add(TFrequency.Daily.ToString());
									frequencyStrings.Add(TFrequency.Weekly.ToString());
									frequencyStrings.Add(TFrequency.Monthly.ToString());
									frequencyStrings.Add(TFrequency.Quarterly.ToString());
									break;
							}
							e.RepositoryItem = GetRepositoryItemDropDown(p, frequencyStrings);
							break;
						case TCashFlowParameterType.cfptCashFlowLimitType:
							ArrayList limitTypes = new ArrayList();
							// The four limit types appear in this fixed order, each through its
							// Utility display string.
							limitTypes.Add(Utility.CashFlowLimitTypeToString(TCashFlowLimitType.clktNone));
							limitTypes.Add(Utility.CashFlowLimitTypeToString(TCashFlowLimitType.clktDepletionPercentage));
							limitTypes.Add(Utility.CashFlowLimitTypeToString(TCashFlowLimitType.clktDepletionPercentageRaw));
							limitTypes.Add(Utility.CashFlowLimitTypeToString(TCashFlowLimitType.clktMinimumBalance));
							e.RepositoryItem = GetRepositoryItemDropDown(p, limitTypes);
							break;
						case TCashFlowParameterType.cfptCPIIndexName:
							// The index names come only from the caller's list, which defaults to
							// null.
							e.RepositoryItem = GetRepositoryItemDropDown(p, indexNameDropDownList);
							break;
						default:
							// All other parameter types get a text editor formatted for the
							// display mode that Utility maps from the type. The raw cell value
							// goes along for the pass/fail case.
							e.RepositoryItem = GetRepositoryItemForGridCell(p, Utility.CashFlowParameterTypeToDisplayMode(cfParamType), e.CellValue);
							break;
					}
				}
			}

		}

		/// <summary>
		/// The cell in columnName holds either a Type object or a TConstraintType value that marks
		/// what the row edits, and actionType decides which marker leads to which editor. The
		/// caller supplies the asset and group combo boxes, which are reused. The value-type and
		/// operator lists are rebuilt on every call. cellValue must be non-null, because Equals is
		/// called on it.
		/// </summary>
		public static void GridViewCustomRowCellEditForConstraintParameters(GridView gridView, CustomRowCellEditEventArgs e, WPA30Session.UserPreferences p, string columnName, 
			TConstraintActionType actionType, RepositoryItemComboBox assetsRepoItem, RepositoryItemComboBox groupsRepoItem, RepositoryItemComboBox relativeGroupsRepoItem, bool hasCurrentPortfolio, bool hasBenchmarkOne, bool hasBenchmarkTwo)
		{
			if (e.Column.ColumnType == typeof(string))
				return; //Allow default behaviour (probably editing the title column where normal text edit controls are fine)

			object cellValue = gridView.GetRowCellValue(e.RowHandle, gridView.Columns[columnName]);

			switch (actionType)
			{
				case TConstraintActionType.CreatePortfolioConstraint:
					// The list always holds expected return, risk, MCT and weight, with the
					// tracking-error entries only when their benchmark exists. With only the first
					// benchmark present, it has five entries: return, risk, te, MCT, Weight.
					if (cellValue.Equals(typeof(TConstraintValueType)))
					{
						List<string> valueTypeList = new List<string>();
						// The portfolio's return, risk and tracking errors under the names the
						// optimizer's constraint builders read.
						valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.max_exp_ret));
						valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.max_risk));

						// Benchmark options appear only when that benchmark exists. Their position
						// in the list puts them between the risk and MCT.
						if (hasBenchmarkOne)
						{
							valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.max_te));
						}

						if (hasBenchmarkTwo)
						{
							valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.max_te_long));
						}

						valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.cvtMCT));
						valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.Weight));
						e.RepositoryItem = GetRepositoryItemDropDown(p, valueTypeList);
					}
					else if (cellValue.Equals(typeof(TConstraintOperator)))
					{
						List<string> valueOperatorList = new List<string>();
						// Every operator appears in Enum.GetValues order, shown through its
						// Utility display string.
						foreach (TConstraintOperator currValue in Enum.GetValues(typeof(TConstraintOperator)))
							valueOperatorList.Add(Utility.ConstraintOperatorToString(currValue));
						e.RepositoryItem = GetRepositoryItemDropDown(p, valueOperatorList);
					}
					break;
				case TConstraintActionType.CreateAssetConstraint:
					// Asset rows reuse the caller's shared combo box instead of a new item, so
					// every row shares its item list.
					if (cellValue.Equals(typeof(Asset)))
						e.RepositoryItem = assetsRepoItem;
					else if (cellValue.Equals(typeof(TConstraintValueType)))
					{
						List<string> valueTypeList = new List<string>();
						valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.Weight));
						e.RepositoryItem = GetRepositoryItemDropDown(p, valueTypeList);
					}
					else if (cellValue.Equals(typeof(TConstraintOperator)))
					{
						List<string> valueOperatorList = new List<string>();
						foreach (TConstraintOperator currValue in Enum.GetValues(typeof(TConstraintOperator)))
							valueOperatorList.Add(Utility.ConstraintOperatorToString(currValue));
						e.RepositoryItem = GetRepositoryItemDropDown(p, valueOperatorList);
					}
					break;
				case TConstraintActionType.CreateGroupConstraint:
					// Group rows are marked by a TConstraintType value, not a Type object, so this
					// test compares against the enum member.
					if (cellValue.Equals(TConstraintType.GroupConstraint))
						e.RepositoryItem = groupsRepoItem;
					else if (cellValue.Equals(typeof(TConstraintValueType)))
					{
						List<string> valueTypeList = new List<string>();
						valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.Weight));
						e.RepositoryItem = GetRepositoryItemDropDown(p, valueTypeList);
					}
					else if (cellValue.Equals(typeof(TConstraintOperator)))
					{
						List<string> valueOperatorList = new List<string>();
						foreach (TConstraintOperator currValue in Enum.GetValues(typeof(TConstraintOperator)))
							valueOperatorList.Add(Utility.ConstraintOperatorToString(currValue));
						e.RepositoryItem = GetRepositoryItemDropDown(p, valueOperatorList);
					}
					break;
				case TConstraintActionType.CreateRelativeGroupConstraint:
					if (cellValue.Equals(TConstraintType.GroupConstraint))
						e.RepositoryItem = groupsRepoItem;
					// This is a separate if, not an else if, so a GroupConstraint cell also falls
					// through to the checks below. Those checks do not match it, so the groups
					// item assigned above is kept.
					if (cellValue.Equals(TConstraintType.RelativeGroupConstraint))
						e.RepositoryItem = relativeGroupsRepoItem;
					else if (cellValue.Equals(typeof(TConstraintValueType)))
					{
						List<string> valueTypeList = new List<string>();
						// For relative group constraints, the value type offers only the
						// current-portfolio choice.
						valueTypeList.Add(Utility.ConstraintValueTypeToString(TConstraintValueType.cvtCurrentPortfolio));
						e.RepositoryItem = GetRepositoryItemDropDown(p, valueTypeList);
					}
					else if (cellValue.Equals(typeof(TConstraintOperator)))
					{
						List<string> valueOperatorList = new List<string>();
						foreach (TConstraintOperator currValue in Enum.GetValues(typeof(TConstraintOperator)))
							valueOperatorList.Add(Utility.ConstraintOperatorToString(currValue));
						e.RepositoryItem = GetRepositoryItemDropDown(p, valueOperatorList);
					}
					break;
				default:
					// Any other action type leaves the grid's default editor in place.
					break;
			}

		}

		/// <summary>
		/// Applies one set of strings to a single column. Alignment depends on the column's data
		/// type, and a column with a repository editor becomes editable. FormatGridColumn and the
		/// private view helper call it.
		/// </summary>
		public static void FormatGridColumnContents(GridColumn gridCol, string displayFormat = null, string editFormat = null,
			string editMask = null, MaskType maskType = MaskType.None,
			bool autoAlignColumns = true, bool columnAutoWidth = true, bool allowEdit = false, int columnWidth = 120)
		{
			if (gridCol != null)
			{
                gridCol.OptionsColumn.AllowMove = false;

				gridCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
				gridCol.DisplayFormat.FormatString = displayFormat;
				// Wrapping the format in a composite placeholder gives footer summaries the same
				// precision. "F2" becomes "{0:F2}", which shows 3.14159 as "3.14". A null
				// displayFormat gives "{0:}", the plain value.
				gridCol.SummaryItem.DisplayFormat = "{0:" + displayFormat + "}";

				// With auto width on, the column is unpinned. Otherwise it gets columnWidth, which
				// the view honours only while its ColumnAutoWidth option is off.
				if (columnAutoWidth)
				{
					gridCol.Fixed = FixedStyle.None;
				}
				else
				{
					gridCol.Width = columnWidth;
				}

				// A column that already has a repository editor is always editable, whatever
				// allowEdit says. Only columns without an editor take allowEdit.
				if (gridCol.ColumnEdit != null)
				{
					gridCol.OptionsColumn.AllowEdit = true;

					// Only text-edit repository items receive the strings; other editor kinds keep
					// their own formatting. The Spin handler is attached on every call, so
					// formatting the same column again adds another handler, and each one only
					// marks the event handled.
					if (gridCol.ColumnEdit is RepositoryItemTextEdit)
					{
						gridCol.ColumnEdit.DisplayFormat.FormatString = displayFormat;   //format string for display
						gridCol.ColumnEdit.EditFormat.FormatString = editFormat;    //format string for editing
						(gridCol.ColumnEdit as RepositoryItemTextEdit).Mask.MaskType = maskType;
						(gridCol.ColumnEdit as RepositoryItemTextEdit).Mask.EditMask = editMask;   

						(gridCol.ColumnEdit as RepositoryItemTextEdit).Spin += new SpinEventHandler(OnTextRepositoryEditSpin);  //Eat the spin events! Because datagridvlew lets spin events propagate to the datagrid.
					}
				}
				else
				{
					gridCol.OptionsColumn.AllowEdit = allowEdit;
				}

				// String columns are left-aligned and every other type is centred, header and cell
				// alike. UseTextOptions must be true, or HAlignment is ignored.
				if (autoAlignColumns)
				{
					if (gridCol.ColumnType.Equals(typeof(String)))
					{
						gridCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
						gridCol.AppearanceHeader.Options.UseTextOptions = true;

						gridCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
						gridCol.AppearanceCell.Options.UseTextOptions = true;
					}
					else
					{
						gridCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
						gridCol.AppearanceHeader.Options.UseTextOptions = true;

						gridCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
						gridCol.AppearanceCell.Options.UseTextOptions = true;
					}
				}
			}
		}

		/// <summary>
		/// The variant used by FormatGridView. Alignment and width follow isTitleColumn rather than
		/// the column's data type, so a numeric title column is still left-aligned.
		/// </summary>
		public static void FormatGridColumnContentsNew(GridColumn gridCol, string displayFormat, string editFormat,
			string editMask, MaskType maskType, bool isTitleColumn, bool columnAutoWidth, bool allowEdit, int columnWidth)
		{
			if (gridCol != null)
			{
                gridCol.OptionsColumn.AllowMove = false;

				gridCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
				gridCol.DisplayFormat.FormatString = displayFormat;
				gridCol.SummaryItem.DisplayFormat = "{0:" + displayFormat + "}";

				if (gridCol.ColumnEdit != null)
				{
					gridCol.OptionsColumn.AllowEdit = true;

					if (gridCol.ColumnEdit is RepositoryItemTextEdit)
					{
						gridCol.ColumnEdit.DisplayFormat.FormatString = displayFormat;   //format string for display
						gridCol.ColumnEdit.EditFormat.FormatString = editFormat;    //format string for editing
						(gridCol.ColumnEdit as RepositoryItemTextEdit).Mask.MaskType = maskType;
						(gridCol.ColumnEdit as RepositoryItemTextEdit).Mask.EditMask = editMask;	//edit format

						(gridCol.ColumnEdit as RepositoryItemTextEdit).Spin += new SpinEventHandler(OnTextRepositoryEditSpin);  //Eat the spin events! Because datagrid lets spin events propagate.
					}
				}
				else
				{
					gridCol.OptionsColumn.AllowEdit = allowEdit;
				}

				if (isTitleColumn)
				{
					gridCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
					gridCol.AppearanceHeader.Options.UseTextOptions = true;

					gridCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
					gridCol.AppearanceCell.Options.UseTextOptions = true;

					if (columnAutoWidth)
					{
						gridCol.Fixed = FixedStyle.None;
					}
					else
					{
						gridCol.Fixed = FixedStyle.Left;	//This preserves data column alignment because title column becomes bigger.
						// The title is pinned left and made wider. With columnWidth 120, 120 ×
						// 1.25 = 150. Convert.ToInt32 rounds, so 125 × 1.25 = 156.25 gives 156.
						gridCol.Width = Convert.ToInt32(columnWidth * 1.25);
					}
				}
				else
				{
                    gridCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
					gridCol.AppearanceHeader.Options.UseTextOptions = true;

					gridCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
					gridCol.AppearanceCell.Options.UseTextOptions = true;

					// Data columns get an explicit width only with auto width off. Their Fixed
					// state is never touched here.
					if (!columnAutoWidth)
					{
						gridCol.Width = columnWidth;
					}
				}
			}
		}

		/// <summary>
		/// Setting Handled cancels the editor's own spin step, so a mouse wheel or up/down key over
		/// a text cell leaves its value unchanged.
		/// </summary>
		private static void OnTextRepositoryEditSpin(Object sender, SpinEventArgs e)
		{
			//To eat spin events that are on the grid...
			e.Handled = true;
		}

        #endregion

        #region Common Grid Control Manipulation

        public static void RenamePortfolioIDGridColumnHeadersToPortfolioDisplayNames(GridView gridView, PortfoliosDataSet.PortfoliosListDataTable portfolioList)
        {
            DataTable dataTable = gridView.DataSource as DataTable;
            foreach (DataColumn dc in dataTable.Columns)
            {
            }
        }


        /// <summary>
        /// Does nothing when the view has no column with that field name.
        /// </summary>
        public static void RenameGridColumn (GridView gridView, string colFieldName, string caption) 
        {
            if (gridView.Columns[colFieldName] != null)
            {
                gridView.Columns[colFieldName].Caption = caption;
            }
        }

		/// <summary>
		/// col indexes all columns, hidden ones included, and must be below Columns.Count. BestFit
		/// sizes the column to its widest header or cell content.
		/// </summary>
		public static void FormatGridColumnBestFit(GridView gridView, int col)
		{
			if (col < gridView.Columns.Count)
			{
				gridView.Columns[col].BestFit();
			}
		}

        /// <summary>
        /// The default width of -1, or any value of 0 or less, lets BestFit size the column, while
        /// a positive width is set exactly. FixedWidth true keeps automatic width calculation from
        /// resizing the column.
        /// </summary>
        public static void SetColumnFixed(GridColumn gridCol, FixedStyle fixedStyle = FixedStyle.Left, bool fixedWidth = true, int width = -1)
        {
            if (gridCol != null)
            {
                gridCol.Fixed = fixedStyle;
                gridCol.OptionsColumn.FixedWidth = fixedWidth;

				if (width > 0)
				{
					gridCol.Width = width;
				}
				else
				{
					//Let the column adjust to fit...
					gridCol.BestFit();
				}
            }
        }

        /// <summary>
        /// Sets all four BuildFormattingStrings values on an existing text-edit item without
        /// touching its owning column.
        /// </summary>
        public static void FormatColumnTextEdit(RepositoryItemTextEdit repoItem, string displayFormat, string editFormat, string editMask, MaskType maskType)
        {
            repoItem.DisplayFormat.FormatString = displayFormat;
            repoItem.EditFormat.FormatString  = editFormat;
            repoItem.Mask.MaskType = maskType;
            repoItem.Mask.EditMask = editMask;
        }

        /// <summary>
        /// colIndex indexes all columns by absolute position and sets header and cell alike. The
        /// UseTextOptions flags are needed, or the alignment is ignored.
        /// </summary>
        public static void AlignGridColumn(GridView gridView, int colIndex, DevExpress.Utils.HorzAlignment alignment = DevExpress.Utils.HorzAlignment.Center)
        {
            if (gridView.VisibleColumns[colIndex] != null)
            {
                gridView.Columns[colIndex].AppearanceHeader.TextOptions.HAlignment = alignment;
                gridView.Columns[colIndex].AppearanceCell.TextOptions.HAlignment = alignment;
                gridView.Columns[colIndex].AppearanceHeader.Options.UseTextOptions = true;
                gridView.Columns[colIndex].AppearanceCell.Options.UseTextOptions = true;
            }
        }

        public static void AlignGridColumn(GridView gridView, string colFieldName, DevExpress.Utils.HorzAlignment alignment = DevExpress.Utils.HorzAlignment.Center)
        {
            if (gridView.Columns[colFieldName] != null)
            {
                // The field name is resolved to its absolute index, and the index overload does
                // the work.
                AlignGridColumn(gridView, gridView.Columns[colFieldName].AbsoluteIndex, alignment);
            }
        }

        /// <summary>
        /// This index counts visible columns only. With columns A (hidden), B and C, visible index
        /// 0 is B.
        /// </summary>
        public static void AlignVisibleGridColumn(GridView gridView, int colVisibleIndex, DevExpress.Utils.HorzAlignment alignment = DevExpress.Utils.HorzAlignment.Center)
        {
            if (gridView.VisibleColumns[colVisibleIndex] != null)
            {
                gridView.VisibleColumns[colVisibleIndex].AppearanceHeader.TextOptions.HAlignment = alignment;
                gridView.VisibleColumns[colVisibleIndex].AppearanceCell.TextOptions.HAlignment = alignment;
                gridView.VisibleColumns[colVisibleIndex].AppearanceHeader.Options.UseTextOptions = true;
                gridView.VisibleColumns[colVisibleIndex].AppearanceCell.Options.UseTextOptions = true;
            }
        }

		public static void AlignVisibleGridColumn(GridView gridView, string colFieldName, DevExpress.Utils.HorzAlignment alignment = DevExpress.Utils.HorzAlignment.Center)
		{
			if (gridView.Columns[colFieldName] != null)
			{
				// The field name is resolved to its current VisibleIndex, which changes when
				// columns are shown, hidden or moved.
				AlignVisibleGridColumn(gridView, gridView.Columns[colFieldName].VisibleIndex, alignment);
			}
		}

        //
        // Show called colFieldName
        //
        public static void ShowGridColumn(GridView gridView, string colFieldName, string caption = null)
        {
            // The caption is replaced only when one is passed; null keeps the current caption.
            if (gridView.Columns[colFieldName] != null)
            {
                gridView.Columns[colFieldName].Visible = true;
                if (caption != null)
                {
                    gridView.Columns[colFieldName].Caption = caption;
                }
            }
        }

        //
        // Hide called colFieldName
        //
        public static void HideGridColumn(GridView gridView, string colFieldName)
        {
            if (gridView.Columns[colFieldName] != null)
            {
                gridView.Columns[colFieldName].Visible = false;
            }
        }

        //
        // Show All Columns
        //
        public static void ShowAllGridColumns(GridView gridView)
        {
            // Every column in the collection becomes visible, including ones a caller had hidden
            // on purpose.
            foreach(GridColumn col in gridView.Columns)
            {
                col.Visible = true;
            }
        }

        //
        // Hide All Grid Columns
        //
        public static void HideAllGridColumns(GridView gridView)
        {
            // Every column is hidden, which is typically followed by ShowGridColumn calls for the
            // ones wanted.
            foreach (GridColumn col in gridView.Columns)
            {
                col.Visible = false;
            }
        }

        //
        // Move column before colFieldName
        //
        public static void MoveGridColumnBefore(GridView gridView, string colFieldName, string refFieldName)
        {
            if ((gridView.Columns[colFieldName] != null) && (gridView.Columns[refFieldName] != null))
            {
                // Setting VisibleIndex to the reference index places the column just before the
                // reference. If the column already sits left of the reference, the reference shifts
                // left once the column is removed, so one less is used.
                int refIndex = gridView.Columns[refFieldName].VisibleIndex;
                int colIndex = gridView.Columns[colFieldName].VisibleIndex;
                // With the column at 1 and the reference at 3, the column goes to 2. With the
                // column at 4 and the reference at 3, it goes to 3. A hidden column (-1) goes
                // straight to the reference index.
                gridView.Columns[colFieldName].VisibleIndex = (colIndex >= 0 && colIndex < refIndex) ? refIndex - 1 : refIndex;
            }
        }

        //
        // Move Column AFTER colFieldName
        //
        public static void MoveGridColumnAfter(GridView gridView, string colFieldName, string refFieldName)
        {
            if ((gridView.Columns[colFieldName] != null) && (gridView.Columns[refFieldName] != null))
            {
                // No adjustment is made here. With the reference at 2, the column is set to 3.
                gridView.Columns[colFieldName].VisibleIndex = gridView.Columns[refFieldName].VisibleIndex + 1;
            }
        }

        //
        // Bolds a column AND ONLY the column
        //
        public static void BoldGridColumn(GridView gridView, string fieldName, bool onlyBoldCol = true)
        {
            // The matching column gets a new bold font built from its current cell font, used for
            // header and cell, plus a light blue background. With onlyBoldCol true, every other
            // column is reset to regular weight and the default back colour, so only one column
            // stands out.
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.FieldName == fieldName)
                {
                    Font fontBd = new Font(col.AppearanceCell.Font, FontStyle.Bold); 
                    col.AppearanceCell.Font = fontBd;
                    col.AppearanceHeader.Font = fontBd;
                    col.AppearanceCell.BackColor = Color.LightBlue;
                    col.AppearanceCell.Options.UseBackColor = true;
                }
                else if (onlyBoldCol)
                {
                    Font fontReg = new Font(col.AppearanceCell.Font, FontStyle.Regular); 
                    col.AppearanceCell.Font = fontReg;
                    col.AppearanceHeader.Font = fontReg;
                    col.AppearanceCell.BackColor = System.Drawing.Color.Empty;
                    col.AppearanceCell.Options.UseBackColor = false;
                }
            }
        }

        //
        // Align detail rows in underlying views to story with main view columns
        //
        public static void AlignDetailRowPosition(GridView gridView)
        {
            // Walks every row handle from 0 to RowCount - 1. GetDetailView(i, 0) returns the open
            // detail view for relation 0, or null when that row isn't expanded. The explicit cast
            // throws if the detail is another view type. Copying LeftCoord, the horizontal scroll
            // offset, keeps child columns under the master's.
            for (int i = 0; i < gridView.RowCount; i++)
            {
                GridView childView = (GridView)gridView.GetDetailView(i, 0);
                if (childView != null)
                {
                    //
                    // Align the view to the main columns
                    //
                    childView.LeftCoord = gridView.LeftCoord;
                }
            }
        }

		/// <summary>
		/// Good for columns displaying sector weights and other strictly non-negative values.
		/// </summary>
		/// <param name="gridView"></param>
		/// <param name="fieldName"></param>
		public static void HighlightNegativeWeightForColumn(GridView gridView, string fieldName)
		{
			// Builds a rule that paints this column's cells red when their value is below 0.
			// Value1 is the boxed int 0, and Column comes from the field-name lookup.
			StyleFormatCondition condition = new StyleFormatCondition();
			condition.Condition = FormatConditionEnum.Less;
			condition.Value1 = 0;
			condition.Column = gridView.Columns[fieldName];
			condition.Appearance.ForeColor = System.Drawing.Color.Red;
			condition.Appearance.Options.UseForeColor = true;
			
			if (!gridView.FormatConditions.Contains(condition))
			{
				gridView.FormatConditions.Add(condition);
			}
		}

		public static void HighlightNegativeWeightForGrid(GridView gridView, List<string> columnsToIgnore)
		{
			// Adds the negative-value rule to every column whose field name is not in
			// columnsToIgnore, which must not be null.
			foreach (GridColumn gc in gridView.Columns)
			{
				if (!columnsToIgnore.Contains(gc.FieldName))
				{
					HighlightNegativeWeightForColumn(gridView, gc.FieldName);
				}
			}
		}

		#endregion

		#region Common Repository Controls
		////////////////////////////////////////////////////////////////////////////////
		// COMMON CONTROLS /////////////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////////////////
		#region Format Common List Boxes
		public static void FormatListBox(ListBoxControl control, WPA30Session.UserPreferences p, TDisplayMode displayMode)
		{
			// Styles the list box with a white background, 10-point bold text, left alignment,
			// fixed 20-pixel rows, no border and a named skin, and docks it to fill its parent.
			control.Appearance.BackColor = System.Drawing.Color.White;
			control.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			control.Appearance.Options.UseFont = true;
			control.Appearance.Options.UseTextOptions = true;
			control.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			control.Dock = System.Windows.Forms.DockStyle.Fill;
			control.BorderStyle = BorderStyles.NoBorder;
			control.ItemHeight = 20;
			control.LookAndFeel.SkinName = "Office 2010 Blue";
		}

		#endregion
        #region Format Common Repository Controls

        /// <summary>
        /// Builds a new editor on each call. Date mode gets a date editor with default formats.
        /// Every other mode gets a text editor whose mask is displayFormat and also serves as the
        /// display format. So currency gets "C" or "C2", pass/fail gets its word, and Switchable
        /// arrives already resolved to percent or decimal.
        /// </summary>
        public static RepositoryItem GetRepositoryItemForGridCell(WPA30Session.UserPreferences p, TDisplayMode displayMode, object value)
        {

            string displayFormat, editFormat, editMask;
            MaskType maskType;

            BuildFormattingStrings(p, displayMode, out displayFormat, out editFormat, out editMask, out maskType, value);

			RepositoryItem gridRepoItem = null;
			switch (displayMode)
			{
				case TDisplayMode.tdmDate:
					gridRepoItem = GetRepositoryItemDateTime(p, displayMode);
					break;
				default:
					gridRepoItem = new RepositoryItemTextEdit();
					(gridRepoItem as RepositoryItemTextEdit).Mask.UseMaskAsDisplayFormat = true;
					(gridRepoItem as RepositoryItemTextEdit).Mask.EditMask = displayFormat;
					(gridRepoItem as RepositoryItemTextEdit).Mask.MaskType = maskType;
					break;
			}
            return gridRepoItem;
        }

        public static RepositoryItem GetRepositoryItemDropDown (WPA30Session.UserPreferences p, ICollection collection)
        {
            // A new combo box on every call. HideTextEditor stops typing, so only listed items can
            // be chosen, and a single click opens the list. Items keep the collection's order.
            RepositoryItemComboBox gridRepoItem = new RepositoryItemComboBox();
            gridRepoItem.AllowFocused = false;              //Turn off the focus highlight
            gridRepoItem.TextEditStyle = TextEditStyles.HideTextEditor;     //show a drop down button (happens when items are in list)
            gridRepoItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;    //determines when drop down activates
            gridRepoItem.Items.Clear();                     //clear any previous items
            gridRepoItem.Items.AddRange(collection);            //add new items  

            return gridRepoItem;
        }
        #endregion
		#region Format Common DateTime Edit Controls
        public static RepositoryItemDateEdit GetRepositoryItemDateTime(WPA30Session.UserPreferences p, TDisplayMode displayMode)
		{
            // A new date editor with the library's default formats. Neither the preferences nor
            // displayMode are read.
            RepositoryItemDateEdit gridRepoItem = new RepositoryItemDateEdit();
			gridRepoItem.AllowFocused = false;              //Turn off the focus highlight
			return gridRepoItem;
		}


		#endregion
		#region Format Common CheckEdit Controls
		/// <summary>
		/// Makes the check box background transparent in all four appearance states so the cell
		/// behind shows through. Each UseBackColor flag must be set, or that state's BackColor is
		/// ignored.
		/// </summary>
		public static void FormatRepositoryItemCheckEdit(RepositoryItemCheckEdit item)
		{
			if (item != null)
			{
				item.Appearance.BackColor = Color.Transparent;
				item.Appearance.BackColor2 = Color.Transparent;
				item.AppearanceDisabled.BackColor = Color.Transparent;
				item.AppearanceDisabled.BackColor2 = Color.Transparent;
				item.AppearanceFocused.BackColor = Color.Transparent;
				item.AppearanceFocused.BackColor2 = Color.Transparent;
				item.AppearanceReadOnly.BackColor = Color.Transparent;
				item.AppearanceReadOnly.BackColor2 = Color.Transparent;

				item.Appearance.Options.UseBackColor = true;
				item.AppearanceDisabled.Options.UseBackColor = true;
				item.AppearanceFocused.Options.UseBackColor = true;
				item.AppearanceReadOnly.Options.UseBackColor = true;
			}
		}
		#endregion
		#endregion
		#region Miscellaneous
		////////////////////////////////////////////////////////////////////////////////
		// MISCELLANEOUS METHODS ///////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////////////////
		#region Mask/Edit Methods
		public static string GetEditMask(WPA30Session.UserPreferences p, TDisplayMode displayMode)
		{
			// This is a direct cast, so DecimalPlaces must be stored as a boxed int here, whereas
			// other methods use Convert.ToInt32.
			int numDecimals = ((int)p.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.DecimalPlaces));
			// Starts from "F" plus the decimal count, which every mode not listed keeps, including
			// Decimal, Switchable and General. Currency gets plain "C" without reading
			// ShowCurrencyDecimals, and Integer gets "D0".
			string editMask = "F" + numDecimals;

			switch (displayMode)                                                                         
			{
				case TDisplayMode.Percent:
					editMask = "p" + numDecimals;
					break;
				case TDisplayMode.Currency:
					editMask = "C";
					break;
				case TDisplayMode.tdmDate:
					editMask = "d";
					break;
				case TDisplayMode.Integer:
					editMask = "D0";
					break;
			}

			return editMask;
		}

		/// <summary>
		/// Switchable and General map to MaskType.None here. BuildFormattingStrings instead
		/// resolves Switchable to percent or decimal, with a numeric mask.
		/// </summary>
		public static MaskType GetMaskType(WPA30Session.UserPreferences p, TDisplayMode displayMode)
		{
			MaskType maskType;

			switch (displayMode)                                                                         
			{
				case TDisplayMode.Switchable:
				case TDisplayMode.tdmGeneral:
					maskType = MaskType.None;
					break;
				case TDisplayMode.tdmDate:
					maskType = MaskType.DateTime;
					break;
				default:
					maskType = MaskType.Numeric;
					break;																			
			}

			return maskType;
		}
		#endregion

		#region TextBox Methods
		/// <summary>
		/// Labels and values are paired by index, and values needs at least labels.Length entries.
		/// When collapsed, labels "Risk:" and "Horizon:" with values "5" and "10" give
		/// "Parameters\tRisk: 5\tHorizon: 10\t(Click to Expand)". When expanded, only the heading
		/// and the collapse hint remain.
		/// </summary>
		public static string BuildParameterString(LabelControl[] labels, string[] values, bool collapsed)
		{
			StringBuilder paramString = new StringBuilder();
			paramString.Append("Parameters");

			if (collapsed)
			{
				for (int i = 0; i < labels.Length; i++)
				{
					paramString.Append("\t");
					paramString.Append(labels[i].Text);
					paramString.Append(" ");
					paramString.Append(values[i]);
				}
				paramString.Append("\t(Click to Expand)");
			}
			else
			{
				paramString.Append("\t(Click to Collapse)");
			}

			return paramString.ToString();
		}

		/// <summary>
		/// Same layout as the label overload, but each value is appended alone. Values "5" and "10"
		/// collapsed give "Parameters\t5\t10\t(Click to Expand)".
		/// </summary>
		public static string BuildParameterString(string[] values, bool collapsed)
		{
			StringBuilder paramString = new StringBuilder();
			paramString.Append("Parameters");

			if (collapsed)
			{
				for (int i = 0; i < values.Length; i++)
				{
					paramString.Append("\t");
					paramString.Append(values[i]);
				}
				paramString.Append("\t(Click to Expand)");
			}
			else
			{
				paramString.Append("\t(Click to Collapse)");
			}

			return paramString.ToString();
		}

		/// <summary>
		/// Only the heading and the hint for the current state. Collapsed gives "Parameters\t(Click
		/// to Expand)".
		/// </summary>
		public static string BuildParameterString(bool collapsed)
		{
			StringBuilder paramString = new StringBuilder();
			paramString.Append("Parameters");

			if (collapsed)
			{
				paramString.Append("\t(Click to Expand)");
			}
			else
			{
				paramString.Append("\t(Click to Collapse)");
			}

			return paramString.ToString();
		}


		/// <summary>
		/// Collapsed shows the chosen estimation type itself; expanded shows the fixed heading
		/// instead.
		/// </summary>
		public static string BuildEstimationString(string estimationType, bool collapsed)
		{
			StringBuilder estimationString = new StringBuilder();

			if (collapsed)
			{
				estimationString.Append(estimationType);
			}
			else
			{
				estimationString.Append("Estimation Type");
			}

			return estimationString.ToString();
		}
		#endregion	
		#region Chart Methods
		/// <summary>
		/// chart.Diagram must be an XYDiagram. The "as" cast gives null otherwise, and the first
		/// property access throws. Only Percent mode switches the axis to percent; every other mode
		/// uses plain numbers. decimalPlaces sets the precision either way.
		/// </summary>
		public static void Format2DChartAxis(ChartControl chart, bool xAxis, TDisplayMode displayMode, int decimalPlaces)
		{
			XYDiagram diagram = chart.Diagram as XYDiagram;

			if (xAxis)
			{
				if (displayMode == TDisplayMode.Percent)
				{
					diagram.AxisX.NumericOptions.Format = NumericFormat.Percent;
				}
				else
				{
					diagram.AxisX.NumericOptions.Format = NumericFormat.Number;
				}
				diagram.AxisX.NumericOptions.Precision = decimalPlaces;
			}
			else
			{
				if (displayMode == TDisplayMode.Percent)
				{
					diagram.AxisY.NumericOptions.Format = NumericFormat.Percent;
				}
				else
				{
					diagram.AxisY.NumericOptions.Format = NumericFormat.Number;
				}
				diagram.AxisY.NumericOptions.Precision = decimalPlaces;
			}
		}

        /// <summary>
        /// Handles formatting of the Y-axis to allow for currency symbol and proper shortening of amounts
        /// ($25,000 is shown as $25K, $3,000,000 is shown as $3M, $444,000,000 is shown as $444M, $19.7b is shown as $19.7B)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="currencySymbol"></param>
        public static void DrawCustomChartLabel(Object sender, CustomDrawAxisLabelEventArgs e, string currencySymbol)
        {
            // Only Y-axis labels are rewritten; X-axis labels keep their defaults. The unit comes
            // from the absolute value of the axis range's maximum, so every label on the axis
            // shares it. With a maximum of 50,000, a tick at 10,000 is still shown in K.
            AxisBase axis = (AxisBase)e.Item.Axis;
            if (axis is AxisY)
            {
                double axisValue = Convert.ToDouble(e.Item.AxisValue);
                double absMajorValue = Convert.ToDouble(e.Item.Axis.Range.MaxValue);
                // A comma just before the decimal point or the end of the digits divides by 1000
                // per comma. "#,##0,K" shows 25,000 as "25K", "#,##0,,.0M" shows 2,500,000 as
                // "2.5M", and "#,##0,,,.0B" shows 19,700,000,000 as "19.7B". Below a maximum of
                // 1000, no branch matches and the text is left unchanged.
                if ((Math.Abs(absMajorValue) >= 1000.0) && (Math.Abs(absMajorValue) < 1000000.0))
                {
                    e.Item.Text = currencySymbol + axisValue.ToString("#,##0,K");
                }
                else if ((Math.Abs(absMajorValue) >= 1000000.0) && (Math.Abs(absMajorValue) < 1000000000.0))
                {
                    e.Item.Text = currencySymbol + axisValue.ToString("#,##0,,.0M");
                }
                else if (Math.Abs(absMajorValue) >= 1000000000.0)
                {
                    e.Item.Text = currencySymbol + axisValue.ToString("#,##0,,,.0B");
                }
            }
        }
		public static void EnableTopNOptions(Series series, WPA30Session.Session session)
		{
			// Keeps the N largest points, with N read from NumberOfAssetsToShow, which must
			// convert to an int. ShowOthers merges every remaining point into a single extra
			// point.
			series.TopNOptions.Mode = TopNMode.Count;
			series.TopNOptions.Count = Convert.ToInt32(session.Preferences.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.NumberOfAssetsToShow));
			series.TopNOptions.ShowOthers = true;
			series.TopNOptions.Enabled = true;
		}
		#endregion
		#region Overlaying Methods
		/// <summary>
		/// Rebuilds only a missing or disposed control and reapplies every setting on each call, so
		/// ShowFeedbackOverlay always starts from the same state. The overlay image is fetched from
		/// Utility on every call.
		/// </summary>
		static void InitializeOverlayMembers()
		{
			// Initialize picture box members
			if (m_pictureBox_FeedbackOverlay == null || m_pictureBox_FeedbackOverlay.IsDisposed)
				m_pictureBox_FeedbackOverlay = new PictureBox();

			// Initialize label members
			if (m_label_FeedbackOverlay == null || m_label_FeedbackOverlay.IsDisposed)
				m_label_FeedbackOverlay = new Label();

			// Adjust picturebox
			Bitmap bmp = Utility.GetGreySemiTransparentOverlay();
			m_pictureBox_FeedbackOverlay.Image = bmp;
			m_pictureBox_FeedbackOverlay.BackColor = Color.Transparent;

			// Adjust Label
			m_label_FeedbackOverlay.BackColor = Color.Transparent;
			// Parenting the label to the picture box lets its transparent background show the grey
			// image, not the control underneath.
			m_label_FeedbackOverlay.Parent = m_pictureBox_FeedbackOverlay;
			m_label_FeedbackOverlay.AutoSize = false;
			m_label_FeedbackOverlay.Dock = DockStyle.Fill;
			m_label_FeedbackOverlay.TextAlign = ContentAlignment.MiddleCenter;
			// Each call assigns a new 16-point font to the label.
			m_label_FeedbackOverlay.Font = new Font("Microsoft Sans Serif", 16);
			m_label_FeedbackOverlay.ForeColor = Color.White;
		}
		/// <summary>
		/// Private. There is only one overlay, so showing it on a second control moves it off the
		/// first. Reinitialising first recovers controls disposed along with an earlier parent.
		/// </summary>
		static void ShowFeedbackOverlay(Control parentControl, String feedbackText = null)
		{
			//
			// Initialize overlaying members
			//
			InitializeOverlayMembers();

			//
			// Bring overlay feedback to front
			//
			m_pictureBox_FeedbackOverlay.Parent = parentControl;
			// Filling the parent and bringing the box to the front covers every sibling control.
			m_pictureBox_FeedbackOverlay.Dock = DockStyle.Fill;
			m_pictureBox_FeedbackOverlay.BringToFront();

			//
			// Write desired test and bring it to the front
			//
			m_label_FeedbackOverlay.Text = feedbackText;
			// Null text shows an empty label, leaving just the grey layer.
			m_label_FeedbackOverlay.BringToFront();

		}
		/// <summary>
		/// Private. Moves the picture box from parentControl up to that control's parent, sends it
		/// behind its siblings and hides it, so parentControl must be non-null. The label stays
		/// inside the picture box and is hidden too.
		/// </summary>
		static void HideFeedbackOverlay(Control parentControl)
		{
			if (m_pictureBox_FeedbackOverlay != null)
			{
				m_pictureBox_FeedbackOverlay.Parent = parentControl.Parent;
				m_pictureBox_FeedbackOverlay.SendToBack();
				m_pictureBox_FeedbackOverlay.Visible = false;
			}

			if (m_label_FeedbackOverlay != null)
			{
				m_label_FeedbackOverlay.SendToBack();
				m_label_FeedbackOverlay.Visible = false;
			}
		}
		#endregion
		#region Check Box List Extension Methods
		public static void FormatCheckedListBox(CheckedListBoxControl control)
		{
			// SelectionMode None removes the selection highlight, and CheckOnClick lets a single
			// click toggle an item's check box.
			control.SelectionMode = System.Windows.Forms.SelectionMode.None;
			control.CheckOnClick = true;
		}
        #endregion


        public static string FormatOrdinal(double value, int numberOfDecimals)
        {
            // The format is "0." followed by one "#" per decimal, so 2 gives "0.##". Optional
            // digits drop trailing zeros, and the decimal point goes too when no fraction digit
            // remains. That gives 21 → "21" and 22.5 → "22.5".
            StringBuilder format = new StringBuilder("0.");
            int i = 0;
            for (i = 0; i < numberOfDecimals; i++)
            {
                format.Append("#");
            }
            string ordValue = value.ToString(format.ToString());
            string suffix = "th";
            // The exact values 11, 12 and 13 keep "th". Otherwise the last character of the
            // formatted text picks the suffix: 21 → "21st", 22 → "22nd", 22.5 → "22.5th".
            if ((value != 11) && (value != 12) && (value != 13))
            {
                switch (ordValue.Substring(ordValue.Length - 1, 1))
                {
                    case "1":
                        suffix = "st";
                        break;
                    case "2":
                        suffix = "nd";
                        break;
                    case "3":
                        suffix = "rd";
                        break;
                    default:
                        break;
                }
            }
            ordValue += suffix;
            return ordValue;
        }
		#endregion
	}
}
