/*
 * Static helpers that read report settings from attributes of the current XML node, resolve
 * portfolio references, and shape DataTables for the table writers. Most readers follow one
 * pattern: start from a default, move onto the named attribute if it exists, and parse its value.
 * Because MoveToAttribute moves the navigator passed in, callers hand over a clone to keep their
 * own position. A portfolio reference can be a numeric ID or one of the names Selected1 to
 * Selected5, which index into the caller's list of included portfolios. The table setup methods
 * build a string label column followed by one double column per portfolio ID, the layout
 * TableCreator's builders read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using BelteTroTypes;
using WPA30Session;
using WPA30Messaging;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Text;
using SoldaNor;
using System.Data;

namespace WPA30ReportInterpreter
{
    public static class Utility
    {
 
        /// <summary>
        /// Maps SelectedN to the Nth entry (counted from 1) of portfolioIDs, so "Selected2" with
        /// [10, 20, 30] gives 20. A list shorter than N throws ArgumentOutOfRangeException. Any
        /// other name, including "Selected6" or differently cased text, throws Exception.
        /// </summary>
        public static int ResolveNameToPortfolioID(string name, List<int> portfolioIDs)
        {
            if (name == "Selected1")
                return portfolioIDs[0];
            
            if (name == "Selected2")
                return portfolioIDs[1];

            if (name == "Selected3")
                return portfolioIDs[2];

            if (name == "Selected4")
                return portfolioIDs[3];

            if (name == "Selected5")
                return portfolioIDs[4];

            throw new Exception("Name not included in ResolveNameToPortfolioID function");
        }

        /// <summary>
        /// A numeric portfolioID is used as is, and anything else goes through
        /// ResolveNameToPortfolioID. A missing attribute throws. On success the navigator is left
        /// on the attribute.
        /// </summary>
        public static int GetPortfolio(XPathNavigator nav, List<int> portfolioIDs)
        {
            // The -1 is only a starting value, since every path either returns a parsed or
            // resolved ID or throws.
            int portfolioID = -1;
            if (nav.MoveToAttribute("portfolioID", ""))
            {
                string valueString = nav.Value;
                if (Int32.TryParse(valueString, out portfolioID))
                {
                    return portfolioID;
                }
                else
                {
                    return ResolveNameToPortfolioID(valueString, portfolioIDs);
                }
            }
            else
            {
                throw new Exception("Node has no portfolioID attribute");
            }
        }

        public static int GetAttributeRows(XPathNavigator nav)
        {
            // Counts direct child elements named attributeRow with no namespace. Their content is
            // not read here, so the table writers learn only how many placeholder rows to write.
            XPathNodeIterator attributeNodes = nav.SelectChildren("attributeRow", "");
            return attributeNodes.Count;
        }

        public static int GetAttributeColumns(XPathNavigator nav)
        {
            XPathNodeIterator attributeNodes = nav.SelectChildren("attributeColumn", "");
            return attributeNodes.Count;
        }

        public static bool GetUseBufferRow(XPathNavigator nav)
        {
            bool useBufferRow = false;
            // Boolean.Parse accepts true or false in any case, with surrounding spaces. Other text
            // throws FormatException.
            if (nav.MoveToAttribute("useBufferRow", ""))
                useBufferRow = Boolean.Parse(nav.Value);

            return useBufferRow;
        }

        /// <summary>
        /// Reads a pipe-separated list where each entry is a number or a SelectedN name, so
        /// "12|Selected1" with included [7, 8] gives [12, 7]. Without the attribute, a copy of
        /// includedPortfolios is returned. An empty attribute splits into one empty entry, which
        /// fails both to parse and to resolve, so it throws.
        /// </summary>
        public static int[] GetPortfolioIDs(XPathNavigator nav, List<int> includedPortfolios)
        {
            int[] portfolioIDs = null;
            if (nav.MoveToAttribute("portfolioIDs", ""))
            {
                string[] pIDs = nav.Value.Split(new char[] { '|' });
                portfolioIDs = new int[pIDs.Length];
                for (int i = 0; i < pIDs.Length; i++)
                {
                    // TryParse writes 0 into the slot on failure, and name resolution then
                    // overwrites it.
                    if (!Int32.TryParse(pIDs[i], out portfolioIDs[i]))
                    {
                        portfolioIDs[i] = ResolveNameToPortfolioID(pIDs[i], includedPortfolios);
                    }
                }
            }
            else
            {
                portfolioIDs = includedPortfolios.ToArray();
            }

            return portfolioIDs;
        }

        public static int GetChartWidth(XPathNavigator nav)
        {
            // The default width is 650 and the default height 350. A value that is present but not
            // an integer throws FormatException from Int32.Parse.
            int chartWidth = 650;
            if (nav.MoveToAttribute("chartWidth", ""))
            {
                chartWidth = Int32.Parse(nav.Value);
            }
            return chartWidth;
        }

        public static int GetChartHeight(XPathNavigator nav)
        {
            int chartHeight=350;
            if(nav.MoveToAttribute("chartHeight", ""))
            {
                chartHeight = Int32.Parse(nav.Value);
            }
            return chartHeight;
        }

        public static int GetAttributeRow(XPathNavigator nav)
        {
            // When the attribute is missing, 0 selects the first attribute row.
            int attributeRow = 0;
            if (nav.MoveToAttribute("attributeRow", ""))
            {
                attributeRow = Int32.Parse(nav.Value);
            }
            return attributeRow;
        }

        public static TSimulationType GetSimulationType(XPathNavigator nav)
        {
            TSimulationType simulationType = TSimulationType.ArithmeticAnnualized;
            if (nav.MoveToAttribute("simulationType", ""))
            {
                // Enum.Parse is case-sensitive here and throws ArgumentException for unknown
                // names. A numeric string is accepted even if it matches no named member.
                simulationType = (TSimulationType)Enum.Parse(typeof(TSimulationType), nav.Value);
            }

            return simulationType;
        }

        public static string GetChartTitle(XPathNavigator nav)
        {
            // Returning null, unlike the axis labels' empty string, lets a caller tell a missing
            // title from an empty one.
            string title = null;
            if (nav.MoveToAttribute("title", ""))
            {
                title = nav.Value;
            }

            return title;
        }

        public static bool GetShowLegend(XPathNavigator nav)
        {
            bool showLegend = true;
            if (nav.MoveToAttribute("showLegend", ""))
            {
                showLegend = Boolean.Parse(nav.Value);
            }

            return showLegend;
        }

        public static bool GetShowHeader(XPathNavigator nav)
        {
            bool showHeader = true;
            if (nav.MoveToAttribute("showHeader", ""))
            {
                showHeader = Boolean.Parse(nav.Value);
            }

            return showHeader;
        }

        public static bool GetIsNarrowTableHeading(XPathNavigator nav)
        {
            bool heading = false;

            if (nav.MoveToAttribute("narrowTableHeading", ""))
            {
                // ValueAsBoolean follows XML Schema rules, so true, false, 1 and 0 are accepted.
                // Unlike Boolean.Parse in the other readers, "True" with a capital throws
                // FormatException.
                heading = nav.ValueAsBoolean;
            }

            return heading;
        }

        public static Color GetChartTextColor(XPathNavigator nav)
        {
            Color textColor = Color.Black;
            if (nav.MoveToAttribute("textColor", ""))
            {
                // FromHtml takes HTML forms such as "#FF0000" or a color name.
                textColor = System.Drawing.ColorTranslator.FromHtml(nav.Value);
            }

            return textColor;
        }

        public static int GetChartFontSize(XPathNavigator nav)
        {
            int fontSize = 10;
            if (nav.MoveToAttribute("fontSize", ""))
            {
                fontSize = Int32.Parse(nav.Value);
            }

            return fontSize;
        }

        public static NumericFormat GetYAxisFormat(XPathNavigator nav)
        {
            NumericFormat chartFormat = NumericFormat.General;
            if (nav.MoveToAttribute("yAxisFormat", ""))
            {
                // This TryParse is case-sensitive. An unparsable value becomes a WPAException
                // rather than falling back to General.
                if (!Enum.TryParse<NumericFormat>(nav.Value, out chartFormat))
                {
                    throw new WPAException("The attribute 'yAxisFormat' does not have a valid value for the following node: " + nav.OuterXml);
                }
            }
            return chartFormat;
        }

        public static int GetYAxisPrecision(XPathNavigator nav)
        {
            int precision = 0;
            if (nav.MoveToAttribute("yAxisPrecision", ""))
            {
                // ValueAsInt converts by XML Schema rules and throws FormatException on text that
                // is not an integer.
                precision = nav.ValueAsInt;
            }

            return precision;
        }

        public static string GetXAxisLabel(XPathNavigator nav)
        {
            string xAxisLabel = string.Empty;
            if (nav.MoveToAttribute("xAxisLabel", ""))
            {
                xAxisLabel = nav.Value;
            }
            return xAxisLabel;
        }

        public static string GetYAxisLabel(XPathNavigator nav)
        {
            string yAxisLabel = string.Empty;
            if (nav.MoveToAttribute("yAxisLabel", ""))
            {
                yAxisLabel = nav.Value;
            }
            return yAxisLabel;
        }


        /// <summary>
        /// The element attribute is required. subReport is used only to name the page in the error
        /// message.
        /// </summary>
        public static string GetReportElementNameString(XPathNavigator attributeNavigator, string subReport)
        {
            if (attributeNavigator.MoveToAttribute("element", ""))
            {
                return attributeNavigator.Value;
            }
            else
            {
                throw new WPAException(string.Format("An error occurred on page \"{0}\". 'element' attribute not found.\n\n{1}", subReport, attributeNavigator.OuterXml));
            }
        }

        public static string GetCaption(XPathNavigator attributeNavigator)
        {
            if (attributeNavigator.MoveToAttribute("caption", ""))
            {
                return attributeNavigator.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Unlike the optional readers, this needs the attribute to be present and to name a member
        /// of T, matched case-sensitively. Either failure throws a WPAException that names the
        /// page, the offending value or attribute, and the node's XML.
        /// </summary>
        public static T GetCriticalEnumFromAttribute<T>(XPathNavigator attributeNavigator, string attributeName, string subReport)
          where T : struct, IComparable
        {
            T enumObj;
            if (attributeNavigator.MoveToAttribute(attributeName, string.Empty))
            {
                if (!Enum.TryParse<T>(attributeNavigator.Value, out enumObj))
                {
                    throw new WPAException(string.Format("An error occurred on page \"{0}\". The '{3}' {1} is not recognized.\n\n{2}", subReport, attributeNavigator.Value, attributeNavigator.OuterXml, attributeName));
                }
            }
            else
            {
                throw new WPAException(string.Format("An error occurred on page \"{0}\". {2} attribute not found.\n\n{1}", subReport, attributeNavigator.OuterXml, attributeName));
            }

            return enumObj;
        }


        public static bool GetShowTStats(XPathNavigator nav)
        {
            bool showTStats = false;
            // Convert.ToBoolean goes through Boolean.Parse, so only true or false text is
            // accepted.
            if (nav.MoveToAttribute("showTStats", string.Empty))
            {
                showTStats = System.Convert.ToBoolean(nav.Value.ToLower());
            }
            return showTStats;
        }



        /// <summary>
        /// Checks the current element first, then each ancestor up to the root, and returns the
        /// nearest format found. For example, a table node without one inside a section with
        /// format="0.00%" gets "0.00%". It returns empty when none exists. The navigator ends on
        /// the attribute or at the root, so pass a clone.
        /// </summary>
        public static string GetFormatString(XPathNavigator attributeNavigator)
        {
            string formatString = "";

            do
            {
                if (attributeNavigator.MoveToAttribute("format", ""))
                {
                    formatString = attributeNavigator.Value;
                    break;
                }
            }
            while (attributeNavigator.MoveToParent());

            return formatString;
        }

        /// <summary>
        /// A missing attribute means the node is not yet processed. A present value must be true or
        /// false text for Boolean.Parse.
        /// </summary>
        public static bool GetDoneAttribute(XPathNavigator attributeNavigator)
        {
            bool done = false;

            if (attributeNavigator.MoveToAttribute("done", ""))
            {
                done = Boolean.Parse(attributeNavigator.Value);
            }

            return done;
        }

        /// <summary>
        /// Updates an existing done attribute or creates one, writing "True" or "False", which
        /// GetDoneAttribute reads back. The navigator must be on an element for CreateAttribute to
        /// succeed.
        /// </summary>
        public static void WriteDoneAttribute(XPathNavigator attributeNavigator, bool value)
        {
            if (attributeNavigator.MoveToAttribute("done", ""))
            {
                attributeNavigator.SetValue(value.ToString());
            }
            else
            {
                attributeNavigator.CreateAttribute("", "done", "", value.ToString());
            }
        }

        /// <summary>
        /// Parses pipe-separated attribute type names from values, dropping any that TryParse
        /// rejects, then reads pipe-separated captions. Both lists start empty, so a missing
        /// attribute leaves its list empty.
        /// </summary>
        public static bool GetValuesAsPortfolioAttributes(XPathNavigator attributeNavigator, out List<TPortfolioAttributeType> portAttributes, out List<string> captions)
        {
            portAttributes = new List<TPortfolioAttributeType>();
            captions = new List<string>();

            bool hasValue = true;

            if (attributeNavigator.MoveToAttribute("values", ""))
            {
                TPortfolioAttributeType attribute;
                string attributeString = attributeNavigator.Value;
                string[] attributeStrings = attributeString.Split(new char[] { '|' } );

                foreach (string str in attributeStrings)
                {
                    if (Enum.TryParse<TPortfolioAttributeType>(str, out attribute))
                    {
                        portAttributes.Add(attribute);
                    }
                }
            }

            // After values has been read, this returns the navigator from that attribute to its
            // element, so captions is looked up on the same element.
            attributeNavigator.MoveToParent();

            if (attributeNavigator.MoveToAttribute("captions", ""))
            {
                string captionsString = attributeNavigator.Value;
                string[] attributeStrings = captionsString.Split(new char[] { '|' });

                captions.AddRange(attributeStrings);

                // Pads captions with empty strings up to the attribute count, so three attributes
                // and "A|B" give ["A", "B", ""]. Extra captions are kept, and no padding happens
                // when captions is missing.
                for (int i = portAttributes.Count - captions.Count; i > 0; i--)
                {
                    captions.Add(string.Empty);
                }
            }

            return hasValue;
        }

        /// <summary>
        /// Builds the allocation layout. It adds a string AssetDisplayName column with a blank
        /// caption, then one double column per included ID, named with the ID and captioned with
        /// that portfolio's name from the message, then one row per asset in message order. A
        /// duplicate ID or an existing column of the same name throws DuplicateNameException. An ID
        /// absent from m.PortfolioIDs makes IndexOf return -1, and the name lookup then throws.
        /// </summary>
        public static void SetupPortfolioAllocationsReportDataTable(DataTable portfoliosTable, IPortfoliosMessage m, List<int> includedPortfolioIDs, long portfolioValue = 1)
        {
            DataColumn dc = new DataColumn("AssetDisplayName", typeof(string));
            dc.Caption = "";
            portfoliosTable.Columns.Add(dc);

            for (int i = 0; i < includedPortfolioIDs.Count; i++)
            {
                dc = new DataColumn(includedPortfolioIDs[i].ToString(), typeof(double));
                dc.Caption = m.PortfolioNames[m.PortfolioIDs.IndexOf(includedPortfolioIDs[i])];
                portfoliosTable.Columns.Add(dc);
            }

            for (int i = 0; i < m.AssetIDs.Count; i++)
            {
                DataRow dr = portfoliosTable.NewRow();
                dr.SetField<string>("AssetDisplayName", m.AssetDisplayNames[i]);
                portfoliosTable.Rows.Add(dr);
            }

            // Each portfolio column is filled from Weights[portfolio position][asset position],
            // scaled by portfolioValue. A weight of 0.25 with portfolioValue 1000000 becomes
            // 250000, while the default of 1 keeps the raw weights.
            for (int c = 0; c < portfoliosTable.Columns.Count; c++)
            {
                if (portfoliosTable.Columns[c].ColumnName != "AssetDisplayName")
                {
                    // row is the portfolio's position in the message, found by parsing the column
                    // name back to its ID.
                    int row = -1;
                    for (int pid = 0; pid < m.PortfolioIDs.Count; pid++)
                    {
                        if (m.PortfolioIDs[pid] == Int32.Parse(portfoliosTable.Columns[c].ColumnName))
                        {
                            row = pid;
                            break;
                        }
                    }

                    for (int wid = 0; wid < m.AssetIDs.Count; wid++)
                    {
                        // Rows are read by position, with row wid taken as asset wid. This matches
                        // only when the table had no rows before the ones added above in AssetIDs
                        // order.
                        DataRow dr = portfoliosTable.Rows[wid];
                        dr[portfoliosTable.Columns[c]] = m.Weights[row][wid] * portfolioValue;
                    }
                }
            }


        }

        /// <summary>
        /// Builds the same label and portfolio columns as the allocation table, but adds no rows.
        /// </summary>
        public static void SetupPortfolioNamesReportDataTable(DataTable portfoliosTable, IPortfoliosMessage m, int[] portfolioIDs)
        {
            DataColumn dc = new DataColumn("AttributeDisplayName", typeof(string));
            dc.Caption = "";
            portfoliosTable.Columns.Add(dc);

            for (int i = 0; i < portfolioIDs.Length; i++)
            {
                dc = new DataColumn(portfolioIDs[i].ToString(), typeof(double));
                dc.Caption = m.PortfolioNames[m.PortfolioIDs.IndexOf(portfolioIDs[i])];
                portfoliosTable.Columns.Add(dc);
            }
        }

        /// <summary>
        /// Converts a zero-based index to spreadsheet letters: 0 gives A, 25 gives Z and 26 gives
        /// AA. Tracing 26: the number becomes 27, modulo (27-1)%26 = 0 gives A and the dividend
        /// becomes (27-0)/26 = 1, then modulo 0 gives another A, for "AA". A negative index yields
        /// an empty string.
        /// </summary>
        public static string GetColumnNameFromIndex(int columnNumber)
        {
            columnNumber += 1;
            int dividend = columnNumber;
            string columnName = String.Empty;
            int modulo;

            while (dividend > 0)
            {
                modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                // Subtracting modulo before dividing removes the digit just written, which suits a
                // base-26 scheme with no zero digit.
                dividend = (dividend - modulo) / 26;
            }

            return columnName;
        }

        /// <summary>
        /// Reverses GetColumnNameFromIndex: for "AA" the sum is 1, then 1×26+1 = 27, so it returns
        /// 26. Lower-case letters are upper-cased first, and an empty name returns -1.
        /// </summary>
        public static int GetIndexNumberFromName(string columnName)
        {
            char[] charS = columnName.ToUpperInvariant().ToCharArray();
            int sum = 0;
            for (int i = 0; i < charS.Length; i++)
            {
                sum *= 26;
                sum += (charS[i] - 'A' + 1);
            }
            return sum - 1;
        }
    }
}
