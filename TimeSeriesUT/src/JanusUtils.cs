/*
 * Moves tabular data between Janus grids, DataTables and the Windows clipboard. The paste methods
 * read clipboard text, normalise line breaks and split it into lines and tab-separated cells. They
 * write those cells into DataTable rows by position, parsing with CellToDecimal where the target
 * is numeric. The copy method selects every grid row, optionally widens number formats, and places
 * the grid's clip string on the clipboard. Clipboard access runs on a short-lived STA thread that
 * the caller waits for, with data passed through static fields shared by all instances and calls.
 */
using Janus.Windows.GridEX;
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace TimeSeriesUT
{   /// <summary>
    /// Summary description for JanusUtils.
    /// </summary>

    public class JanusUtils
    {
        /// <summary>
        /// Object handed to SetDataObjectToClipboard on the worker thread;
        /// CopyToClipboardThreadSafe sets it just before starting that thread.
        /// </summary>
        static public Object m_copy_obj = null;
        static public DataObject m_data_obj = null;
        /// <summary>
        /// Text read by GetDataObjectFromClipboard on the worker thread; it stays null when the
        /// clipboard holds no text.
        /// </summary>
        static public string m_data_str = null;


        public JanusUtils()
        {
            
        }


        /// <summary>
        /// Pastes clipboard text into one numeric column: line i writes its first tab cell to row
        /// i, and lines beyond the row count are dropped. Cells that are empty or parse to zero
        /// become DBNull. For "1.5%\n0\n", rows 0, 1 and 2 get 0.015, DBNull and DBNull, because
        /// this variant still writes the empty piece after a closing newline. Returns false when
        /// the clipboard has no text.
        /// </summary>
        public bool HandlePasteClick(DataTable table, int col_index)
        {

            bool ret_value = false;

            string data_str = null;
            data_str = PasteFromClipboardThreadSafe();
            if (data_str != null)
            {

                // Suspends notifications, index upkeep and constraint checks while rows are
                // written; the finally block runs EndLoadData even if parsing throws.
                table.BeginLoadData();

                ArrayList numeric_list = new ArrayList();

                string strCellData = data_str;
                char[] charsSplit = strCellData.ToCharArray();

                //! Replace "\r\n" in the copied string with "\n"
                strCellData = strCellData.Replace("\r\n", "\n");

                charsSplit = strCellData.ToCharArray();
                // CRLF pairs were reduced to "\n" above, so each line break yields one split here
                // instead of an extra empty element between '\r' and '\n'. A lone '\r' still
                // counts as a break.
                string[] arrLines = strCellData.Split("\r\n".ToCharArray());
                ret_value = true;
                decimal value = 0;
                try
                {
                if (arrLines.Count() > 0)
                {
                    for (int i = 0; i <= arrLines.Count() - 1 && i < table.Rows.Count; i++)
                    {
                        string[] cell_list = arrLines[i].ToString().Split("\t".ToCharArray());

                        // Text that is not numeric throws FormatException here, which leaves the
                        // method; EndLoadData still runs in the finally block.
                        CellToDecimal(out value, cell_list[0]);

                        // Zero is stored as DBNull, so a pasted 0 cannot be told apart from an
                        // empty cell.
                        if ((cell_list.Count() == 0) || (value == 0))
                        {
                            table.Rows[i][col_index] = DBNull.Value;
                        }
                        else
                        {
                            table.Rows[i][col_index] = value;
                        }


                    }
                }
                else
                {
                    string[] cell_list = strCellData.Split("\t".ToCharArray());

                    CellToDecimal(out value, cell_list[0]);

                    if ((cell_list.Count() == 0) || (value == 0))
                    {
                        table.Rows[0][col_index] = DBNull.Value;
                    }
                    else
                    {
                        table.Rows[0][col_index] = value;
                    }


                }
                }
                finally
                {
                    table.EndLoadData();
                }
            } // data_str != null
            return ret_value;

        }

        /// <summary>
        /// Text variant. The first cell is stored as a string. The empty remainder after a closing
        /// newline is not written.
        /// </summary>
        public bool HandlePasteTextClick(DataTable table, int col_index)
        {

            bool ret_value = false;

            string data_str = null;
            data_str = PasteFromClipboardThreadSafe();
            if (data_str != null)
            {

                table.BeginLoadData();

                ArrayList text_list = new ArrayList();

                string strCellData = data_str;
                char[] charsSplit = strCellData.ToCharArray();

                //! Replace "\r\n" in the copied string with "\n"
                strCellData = strCellData.Replace("\r\n", "\n");

                charsSplit = strCellData.ToCharArray();
                string[] arrLines = strCellData.Split("\r\n".ToCharArray());
                ret_value = true;
                if (arrLines.Count() > 0)
                {
                    // For "a\tx\nb\n" the lines are "a\tx", "b" and "", so rows 0 and 1 get "a"
                    // and "b". Cells after the first tab are ignored, and text is stored without
                    // trimming.
                    for (int i = 0; i < arrLines.Count() - (arrLines.Last().Length == 0 ? 1 : 0) && i < table.Rows.Count; i++)
                    {
                        string[] cell_list = arrLines[i].ToString().Split("\t".ToCharArray());

                        if ((cell_list.Count() == 0))
                        {
                            table.Rows[i][col_index] = DBNull.Value;
                        }
                        else
                        {
                            table.Rows[i][col_index] = cell_list[0];
                        }


                    }
                }
                else
                {
                    string[] cell_list = strCellData.Split("\t".ToCharArray());

                    if ((cell_list.Count() == 0))
                    {
                        table.Rows[0][col_index] = DBNull.Value;
                    }
                    else
                    {
                        table.Rows[0][col_index] = cell_list[0];
                    }


                }
                table.EndLoadData();
            } // data_str != null
            return ret_value;

        }

        /// <summary>
        /// Works like the text variant above, but row i takes the pasted line whose 1-based
        /// position is the value in its order_col cell: a row whose order is 3 receives the first
        /// cell of the third line. The number of rows visited is still capped by both the line
        /// count and the row count.
        /// </summary>
        public bool HandlePasteTextClick(DataTable table, int col_index, int order_col)
        {

            bool ret_value = false;

            string data_str = null;
            data_str = PasteFromClipboardThreadSafe();
            if (data_str != null)
            {

                table.BeginLoadData();

                ArrayList text_list = new ArrayList();

                string strCellData = data_str;
                char[] charsSplit = strCellData.ToCharArray();

                //! Replace "\r\n" in the copied string with "\n"
                strCellData = strCellData.Replace("\r\n", "\n");

                charsSplit = strCellData.ToCharArray();
                string[] arrLines = strCellData.Split("\r\n".ToCharArray());
                ret_value = true;
                if (arrLines.Count() > 0)
                {
                    for (int i = 0; i < arrLines.Count() - (arrLines.Last().Length == 0 ? 1 : 0) && i < table.Rows.Count; i++)
                    {
                        // Order values must lie from 1 to the number of lines; otherwise indexing
                        // arrLines throws IndexOutOfRangeException.
                        int order = Convert.ToInt32(table.Rows[i][order_col]);
                        
                        string[] cell_list = arrLines[order-1].ToString().Split("\t".ToCharArray());

                        if ((cell_list.Count() == 0)  && (order-1) < arrLines.Count())
                        {
                            table.Rows[i][col_index] = DBNull.Value;
                        }
                        else
                        {
                            table.Rows[i][col_index] = cell_list[0];
                        }


                    }
                }
                else
                {
                    string[] cell_list = strCellData.Split("\t".ToCharArray());

                    if ((cell_list.Count() == 0))
                    {
                        table.Rows[0][col_index] = DBNull.Value;
                    }
                    else
                    {
                        table.Rows[0][col_index] = cell_list[0];
                    }


                }
                table.EndLoadData();
            } // data_str != null
            return ret_value;

        }

        /// <summary>
        /// Pastes a block into the columns col_index_start through col_index_end: cell j of line i
        /// goes to row i, column col_index_start + j. An empty last line from a closing newline is
        /// skipped. With start 2 and end 4, the line "1\t2%\t0\t7" sets columns 2, 3 and 4 to 1,
        /// 0.02 and DBNull, and the 7 is dropped.
        /// </summary>
        public bool HandlePasteClick(DataTable table, int col_index_start, int col_index_end)
        {

            bool ret_value = false;

            string data_str = null;
            data_str = PasteFromClipboardThreadSafe();
            if (data_str != null)
            {

                table.BeginLoadData();

                ArrayList numeric_list = new ArrayList();

                string strCellData = data_str;
                char[] charsSplit = strCellData.ToCharArray();

                //! Replace "\r\n" in the copied string with "\n"
                strCellData = strCellData.Replace("\r\n", "\n");

                charsSplit = strCellData.ToCharArray();
                string[] arrLines = strCellData.Split("\r\n".ToCharArray());
                ret_value = true;
                decimal value = 0;
                try
                {
                if (arrLines.Count() > 0)
                {
                    int count = table.Rows.Count;
                    for (int i = 0; i < arrLines.Count() - (arrLines.Last().Length == 0 ? 1 : 0) && i < table.Rows.Count; i++)
                    {
                        string[] cell_list = arrLines[i].ToString().Split("\t".ToCharArray());
                        // Bounded by both the column span and the number of cells in the line, so
                        // a short line leaves the remaining columns of that row untouched.
                        for (int j = 0; j < col_index_end - col_index_start + 1 && j < cell_list.Count(); j++)
                        {
                            CellToDecimal(out value, cell_list[j]);
                            if ((cell_list.Count() == 0) || (value == 0))
                            {
                                table.Rows[i][j + col_index_start] = DBNull.Value;
                            }
                            else
                            {
                                table.Rows[i][j + col_index_start] = value;
                            }  
                        }                    
                    }
                }
                else
                {
                    string[] cell_list = strCellData.Split("\t".ToCharArray());

                    CellToDecimal(out value, cell_list[0]);
                    if ((cell_list.Count() == 0) || (value == 0))
                    {
                        table.Rows[0][col_index_start] = DBNull.Value;
                    }
                    else
                    {
                        table.Rows[0][col_index_start] = value;
                    }
                }
                }
                finally
                {
                    table.EndLoadData();
                }
            } // data_str != null
            return ret_value;
        }

        /// <summary>
        /// Copies with the grid's current formats, without the full-precision pass.
        /// </summary>
        public bool HandleCopyTableClick(GridEX grd)
        {
            return HandleCopyTableClick(grd, false);
        }

        /// <summary>
        /// Uses F4 as the format restored after a full-precision copy.
        /// </summary>
        public bool HandleCopyTableClick(GridEX grd, bool is_display_all_decimals)
        {
            return HandleCopyTableClick(grd, is_display_all_decimals, "F4");            
        }

        /// <summary>
        /// Puts every row of the grid on the clipboard as the grid's clip string and always returns
        /// true. Afterwards the grid has no selection and selection mode None, whatever it had
        /// before.
        /// </summary>
        public bool HandleCopyTableClick(GridEX grd, bool is_display_all_decimals, string default_format_str)
        {
            
            grd.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;

            // Display all decimal of the return series when copied. Format it to 16F
            if (is_display_all_decimals)
            {
                // F16 shows sixteen decimal places, so the copied text keeps digits the display
                // format would round away.
                for (int i = 0; i < grd.RootTable.Columns.Count; i++)
                    grd.RootTable.Columns[i].FormatString = "F16";
            }

            for (int i = 0; i < grd.RowCount; i++)
            {
                grd.SelectedItems.Add(i);
            }

            CopyToClipboardThreadSafe(grd.GetClipString());

            // Format it back to the default format
            if (is_display_all_decimals)
            {
                // Every column gets default_format_str here, not the format it had before the F16
                // pass, so columns with their own formats change after the copy.
                for (int i = 0; i < grd.RootTable.Columns.Count; i++)
                    grd.RootTable.Columns[i].FormatString = default_format_str;
            }
            //Also clear the selected rows on grid
            grd.SelectionMode = Janus.Windows.GridEX.SelectionMode.None;
            grd.SelectedItems.Clear();
            return true;
        }

        // format column with
        public bool FormatColumn(GridEX grd, int col, string formatStr) {
            bool retVal = false;
            // Returns false for a null grid or for an index at or past the column count.
            if ((grd != null) && (col < grd.RootTable.Columns.Count)) {
                grd.RootTable.Columns[col].FormatString = formatStr;
                retVal = true;
            }
            return retVal;
        }

        #region JanusUtils ClipboardThreadSafeMethods

        /// <summary>
        /// The Clipboard API needs a single-threaded apartment, so the call runs on a new thread
        /// set to STA. Join makes this method return only after that thread has finished.
        /// </summary>
        public void CopyToClipboardThreadSafe(Object copy_obj)
        {
            m_copy_obj = copy_obj;
            Thread thread = new Thread(SetDataObjectToClipboard);
            thread.ApartmentState = ApartmentState.STA;
            thread.Start();
            thread.Join();
        }

        public string PasteFromClipboardThreadSafe()
        {
            // Reset first, so a clipboard without text yields null rather than the text from an
            // earlier paste.
            m_data_str = null;
            Thread thread = new Thread(GetDataObjectFromClipboard);
            thread.ApartmentState = ApartmentState.STA;
            thread.Start();
            thread.Join();
            return m_data_str;
        }

        // should be private but made public to use in thread
        public void SetDataObjectToClipboard()
        {
            // Passing true keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(m_copy_obj, true);
        }

        public void GetDataObjectFromClipboard()
        {
            DataObject data = (DataObject)Clipboard.GetDataObject();
            // Only the text format is taken; other clipboard content leaves m_data_str null.
            if (data.GetDataPresent(DataFormats.Text))
            {
                m_data_str = (string)data.GetData(DataFormats.Text).ToString().Clone();
            }
        }

        #endregion

        #region string-decimal conversion
        /// <summary>
        /// Parses s with NumberStyles.Any in the current culture, so signs, group separators,
        /// currency symbols and parentheses are accepted. A trailing '%' is removed and the value
        /// divided by 100, so "12.5%" gives 0.125. An empty string gives 0 and false, and text that
        /// does not parse throws FormatException rather than returning false.
        /// </summary>
        public bool CellToDecimal(out decimal out_value, string s)
        {
            bool ret_value = false;
            if (s.Length > 0)
            {
                string s1 = s;
                bool flag_percent = false;
                // Remove '%
                if (s.Substring(s.Length - 1, 1).CompareTo("%") == 0)
                {
                    s1 = s.Substring(0, s.Length - 1);
                    flag_percent = true;
                }
                out_value = decimal.Parse(s1, NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                if (flag_percent)
                    out_value /= 100;
                ret_value = true;
            }
            else
            {
                out_value = 0;
            }
            return ret_value;
        }

        public bool IsDecimal(string s)
        {
            decimal out_value = 0;
            // True for any non-empty string that parses. Unparsable text gives false.
            try
            {
                return CellToDecimal(out out_value, s);
            }
            catch (FormatException)
            {
                return false;
            }
        }
        #endregion // string-decimal conversion
    } // JanusUtils
}
