/*
 * Turns a DataTable into an HTML-like table element appended as the last child of a report XML
 * node. It adds CSS class names and empty placeholder cells that the stylesheet later fills with
 * attribute names and values. Both public builders read their settings from the node through
 * Utility: a done flag, the counts of attributeColumn and attributeRow children, and a format
 * string inherited from ancestors. They then write the header, data rows and trailing rows through
 * one XmlWriter and finally mark the node done, so a repeat call leaves it unchanged. Clones are
 * passed to Utility because its readers move the navigator they receive.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Data;
using System.Data.SqlClient;
using SoldaNor;
using System.Security;

namespace WPA30ReportInterpreter
{
    public class TableCreator
    {
        // writes out the xml for xsl to render a table
        // xml should contain the actual data as node values in the table
        public static void CreateTableXML(XPathNavigator nodeNavigator, DataTable inputTable, bool showHeader = true, bool secondaryRow = false, bool shortTableHeading = false)
        {
            // A node already marked done="true" holds its table, so returning here keeps a second
            // pass from appending a duplicate.
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Each count is the number of direct attributeColumn or attributeRow child elements. A
            // count of zero writes no placeholder cells or rows.
            int attributeColumns = Utility.GetAttributeColumns(nodeNavigator.Clone());
            int attributeRows = Utility.GetAttributeRows(nodeNavigator.Clone());

            // This is empty when neither the node nor any ancestor has a format attribute, and
            // double.ToString with an empty format then gives the general format.
            string formatString = Utility.GetFormatString(nodeNavigator.Clone());

            // The writer appends inside the node, so the table becomes its last child. The content
            // is only finished when the writer is closed below.
            XmlWriter tableWriter = nodeNavigator.AppendChild();

            tableWriter.WriteStartElement("table");

            if (showHeader)
            {
                tableWriter.WriteStartElement("thead");
                tableWriter.WriteAttributeString("class", "mainBackgroundColor mainFontColor");

                tableWriter.WriteStartElement("tr");

                foreach (DataColumn c in inputTable.Columns)
                {
                    tableWriter.WriteStartElement("th");
                    // Only the first column's header gets the indexCol class, marking the label
                    // column that each row uses as its heading.
                    if (inputTable.Columns.IndexOf(c) == 0)
                    {
                        tableWriter.WriteAttributeString("class", "tableHeader indexCol");
                    }
                    else
                    {
                        tableWriter.WriteAttributeString("class", "tableHeader");
                    }
                    tableWriter.WriteValue(c.Caption);
                    tableWriter.WriteEndElement();
                }

                // Header placeholders for attribute columns carry no text, only an attributeColumn
                // index counted from 0, so their names can be filled in by position.
                for (int i = 0; i < attributeColumns; i++)
                {
                    tableWriter.WriteStartElement("th");
                    tableWriter.WriteAttributeString("class", "tableHeader");
                    tableWriter.WriteAttributeString("identifier", "attributeName");
                    tableWriter.WriteAttributeString("attributeColumn", i.ToString());
                    tableWriter.WriteEndElement();
                }

                tableWriter.WriteEndElement();
                tableWriter.WriteEndElement();
            }

            foreach (DataRow r in inputTable.Rows)
            {
                tableWriter.WriteStartElement("tr");
                tableWriter.WriteAttributeString("class", "tableRow");

                for (int i = 0; i < r.ItemArray.Length; i++)
                {
                    tableWriter.WriteStartElement("td");
                    // The check is on the exact runtime type, so only double cells are formatted.
                    // Ints, decimals and DBNull fall into the text branch, where DBNull prints as
                    // an empty string.
                    if (r.ItemArray[i].GetType() == typeof(double))
                    {
                        tableWriter.WriteAttributeString("class", "tableValue");
                        //write the value
                        if (secondaryRow && ((string)r.ItemArray[0]).Contains("t-Stats"))
                        {
                            // Here the first cell is cast to string only when secondaryRow is set,
                            // so it must hold text. A t-Stats row shows its numbers in brackets:
                            // 2.345 with format "0.00" is written as "(2.35)".
                            tableWriter.WriteValue("(" + ((double)r.ItemArray[i]).ToString(formatString) + ")");
                        }
                        else
                        {
                            tableWriter.WriteValue(((double)r.ItemArray[i]).ToString(formatString));
                        }
                    }
                    else
                    {
                        //write the value
                        if (i == 0)
                        {
                            // The first column is the row label and is styled as a heading, narrow
                            // when shortTableHeading is set. Other non-double cells are plain
                            // values.
                            if (shortTableHeading)
                                tableWriter.WriteAttributeString("class", "narrowTableHeading");
                            else
                                tableWriter.WriteAttributeString("class", "tableHeading");
                        }
                        else
                        {
                            tableWriter.WriteAttributeString("class", "tableValue");
                        }

                        // A t-Stats label is written blank whether or not secondaryRow is set, so
                        // the row reads as a continuation of the one above. Column 0 is cast to
                        // string here, so it must hold text.
                        if (i == 0 && ((string)r.ItemArray[0]).Contains("t-Stats"))
                            tableWriter.WriteValue(string.Empty);
                        else
                            tableWriter.WriteValue(r.ItemArray[i].ToString());
                    }
                    tableWriter.WriteEndElement();
                }

                // Each attribute value cell is keyed by the row's first cell, so the stylesheet
                // can look up the value for that row and attribute column. The key is escaped, as
                // the column inserts escape the name they look up.
                for (int i = 0; i < attributeColumns; i++)
                {
                    tableWriter.WriteStartElement("td");
                    tableWriter.WriteAttributeString("class", "tableValue");
                    tableWriter.WriteAttributeString("identifier", "attributeValue");
                    tableWriter.WriteAttributeString("attributeColumn", i.ToString());
                    tableWriter.WriteAttributeString("key", SecurityElement.Escape(r.ItemArray[0].ToString()));
                    tableWriter.WriteEndElement();
                }
                tableWriter.WriteEndElement();
            }

            // Attribute rows come after all data rows and before the bottom row. There is no blank
            // first cell because this table has no color column.
            WriteAttributeRow(ref tableWriter, inputTable, attributeRows);

            // An empty row styled as the table's bottom edge is written even when the table has no
            // data rows.
            tableWriter.WriteStartElement("tr");
            tableWriter.WriteAttributeString("class", "tableBottomRow mainBackgroundColor");
            tableWriter.WriteEndElement();


            tableWriter.WriteEndElement();

            // Closing completes the table inside the node. The done flag is written only after
            // that, so an exception while writing leaves the node unmarked.
            tableWriter.Close();

            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }
        // writes out the xml for xsl to render a table
        // xml should contain the actual data as node values in the table
        public static void CreateAllocationTableXML(XPathNavigator nodeNavigator, DataTable allocations, bool showHeader, bool writeTotals = true)
        {
            // The same done guard as in CreateTableXML keeps a node from getting a second
            // allocation table.
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            int attributeColumns = Utility.GetAttributeColumns(nodeNavigator.Clone());
            int attributeRows = Utility.GetAttributeRows(nodeNavigator.Clone());

            // A useBufferRow value other than true or false text makes Boolean.Parse throw.
            bool useBufferRow = Utility.GetUseBufferRow(nodeNavigator.Clone());

            string formatString = Utility.GetFormatString(nodeNavigator.Clone());

            XmlWriter tableWriter = nodeNavigator.AppendChild();

            tableWriter.WriteStartElement("table");

            if (showHeader)
            {
                tableWriter.WriteStartElement("thead");
                tableWriter.WriteAttributeString("class", "mainBackgroundColor mainFontColor");

                tableWriter.WriteStartElement("tr");

                // This leading empty header cell sits above the color spot column that starts each
                // data row, keeping headers aligned with values.
                tableWriter.WriteStartElement("th");
                tableWriter.WriteAttributeString("class", "tableHeader");
                tableWriter.WriteEndElement();

                foreach (DataColumn c in allocations.Columns)
                {
                    tableWriter.WriteStartElement("th");
                    tableWriter.WriteAttributeString("class", "tableHeader");
                    tableWriter.WriteValue(c.Caption);
                    tableWriter.WriteEndElement();
                }

                for (int i = 0; i < attributeColumns; i++)
                {
                    tableWriter.WriteStartElement("th");
                    tableWriter.WriteAttributeString("class", "tableHeader");
                    tableWriter.WriteAttributeString("identifier", "attributeName");
                    tableWriter.WriteAttributeString("attributeColumn", i.ToString());
                    tableWriter.WriteEndElement();
                }

                tableWriter.WriteEndElement();
                tableWriter.WriteEndElement();
            }

            // Counting starts at 1, so the first row's spot gets the classes "color color1", the
            // second "color color2", and so on with no upper bound.
            int rowCount = 1;

            foreach (DataRow r in allocations.Rows)
            {
                tableWriter.WriteStartElement("tr");
                tableWriter.WriteAttributeString("class", "allocationRow");

                // color spot
                tableWriter.WriteStartElement("td");
                tableWriter.WriteAttributeString("class", "color");

                tableWriter.WriteStartElement("div");
                tableWriter.WriteAttributeString("class", "color color" + rowCount.ToString());
                tableWriter.WriteEndElement();
                rowCount++;

                tableWriter.WriteEndElement();

                // Unlike CreateTableXML, every non-double cell here gets the heading class, not
                // just the first.
                foreach (object value in r.ItemArray)
                {
                    tableWriter.WriteStartElement("td");
                    if (value.GetType() == typeof(double))
                    {
                        tableWriter.WriteAttributeString("class", "tableValue");
                        //write the value
                        tableWriter.WriteValue(((double)value).ToString(formatString));
                    }
                    else
                    {
                        tableWriter.WriteAttributeString("class", "tableHeading");
                        //write the value
                        tableWriter.WriteValue(value.ToString());
                    }

                    tableWriter.WriteEndElement();
                }

                for (int i = 0; i < attributeColumns; i++)
                {
                    tableWriter.WriteStartElement("td");
                    tableWriter.WriteAttributeString("class", "tableValue");
                    tableWriter.WriteAttributeString("identifier", "attributeValue");
                    tableWriter.WriteAttributeString("attributeColumn", i.ToString());
                    tableWriter.WriteAttributeString("key", SecurityElement.Escape(r.ItemArray[0].ToString()));
                    tableWriter.WriteEndElement();
                }
                tableWriter.WriteEndElement();
            }

            if (writeTotals)
            {
                // write total row
                double[] sumAllocations = SumAllocations(allocations);

                // The totals row mirrors a data row: an empty cell under the color column, "Total"
                // in the label column, then one sum per remaining column in column order.
                tableWriter.WriteStartElement("tr");
                tableWriter.WriteAttributeString("class", "allocationRow allocationAttributeRow");

                tableWriter.WriteStartElement("td");
                tableWriter.WriteEndElement();

                tableWriter.WriteStartElement("td");
                tableWriter.WriteAttributeString("class", "allocationAttributeName secondaryFontColor");
                tableWriter.WriteValue("Total");
                tableWriter.WriteEndElement();

                for (int i = 0; i < sumAllocations.Length; i++)
                {
                    tableWriter.WriteStartElement("td");
                    tableWriter.WriteAttributeString("class", "tableValue");
                    tableWriter.WriteValue(sumAllocations[i].ToString(formatString));
                    tableWriter.WriteEndElement();
                }
                tableWriter.WriteEndElement();
            }

            // When requested, the buffer row sits between the totals and the attribute rows.
            if (useBufferRow)
                WriteBufferRow(ref tableWriter);

            // firstColumnBlank is set because this table starts with the extra color column.
            WriteAttributeRow(ref tableWriter, allocations, attributeRows, true);

            tableWriter.WriteStartElement("tr");
            tableWriter.WriteAttributeString("class", "tableBottomRow mainBackgroundColor");
            tableWriter.WriteEndElement();


            tableWriter.WriteEndElement();

            tableWriter.Close();

            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Returns one total per column after the first, which is taken to be the label. Every cell
        /// in those columns must hold a non-null double, since Field&lt;double&gt; throws on DBNull
        /// or other types. Example: two rows holding 0.6 and 0.4 in column 1 give sums[0] = 1.0,
        /// and with no rows every total is 0.
        /// </summary>
        private static double[] SumAllocations(DataTable allocations)
        {
            double[] assetValueSum = new double[allocations.Columns.Count - 1];
            // zero out the sumation array
            for (int i = 0; i < assetValueSum.Length; i++)
                assetValueSum[i] = 0;

            foreach (DataRow row in allocations.Rows)
            {
                for (int i = 0; i < assetValueSum.Length; i++)
                {
                    // The i + 1 skips the label column, so sums[i] belongs to column i + 1.
                    assetValueSum[i] += row.Field<double>(i + 1);
                }
            }

            return assetValueSum;
        }

        /// <summary>
        /// Writes an empty row whose only content is its class.
        /// </summary>
        private static void WriteBufferRow(ref XmlWriter tableWriter)
        {
            tableWriter.WriteStartElement("tr");
            tableWriter.WriteAttributeString("class", "bufferRow");
            tableWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes attributeRows rows. Each has a name placeholder tagged with the row index and one
        /// value placeholder per column after the first, keyed by that column's ColumnName rather
        /// than its caption. For a table from SetupPortfolioAllocationsReportDataTable the key is
        /// the portfolio ID as text, such as "42". With firstColumnBlank, an empty leading cell
        /// fills the color column.
        /// </summary>
        private static void WriteAttributeRow(ref XmlWriter tableWriter, DataTable table, int attributeRows, bool firstColumnBlank = false)
        {
            for (int i = 0; i < attributeRows; i++)
            {
                tableWriter.WriteStartElement("tr");
                tableWriter.WriteAttributeString("class", "allocationRow attributeRow");
                if (firstColumnBlank)
                {
                    tableWriter.WriteStartElement("td");
                    tableWriter.WriteEndElement();
                }
                tableWriter.WriteStartElement("td");
                tableWriter.WriteAttributeString("class", "attributeName secondaryFontColor");
                tableWriter.WriteAttributeString("identifier", "attributeName");
                tableWriter.WriteAttributeString("attributeRow", i.ToString());
                tableWriter.WriteEndElement();
                // The loop starts at 1 because column 0 holds the row labels, and the name cell
                // already stands in its place.
                for (int j = 1; j < table.Columns.Count; j++)
                {
                    tableWriter.WriteStartElement("td");
                    tableWriter.WriteAttributeString("class", "tableValue");
                    tableWriter.WriteAttributeString("identifier", "attributeValue");
                    tableWriter.WriteAttributeString("attributeRow", i.ToString());
                    tableWriter.WriteAttributeString("key", table.Columns[j].ColumnName);
                    tableWriter.WriteEndElement();
                }
                tableWriter.WriteEndElement();
            }
        }
    }
}
