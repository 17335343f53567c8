/*
 * Loads a time series XML document into a typed TSDocument, turns the series of one frequency into
 * an editable grid, and writes grid edits back to the document and the file. The static
 * constructor reloads the last used file; LoadFromCommandFile and LoadFromCommandFileThread check
 * the file's schema version, rewrite its namespace and read it into _ds. PopulateTable builds the
 * shared table dt with a string Date column, one string column per matching series and one row per
 * period, and dt_RowChanged reformats each edited row and sets modified. UpdateDataSet copies the
 * grid back into the observation rows and SaveToFileThread saves the file and adds default
 * attributes. Dates are period keys written by ConvertToString and read by ConvertToDateTime, and
 * daily periods skip Saturdays and Sundays.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Threading;
using WPA30Licensing;
using System.Diagnostics;
using System.Collections.Generic;

namespace TimeSeriesUT
{



/// <summary>
/// Summary description for DataAccess.
/// </summary>
public class DataAccess
{
    /// <summary>
    /// Path of the current data file. The static constructor reads it through RegistryHelper, each
    /// successful load replaces it, and SaveToFileThread writes to it.
    /// </summary>
    protected static string _Filename;
    protected static string _SchemaFile;
    /// <summary>
    /// The loaded document. It stays null until LoadFromCommandFileThread succeeds, and most
    /// methods here read it without checking for null.
    /// </summary>
    protected static TimeSeriesUT.TSDocument _ds = null;
    protected static string _CurrentDirectory;
    /// <summary>
    /// The grid table built by PopulateTable, replaced on every call. The row change handlers are
    /// attached to this instance, so dt_RowChanged also reaches it through this field.
    /// </summary>
    protected static DataTable dt = null;
    /// <summary>
    /// Hand-off from UpdateDataSet to UpdateDataSetThread: the grid to write back and the frequency
    /// whose series it holds.
    /// </summary>
    protected static DataTable m_update_dataset_dt = null;
    protected static FreqType m_update_dataset_flt;

    /// <summary>
    /// Dirty flag. Grid edits, deletes and pastes set it; a fresh PopulateTable, a declined save or
    /// a write-back clears it; a failed save sets it again.
    /// </summary>
    protected static bool modified                  = false;
    protected static string old_id                  = null;
    protected static string m_base_dir;
    /// <summary>
    /// Order is Quarterly, Monthly, Daily, which matches the FreqType values 0, 1 and 2, so an
    /// index into this array can be cast to FreqType.
    /// </summary>
    protected static string[] Frequency             = new string[3] { DataAccess.FreqType.Quarterly.ToString("G"),
                                    DataAccess.FreqType.Monthly.ToString("G"),
                                    DataAccess.FreqType.Daily.ToString("G") };
    /// <summary>
    /// Re-entrancy guard for dt_RowChanged, which writes back to the same row that raised the
    /// event.
    /// </summary>
    protected static bool m_in_change_event         = false;
    /// <summary>
    /// Version text from the root "version" attribute of the XSD. Null means not read yet; "999.99"
    /// is the value left when the attribute is missing or reading fails.
    /// </summary>
    protected static string m_schema_version        = null;
    /// <summary>
    /// One delegate instance used for every attach and detach of dt_RowChanged on dt.
    /// </summary>
    protected static DataRowChangeEventHandler m_row_changed_event_handler = new DataRowChangeEventHandler(dt_RowChanged);
    /// <summary>
    /// The load pair is passed through these fields because LoadFromCommandFileThread takes no
    /// parameters.
    /// </summary>
    protected static string m_fileToLoad;                 // XML data file to load
    protected static string m_xsdToLoad;                 // XSD schema file to load
    /// <summary>
    /// Result of the last load attempt; LoadFromCommandFileThread overwrites what
    /// LoadFromCommandFile set here.
    /// </summary>
    protected static bool m_retFromCommand;
    /// <summary>
    /// State of the open-file dialog flow in LoadFromCommandFile; LoadXMLHistoryChange sets it from
    /// outside.
    /// </summary>
    protected static TLoadHistoryAttempt m_LoadHistoryAttempt = TLoadHistoryAttempt.Normal;
    protected static System.Drawing.Point m_thePoint;

    public static string Filename
    {
        get
        {
            return _Filename;
        }
    }

    /// <summary>
    /// Frequency names in FreqType value order, formatted with "G" so they compare equal to the
    /// Frequency text on series rows.
    /// </summary>
    public static string[] Freqs
    {
        get
        {
            return Frequency;
        }
    }

    /////////////////////////////////////////////////////////////////////////////
    // GetData
    /////////////////////////////////////////////////////////////////////////////
    public static TimeSeriesUT.TSDocument GetData()
    {
        // Only when no document is loaded does this refresh m_schema_version from the XSD, and it
        // still returns _ds as it is, so GetData(FreqType) and GetSeries then return null.
        if (_ds == null)
        {
            string xmlFilename = Path.Combine( Environment.GetFolderPath(System.Environment.SpecialFolder.Personal ),
                        @"Zenrifen Files\v3.0\Time Series\tsdocument-prop.xml" );
            try
            {
                // Preset so the version check in XMLFileVersionOK finds a non-null value even when
                // the XSD has no version attribute or cannot be read.
                m_schema_version = "999.99";
                XmlTextReader xmlTR = new XmlTextReader(_SchemaFile);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load( xmlTR );
                if( xmlDoc.DocumentElement.HasAttribute("version") )
                {
                    XmlAttribute fVersion = xmlDoc.DocumentElement.GetAttributeNode("version");
                    m_schema_version = fVersion.Value.ToString();
                }
                xmlTR.Close();
            }
            catch
            {
                // A failure to read the XSD is only reported; m_schema_version keeps "999.99" and
                // XMLFileVersionOK will not read the XSD again.
                MessageBox.Show(string.Format("The XSD schema file was not found at the location {0}.  Reinstall the Zenrifen Portfolio Advisor.", _SchemaFile),"Error");
            }
        }
        return _ds;
    }

    /////////////////////////////////////////////////////////////////////////////
    // ConvertToString
    /////////////////////////////////////////////////////////////////////////////
    public static string ConvertToString(DateTime d, FreqType flt)
    {
        // Formats a period key with the invariant culture so the keys read the same on any
        // machine. Daily gives "MM/dd/yyyy", monthly "MM/yyyy", and quarterly "Q" plus the quarter
        // and year, so any day in August of year Y becomes "Q3/Y".
        string s;
        switch (flt)
        {
            case FreqType.Daily:
                s = d.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture.DateTimeFormat);
                break;
            case FreqType.Monthly:
                s = d.ToString("MM/yyyy", CultureInfo.InvariantCulture.DateTimeFormat);
                break;
            case FreqType.Quarterly:
                // (Month - 1) / 3 + 1 maps months 1..3 to 1, 4..6 to 2, 7..9 to 3 and 10..12 to 4;
                // for August, (8 - 1) / 3 + 1 = 3.
                s = String.Format("Q{0}/{1}", (d.Month - 1) / 3 + 1, d.Year);
                break;
            default:
                s = d.ToString();
                break;
        }
        return s;
    }

    /////////////////////////////////////////////////////////////////////////////
    // ConvertToDateTime
    /////////////////////////////////////////////////////////////////////////////
    public static DateTime ConvertToDateTime(string s, FreqType flt)
    {
        // Reverses ConvertToString. Every result is the first day of its month or quarter except
        // for daily keys. Null, empty or unrecognised text leaves MinValue and ends in the
        // exception below, and a bad number or month makes int.Parse or the DateTime constructor
        // throw.
        DateTime d = DateTime.MinValue;
        if (s != null && s.Length > 0)
        {
            switch (flt)
            {
                case FreqType.Daily:
                    // Daily keys go to DateTime.Parse with the invariant culture, which throws
                    // FormatException on text it cannot read instead of falling through to the
                    // MinValue check.
                    d = DateTime.Parse(s, CultureInfo.InvariantCulture);
                    break;
                case FreqType.Monthly:
                {
                    // "08/Y" or "08-Y" splits into month 8 and year Y and gives the first day of
                    // August; any other number of parts leaves MinValue.
                    string[] v = s.Split(new char[] { '-', '/' });
                    if (v.Length == 2)
                        d = new DateTime(int.Parse(v[1]), int.Parse(v[0]), 1);
                    break;
                }
                case FreqType.Quarterly:
                {
                    string[] v = s.Split(new char[] { '-', '/' });
                    if (v.Length == 2 && v[0].Length == 2)
                    {
                        if (v[0][0] == 'q' || v[0][0] == 'Q')
                        {
                            // Subtracting 48, the character code of '0', turns the quarter digit
                            // into a number: "Q3" gives (3 - 1) * 3 + 1 = 7, so the period starts
                            // in July. A digit outside 1..4 gives a month that the DateTime
                            // constructor rejects.
                            int month = (v[0][1] - 48 - 1) * 3 + 1;
                            int year = int.Parse(v[1]);
                            d = new DateTime(year, month, 1);
                        }
                    }
                    break;
                }
            }
        }
        // Any text that no branch recognised ends here, including a quarter key that is not two
        // characters long before the separator.
        if (d == DateTime.MinValue)
        {
            throw new Exception(String.Format("Error when processing the xml file! The date is not in the correct format ({0}).", s));
        }

        return d;
    }

    /////////////////////////////////////////////////////////////////////////////
    // dt_RowChanged
    /////////////////////////////////////////////////////////////////////////////
    public static void dt_RowChanged(object sender, DataRowChangeEventArgs e)
    {
        // Normalises every value column of an edited grid row and marks the data modified. The
        // handler is detached while ItemArray is written back, because that write raises
        // RowChanged again on the same table.
        if (!m_in_change_event)
        {
            m_in_change_event = true;
            dt.RowChanged -= m_row_changed_event_handler;
            object[] array = e.Row.ItemArray;
            // Column 0 holds the period key and is left as typed; from column 1 on, each non-empty
            // cell becomes a seven-decimal string.
            for (int i = 1; i < array.Length; i++)
            {
                if (array[i].ToString().Length > 0)
                {
                    decimal d=0;
                    // The result is not checked: text that does not parse leaves d at 0, so typing
                    // "abc" stores "0.0000000", and "5%" stores "0.0500000".
                    CellToDecimal(ref d, array[i].ToString());
                    array[i] = d.ToString("F7");
                }
            }
            e.Row.ItemArray = array;
            modified = true;
            dt.RowChanged += m_row_changed_event_handler;
            m_in_change_event = false;
        }
    }

    /////////////////////////////////////////////////////////////////////////////
    // dt_RowDeleting
    /////////////////////////////////////////////////////////////////////////////
    public static void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
    {
        modified = true;
    }

    /////////////////////////////////////////////////////////////////////////////
    // UpdateDataSetThread
    /////////////////////////////////////////////////////////////////////////////
    private static void UpdateDataSetThread()
    {
        // Writes the grid in m_update_dataset_dt back into _ds and saves. Grid column j is matched
        // to the j-th series of this frequency in _ds.Series order, which is the order
        // PopulateTable used to create the columns, so the series order must not change between
        // the two calls.
        WPA30FormStatus.WPAStatusUtility.SetStatusTextTimer("Updating timeseries database..");

        string filter = m_update_dataset_flt.ToString("G");
        int j = 1;
        foreach (TSDocument.SeriesRow sr in _ds.Series.Rows)
        {
            if (sr.Frequency.Equals(filter))
            {
                // Only the first Observations row of a series is used, here and in PopulateTable.
                TSDocument.ObservationsRow[] srows = sr.GetObservationsRows();
                if (srows.Length > 0)
                {
                    TSDocument.ObservationRow[] obs = srows[0].GetObservationRows();
                    if (obs.Length > 0)
                    {
                        DateTime firstdate = ConvertToDateTime(obs[0].Time, m_update_dataset_flt);
                        DateTime lastdate = ConvertToDateTime(obs[obs.Length - 1].Time, m_update_dataset_flt);

                        // Existing observations are all removed; AcceptChanges drops the deleted
                        // rows, so the grid becomes the full new content of the series.
                        foreach (TSDocument.ObservationRow o in obs)
                        {
                            o.Delete();
                        }
                        _ds.Observation.AcceptChanges();
                    }
                }
                else
                {
                    // A series without an Observations row gets one, so srows[0] below always
                    // exists.
                    TSDocument.ObservationsRow or = _ds.Observations.NewObservationsRow();
                    or.SetParentRow(sr);
                    _ds.Observations.AddObservationsRow(or);
                    srows = sr.GetObservationsRows();
                }
                // Each grid row with a parseable cell in column j adds one observation keyed by
                // the row's Date text; empty or unparseable cells add nothing, so gaps in the grid
                // become missing periods in the file.
                for (int i = 0; i < m_update_dataset_dt.Rows.Count; i++)
                {
                    string s = m_update_dataset_dt.Rows[i][j].ToString();
                    if (s.Length > 0)
                    {
                        decimal v = new decimal(0, 0, 0, false, 1);
                        if (CellToDecimal(ref v, s))
                        {
                            TSDocument.ObservationRow obsr = _ds.Observation.NewObservationRow();
                            // The cast needs a string in column 0; PopulateTable creates that
                            // column with type string.
                            obsr.Time = (string)m_update_dataset_dt.Rows[i][0];
                            obsr.Value = (double)v;
                            obsr.ObservationsRow = srows[0];
                            _ds.Observation.AddObservationRow(obsr);
                        }
                    }
                }
                j++;
            }
        }

        modified = false;
        // Saving runs only after modified is cleared, so a save failure leaves the flag set to
        // true.
        SaveToFileThread();

        WPA30FormStatus.WPAStatusUtility.Close();

        // This is cleared before the save path runs. SaveToFileThread reports its own errors,
        // sets it again when saving fails, and does not throw.
    }

    /////////////////////////////////////////////////////////////////////////////
    // UpdateDataSet
    /////////////////////////////////////////////////////////////////////////////
    public static DialogResult UpdateDataSet(DataTable dt, FreqType flt)
    {
        // Returns No without asking when nothing is modified. Yes writes the grid back and saves
        // it synchronously on the calling thread; No only clears the dirty flag and leaves the
        // document unchanged.
        DialogResult ret = DialogResult.No;
        if (modified)
        {
            ret = MessageBox.Show("Do you want to save the changes?", "Question", MessageBoxButtons.YesNo);
            if (ret == DialogResult.Yes)
            {
                m_update_dataset_dt = dt;
                m_update_dataset_flt = flt;
                UpdateDataSetThread();
            }
            else if (ret == DialogResult.No)
            {
                SetModified(false);
            }
        }
        return ret;
    }

    /////////////////////////////////////////////////////////////////////////////
    // GetCols
    /////////////////////////////////////////////////////////////////////////////
    private static int GetCols(string Filter)
    {
        // Counts series whose Frequency text equals the filter; this is the number of value
        // columns PopulateTable creates.
        int count = 0;
        foreach (TSDocument.SeriesRow sr in _ds.Series.Rows)
        {
            if (sr.Frequency.Equals(Filter))
            {
                count++;
            }
        }
        return count;
    }

    /////////////////////////////////////////////////////////////////////////////
    // PopulateTable
    /////////////////////////////////////////////////////////////////////////////
    private static void PopulateTable(TSDocument ds, FreqType flt)
    {
        // Rebuilds the shared grid dt for one frequency. It finds the earliest and latest
        // observation over all matching series, sizes a row-by-series array with GetIndexFromDate,
        // fills it, then emits one row per period from the earliest date. Periods with no
        // observation still get a row.
        string Filter = flt.ToString("G");

        int cols = 0;
        cols = GetCols(Filter);

        dt = new DataTable("Filtered");
        // Column 0 is "Date"; SortByDate and the other grid methods rely on that name and
        // position.
        dt.Columns.Add("Date", typeof(string));

        foreach (TSDocument.SeriesRow sr in ds.Series.Rows)
        {
            if (sr.Frequency.Equals(Filter))
            {
                // Columns take the series names, so two matching series with the same name make
                // Columns.Add throw.
                DataColumn dc = dt.Columns.Add(sr.SeriesName, typeof(string));
                dc.DefaultValue = "";
            }
        }

        string[,] aux;
        try
        {
            // Handlers are detached while rows are loaded so that filling the grid does not
            // reformat cells or mark the data modified; the finally block attaches them once to
            // this new table.
            dt.BeginLoadData();
            dt.RowChanged -= m_row_changed_event_handler;
            dt.RowDeleting -= new DataRowChangeEventHandler(dt_RowDeleting);
            dt.Rows.Clear();

            DateTime mindate = DateTime.MaxValue;
            DateTime maxdate = DateTime.MinValue;
            foreach (TSDocument.SeriesRow sr in ds.Series.Rows)
            {
                if (sr.Frequency.Equals(Filter))
                {
                    TSDocument.ObservationsRow[] srows = sr.GetObservationsRows();
                    if (srows.Length > 0)
                    {
                        foreach (TSDocument.ObservationRow or in srows[0].GetObservationRows())
                        {
                            DateTime d = ConvertToDateTime(or[0].ToString(), flt);
                            if (d < mindate)
                            {
                                mindate = d;
                            }
                            if (d > maxdate)
                            {
                                maxdate = d;
                            }
                        }
                    }
                }
            }

            // No observations for this frequency: the table keeps its columns and has no rows, and
            // the finally block still attaches the handlers and clears modified.
            if (mindate == DateTime.MaxValue)
            {
                return;
            }

            int c;
            switch (flt)
            {
                case FreqType.Daily:
                    // A start on a weekend is moved to the following Monday, and maxdate moves by
                    // the same number of days so the span keeps its length.
                    while (mindate.DayOfWeek == DayOfWeek.Saturday || mindate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        mindate = mindate.AddDays(1);
                        maxdate = maxdate.AddDays(1);
                    }
                    // The end is then moved forward off a weekend so that the final business day
                    // is included in the row count.
                    while (maxdate.DayOfWeek == DayOfWeek.Saturday || maxdate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        maxdate = maxdate.AddDays(1);
                    }

                    // Row count is the business-day index of maxdate plus one. For example, a
                    // Monday start and an end on the Wednesday of the next week give index 7 and
                    // therefore 8 rows.
                    c = GetIndexFromDate(mindate, maxdate, flt) + 1;
                    aux = new string[c, cols];

                    {
                        int j = 0;
                        foreach (TSDocument.SeriesRow sr in ds.Series.Rows)
                        {
                            if (sr.Frequency.Equals(Filter))
                            {
                                TSDocument.ObservationsRow[] srows = sr.GetObservationsRows();
                                if (srows.Length > 0)
                                {
                                    TSDocument.ObservationRow[] obs = srows[0].GetObservationRows();
                                    for (int i = 0; i < obs.Length; i++)
                                    {
                                        DateTime d = ConvertToDateTime(obs[i][0].ToString(), flt);
                                        decimal v = 0;
                                        CellToDecimal(ref v, obs[i][1].ToString());
                                        // Each value is placed at its business-day offset from
                                        // mindate and stored as a seven-decimal string; a value
                                        // that does not parse is stored as zero.
                                        aux[GetIndexFromDate(mindate, d, flt), j] = v.ToString("F7");
                                    }
                                }
                                j++;
                            }
                        }
                    }

                    {
                        // Rows are emitted in step with the array index: newdate advances one
                        // business day per row, which is the same count GetIndexFromDate uses.
                        DateTime newdate = mindate;
                        for (int i = 0; i < c; i++)
                        {
                            DataRow newRow = dt.NewRow();
                            newRow[0] = ConvertToString(newdate, flt);
                            for (int j = 0; j < cols; j++)
                            {
                                newRow[j + 1] = aux[i, j];
                            }
                            dt.Rows.Add(newRow);

                            while (true)
                            {
                                newdate = newdate.AddDays(1);
                                if (newdate.DayOfWeek != DayOfWeek.Saturday && newdate.DayOfWeek != DayOfWeek.Sunday) break;
                            };
                        }
                    }
                    break;
                case FreqType.Monthly:
                    // A start in November of year Y and an end in February of Y+1 give index 12 +
                    // (2 - 11) = 3, so 4 rows.
                    c = GetIndexFromDate(mindate, maxdate, flt) + 1;

                    aux = new string[c, cols];

                    {
                        int j = 0;
                        foreach (TSDocument.SeriesRow sr in ds.Series.Rows)
                        {
                            if (sr.Frequency.Equals(Filter))
                            {
                                TSDocument.ObservationsRow[] srows = sr.GetObservationsRows();
                                if (srows.Length > 0)
                                {
                                    TSDocument.ObservationRow[] obs = srows[0].GetObservationRows();
                                    for (int i = 0; i < obs.Length; i++)
                                    {
                                        DateTime d = ConvertToDateTime(obs[i][0].ToString(), flt);
                                        decimal v = 0;
                                        CellToDecimal(ref v, obs[i][1].ToString());
                                        aux[GetIndexFromDate(mindate, d, flt), j] = v.ToString("F7");
                                    }
                                }
                                ++j;
                            }
                        }
                    }

                    {
                        DateTime newdate = mindate;
                        for (int i = 0; i < c; i++)
                        {
                            DataRow newRow = dt.NewRow();
                            newRow[0] = ConvertToString(newdate, flt);
                            for (int j = 0; j < cols; j++)
                            {
                                newRow[j + 1] = aux[i, j];
                            }
                            dt.Rows.Add(newRow);
                            newdate = newdate.AddMonths(1);
                        }
                    }
                    break;
                case FreqType.Quarterly:
                    // A start in Q4 of year Y and an end in Q2 of Y+1 give index 4 + (1 - 3) = 2,
                    // so 3 rows.
                    c = GetIndexFromDate(mindate, maxdate, flt) + 1;
                    aux = new string[c, cols];
                    {
                        int j = 0;
                        foreach (TSDocument.SeriesRow sr in ds.Series.Rows)
                        {
                            if (sr.Frequency.Equals(Filter))
                            {
                                TSDocument.ObservationsRow[] srows = sr.GetObservationsRows();
                                if (srows.Length > 0)
                                {
                                    TSDocument.ObservationRow[] obs = srows[0].GetObservationRows();
                                    for (int i = 0; i < obs.Length; i++)
                                    {
                                        DateTime d = ConvertToDateTime(obs[i][0].ToString(), flt);
                                        decimal v = 0;
                                        CellToDecimal(ref v, obs[i][1].ToString());
                                        aux[GetIndexFromDate(mindate, d, flt), j] = v.ToString("F7");
                                    }
                                }
                                j++;
                            }
                        }
                    }
                    {
                        DateTime newdate = mindate;
                        for (int i = 0; i < c; i++)
                        {
                            DataRow newRow = dt.NewRow();
                            newRow[0] = ConvertToString(newdate, flt);
                            for (int j = 0; j < cols; j++)
                            {
                                newRow[j + 1] = aux[i, j];
                            }
                            dt.Rows.Add(newRow);
                            newdate = newdate.AddMonths(3);
                        }
                    }
                    break;
            }
        }
        finally
        {
            dt.RowChanged += m_row_changed_event_handler;
            dt.RowDeleting += new DataRowChangeEventHandler(dt_RowDeleting);

            // A freshly built grid matches the document, so the dirty flag is cleared whether the
            // build finished or returned early.
            modified = false;

            dt.EndLoadData();
        }
    }

    /////////////////////////////////////////////////////////////////////////////
    // GetIndexFromDate
    /////////////////////////////////////////////////////////////////////////////
    public static int GetIndexFromDate(DateTime min, DateTime datetime, FreqType flt)
    {
        // Gives the zero-based row offset of datetime from min for the frequency, which is how
        // grid rows are addressed; Unknown gives 0.
        int ret = 0;
        switch (flt)
        {
            case FreqType.Daily:
                // Whole calendar days; any time of day below a full day is dropped.
                int days = datetime.Subtract(min).Days;
                if (days != 0)
                {
                    // Each full week adds five business days. The remaining days are walked back
                    // from datetime, and one is counted for each weekday passed. For a Monday min
                    // and the Wednesday of the next week: 9 days, 5 for the full week, then the
                    // two remaining steps land on Wednesday and Tuesday, giving 7.
                    ret = (5 * (days / 7));
                    // For a datetime before min the remainder is negative and the loop does not
                    // run, so only whole weeks count; 3 days earlier gives 0.
                    int lastweekenddays = days % 7;
                    for (int i = 0; i < lastweekenddays; i++)
                    {
                        if (datetime.DayOfWeek != DayOfWeek.Saturday && datetime.DayOfWeek != DayOfWeek.Sunday)
                        {
                            ret += 1;
                        }
                        datetime = datetime.AddDays(-1);
                    }
                }
                else
                    ret = 0;

                break;
            case FreqType.Monthly:
                // Counts months between the two dates and ignores the day: a later year adds 12
                // for each year and the month difference can be negative, e.g. November to
                // February of the next year gives 12 - 9 = 3.
                ret = ((datetime.Year - min.Year) * 12 + (datetime.Month - min.Month));
                break;
            case FreqType.Quarterly:
                // The quarter of each month is 0..3, so a later year adds 4 for each year and the
                // quarter difference adjusts the total.
                int dateq = (datetime.Month - 1) / 3;
                int minq = (min.Month - 1) / 3;
                ret = ((datetime.Year - min.Year) * 4 + (dateq - minq));
                break;
        }
        return ret;
    }

    /////////////////////////////////////////////////////////////////////////////
    // GetData
    /////////////////////////////////////////////////////////////////////////////
    public static DataTable GetData(FreqType freq)
    {
        // Rebuilds dt on every call and returns the shared table, so a table returned earlier is
        // no longer the one the handlers and UpdateDataSet use.
        TSDocument doc = GetData();
        if (doc == null || doc.Tables.Count == 0)
        {
            return null;
        }

        PopulateTable(doc, freq);
        return dt;
    }


    static DataAccess()
    {
        // Startup path is used to find the XSD under DataFiles; the executable directory is the
        // starting folder until a file is chosen in the dialog.
        m_base_dir = Application.StartupPath;
        _CurrentDirectory = Path.GetDirectoryName(Application.ExecutablePath);

        _Filename = RegistryHelper.GetValueAsString("TimeSeriesUtilityFilePath", null);

        _SchemaFile = string.Format("{0}\\DataFiles\\{1}", m_base_dir, "tsdocument.xsd");
        _ds = null;
        m_base_dir = Application.StartupPath;

        // From this point an unhandled UI-thread exception shows its message and ends the
        // application.
        Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
        // File.Exists is false for a null path, so a missing registry value skips the automatic
        // load.
        if (File.Exists(_Filename))
        {
            // Loads the last used .xml file
            m_fileToLoad = _Filename;
            m_xsdToLoad = _SchemaFile;
            try
            {
                // Any failure while loading the last file leaves no document rather than stopping
                // the type from initialising.
                LoadFromCommandFileThread();
            }
            catch (Exception)
            {
                _ds = null;
            }
        }
    }

    /////////////////////////////////////////////////////////////////////////////
    // Application_ThreadException
    /////////////////////////////////////////////////////////////////////////////
    public static void Application_ThreadException(System.Object sender, System.Threading.ThreadExceptionEventArgs t)
    {
        // Shows the exception message and then ends the message loops; nothing unsaved is written.
        MessageBox.Show(t.Exception.Message, "The following error has occured (the application will shut down)");
        Application.Exit();
    }
    /////////////////////////////////////////////////////////////////////////////
    // LoadFromCommandFile
    /////////////////////////////////////////////////////////////////////////////
    public static bool LoadFromCommandFile(
        string filename    //  Full path of XML data file to load.
        , string xsdpath    //  Path of the XSD schema file.
        )
    {
        // Resolves which file to load and then loads it. In Normal and GUIRequestOpenXml, an
        // existing path loads directly and a missing one opens a file dialog. Cancelling the
        // dialog returns false and sets LoadXMLCancelled; the next call in that state also returns
        // false without a dialog and resets to Normal. The return value is the load result.
        bool retFromCommand = true;

        switch (m_LoadHistoryAttempt)
        {
            case TLoadHistoryAttempt.Normal:
                if (!File.Exists(filename))
                {
                    OpenFileDialog myXMLFileDialog = new OpenFileDialog();
                    myXMLFileDialog.Title = "Select XML time series file";
                    myXMLFileDialog.Filter = "XML Files (*.xml)|*.xml";
                    myXMLFileDialog.FilterIndex = 0;
                    myXMLFileDialog.ValidateNames = true;
                    myXMLFileDialog.CheckFileExists = true;
                    myXMLFileDialog.CheckPathExists = true;
                    if (myXMLFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        _CurrentDirectory = Path.GetDirectoryName(myXMLFileDialog.FileName);

                        filename = myXMLFileDialog.FileName;
                        // If we are opening the cached file, open the NON CACHE file instead:
                        int cacheSuffixIndex = filename.ToLower().IndexOf("-cache.xml");
                        // Choosing a file puts the flow back in Normal, so a later call with a
                        // missing path opens the dialog again.
                        m_LoadHistoryAttempt = TLoadHistoryAttempt.Normal;
                        // Removing six characters at the suffix index drops "-cache", so
                        // "name-cache.xml" loads "name.xml"; if that file is missing the call
                        // returns false.
                        if (cacheSuffixIndex >= 0)
                            filename = filename.Remove(cacheSuffixIndex,6);
                        if (!File.Exists(filename))
                        {
                            retFromCommand = false;
                        }
                    }
                    else
                    {
                        retFromCommand = false;
                        m_LoadHistoryAttempt = TLoadHistoryAttempt.LoadXMLCancelled;
                    }
                }
                break;
            case TLoadHistoryAttempt.LoadXMLCancelled:
                // A call made right after a cancelled dialog is refused once, then the state is
                // reset so the following call behaves normally.
                m_LoadHistoryAttempt = TLoadHistoryAttempt.Normal;
                retFromCommand = false;

                break;
            case TLoadHistoryAttempt.GUIRequestOpenXml:
                // Same dialog handling as the Normal case; after a chosen file or a cancel it
                // moves the flow to Normal or LoadXMLCancelled in the same way.
                if (!File.Exists(filename))
                {
                    OpenFileDialog myXMLFileDialog = new OpenFileDialog();
                    myXMLFileDialog.Title = "Select XML time series file";
                    myXMLFileDialog.Filter = "XML Files (*.xml)|*.xml";
                    myXMLFileDialog.FilterIndex = 0;
                    myXMLFileDialog.ValidateNames = true;
                    myXMLFileDialog.CheckFileExists = true;
                    myXMLFileDialog.CheckPathExists = true;
                    if (myXMLFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        _CurrentDirectory = Path.GetDirectoryName(myXMLFileDialog.FileName);

                        filename = myXMLFileDialog.FileName;
                        // If we are opening the cached file, open the NON CACHE file instead:
                        int cacheSuffixIndex = filename.ToLower().IndexOf("-cache.xml");
                        m_LoadHistoryAttempt = TLoadHistoryAttempt.Normal;
                        if (cacheSuffixIndex >= 0)
                            filename = filename.Remove(cacheSuffixIndex, 6);
                        if (!File.Exists(filename))
                        {
                            retFromCommand = false;
                        }
                    }
                    else
                    {
                        retFromCommand = false;
                        m_LoadHistoryAttempt = TLoadHistoryAttempt.LoadXMLCancelled;
                    }

                }
                break;
        }

        m_fileToLoad = filename;
        m_xsdToLoad = xsdpath;
        m_retFromCommand = retFromCommand;

        // m_retFromCommand is overwritten by the load, so the return value says whether the
        // document loaded, not only whether a file was chosen.
        if (retFromCommand)
        {
            LoadFromCommandFileThread();
        }
        return m_retFromCommand;
    }

    /////////////////////////////////////////////////////////////////////
    // LoadXMLHistoryChange
    /////////////////////////////////////////////////////////////////////
    public static void LoadXMLHistoryChange( TLoadHistoryAttempt attemptStatus )
    {
        // Sets the dialog state read by the next LoadFromCommandFile call; GUIRequestOpenXml
        // currently behaves like Normal there.
        m_LoadHistoryAttempt = attemptStatus;
    }

    /////////////////////////////////////////////////////////////////////////////
    // LoadFromCommandFileThread
    /////////////////////////////////////////////////////////////////////////////
    public static void LoadFromCommandFileThread()
    {
        // Loads m_fileToLoad against m_xsdToLoad into a new TSDocument. Only full success replaces
        // _ds, _Filename and the stored path; a missing XSD or a rejected version leaves the
        // earlier document in place with the result false.
        string filename = m_fileToLoad;
        string xsdPath = m_xsdToLoad;
        bool result = false;
        bool proceed = true;

        // A missing XSD at the given path falls back to the installed schema file; if that is
        // missing too, nothing is loaded.
        if( proceed && !File.Exists(xsdPath) )
        {
            // Let's see if the XSD is in the normal location:
            xsdPath = _SchemaFile;
            if (!File.Exists(xsdPath))
            {
                result = false;
                proceed = false;
            }
        }

        if (proceed)
        {
            try
            {
                // A version rejected by the check stops the load; an exception from the check is
                // shown but loading still goes ahead.
                if( !XMLFileVersionOK(filename) )
                {
                    proceed = false;
                    result = false;
                }
            }
            catch (Exception ebad)
            {
                DataAccess.ShowDialog(String.Format("{0} \n {1}", ebad.Message, ebad.StackTrace));
            }
        }


        if (proceed)
        {
            TSDocument ds = new TSDocument();
            XmlTextReader tr = new XmlTextReader(filename);
            // No external resolver is used while reading the data file, and whitespace-only nodes
            // are dropped.
            tr.XmlResolver = null;
            tr.WhitespaceHandling = WhitespaceHandling.None;

            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.Load(tr);
            tr.Close();

            // Convert the name space to what the tsdocument schema is looking for:
            XmlAttribute xmlns = myXmlDocument.DocumentElement.GetAttributeNode("xmlns");
            // ReadXml only maps elements whose namespace matches the schema, so the root namespace
            // is set to the schema's namespace whether or not the file declared one.
            if (xmlns != null)
            {
                // Update any name space settings to be what ReadXmlSchema is expecting:
                xmlns.Value = "http://tempuri.org/TSDocument.xsd";
            }
            else
            {
                // Or add a name space setting if it is missing:
                myXmlDocument.DocumentElement.SetAttribute("xmlns", "http://tempuri.org/TSDocument.xsd");
            }

            // Setting xmlns in the DOM affects only the serialised text, so the document is
            // written to a string and read again to get the new namespace into the element names
            // that ReadXml sees.
            StringWriter xmlWriter = new StringWriter();
            XmlTextWriter xmlTW = new XmlTextWriter(xmlWriter);
            myXmlDocument.WriteTo(xmlTW);


            StringReader xmlReader = new StringReader(xmlWriter.ToString());
            XmlTextReader newtr = new XmlTextReader(xmlReader);
            newtr.XmlResolver = null;

            ds.ReadXmlSchema(xsdPath);
            // IgnoreSchema keeps the structure from the XSD read just above; elements the schema
            // does not describe are skipped.
            ds.ReadXml(newtr, XmlReadMode.IgnoreSchema);

            result = true;
            _Filename = filename;
            RegistryHelper.SetValueAsString("TimeSeriesUtilityFilePath", _Filename, null, true);
            _ds = ds;

            newtr.Close();

        }
        m_retFromCommand = result;
    }

    ////////////////////////////////////////////////////////////////////
    // IsSeries
    ////////////////////////////////////////////////////////////////////
    public static bool IsSeries(FreqType flt)
    {
        // Tells whether any series has this frequency; needs a loaded document because _ds is read
        // without a null check.
        string Filter = flt.ToString("G");
        int count = 0;
        foreach (TSDocument.SeriesRow sr in _ds.Series)
        {
            if (sr.Frequency.Equals(Filter))
            {
                count++;
            }
        }
        return count != 0;
    }

    /////////////////////////////////////////////////////////////////////
    // SaveToFile
    /////////////////////////////////////////////////////////////////////
    public static void SaveToFile()
    {
        // Public entry point for saving; errors are shown by SaveToFileThread and are not thrown
        // to the caller.
        SaveToFileThread();
    }

    /////////////////////////////////////////////////////////////////////
    // SaveToFileThread
    /////////////////////////////////////////////////////////////////////
    private static void SaveToFileThread()
    {
        try
        {
            // Does nothing when no document or no file path is set. Otherwise it writes the data
            // without the schema, reloads the file as a DOM, adds the root attributes and the
            // per-series defaults, and saves over the same path.
            if (_ds != null && _Filename != null && _Filename.Length > 0)
            {
                _ds.WriteXml(_Filename, XmlWriteMode.IgnoreSchema);

                // Find any missing attributes (due to schema updates) and add them here with their default values:
                XmlTextReader tr = new XmlTextReader(_Filename);
                tr.XmlResolver = null;
                tr.WhitespaceHandling = WhitespaceHandling.None;

                XmlDocument myXmlDocument = new XmlDocument();
                myXmlDocument.Load(tr);
                tr.Close();


                // Add any new attributes to all elements these would be required:
                myXmlDocument.DocumentElement.SetAttribute("m_transformation_id", "0");
                // The saved file is always stamped "3.00", which XMLFileVersionOK accepts when the
                // file is loaded again.
                myXmlDocument.DocumentElement.SetAttribute("m_schema_version_number", "3.00");
                myXmlDocument.DocumentElement.SetAttribute("xmlns", "http://tempuri.org/TSDocument.xsd");

                // Defaults for attributes newer schemas expect; an attribute that is missing or
                // empty on a child element gets these values.
                Dictionary<string, string> newAttributes = new Dictionary<string, string>()
                {
                    { "AssetClass", "Other" }
                    ,{ "DataProvider", "Manual" }
                    };

                // Iterate all the XML Elements:
                foreach (XmlElement element in myXmlDocument.DocumentElement)
                {
                    foreach (KeyValuePair<string, string> attribute in newAttributes)
                    {
                        if (!element.HasAttribute(attribute.Key))
                        {
                            element.SetAttribute(attribute.Key, attribute.Value);
                        }
                        else if (element.Attributes[attribute.Key].Value == String.Empty)
                        {
                            element.Attributes[attribute.Key].Value = attribute.Value;
                        }
                    }

                    const string new_elem = "SeriesShortName";
                    const string update_elem = "SeriesName";
                    // SeriesShortName is copied from SeriesName when it is missing or empty;
                    // GetAttribute returns an empty string when SeriesName is absent too.
                    if (!element.HasAttribute(new_elem))
                    {
                        // Add new element entry:
                        element.SetAttribute(new_elem, element.GetAttribute(update_elem));
                    }
                    else if (element.Attributes[new_elem].Value == String.Empty)
                    {
                        // Set new element with old values:
                        element.Attributes[new_elem].Value = element.Attributes[update_elem].Value;
                    }
                }


                // Save our XML file back to it's original file path:
                myXmlDocument.Save(_Filename);
                RegistryHelper.SetValueAsString("TimeSeriesUtilityFilePath", _Filename, null, true);
            }
        }
        catch (System.Exception e)
        {
            // A failed save keeps the data marked modified, so a later save prompt still appears.
            modified = true;
            MessageBox.Show(String.Format("Could not save database to {0}\n{1}"
                , Filename, e.Message));
        }
    }

    /////////////////////////////////////////////////////////////////////
    // IsModified
    /////////////////////////////////////////////////////////////////////
    public static bool IsModified()
    {
        return modified;
    }

    /////////////////////////////////////////////////////////////////////
    // SetModified
    /////////////////////////////////////////////////////////////////////
    public static void SetModified(bool v = true)
    {
        // Defaults to true, which is how Paste marks the grid dirty.
        modified = v;
    }

    /////////////////////////////////////////////////////////////////////////////
    // RegulateDate
    /////////////////////////////////////////////////////////////////////////////
    private static DateTime RegulateDate(DateTime date, DataAccess.FreqType flt)
    {
        // Snaps a date to the key its period uses: Saturday goes back to Friday and Sunday forward
        // to Monday; monthly becomes the first of the month; quarterly becomes the first of the
        // quarter's first month, so August becomes July 1 as ((8 - 1) / 3) * 3 + 1 = 7.
        switch (flt)
        {
            case FreqType.Daily:
                if (date.DayOfWeek == DayOfWeek.Saturday)
                {
                    date = date.AddDays(-1);
                }
                else if (date.DayOfWeek == DayOfWeek.Sunday)
                {
                    date = date.AddDays(1);
                }
                break;
            case FreqType.Monthly:
                date = new DateTime(date.Year, date.Month, 1);
                break;
            case FreqType.Quarterly:
                date = new DateTime(date.Year, ((date.Month - 1) / 3) * 3 + 1, 1);
                break;
        }
        return date;
    }

    /////////////////////////////////////////////////////////////////////////////
    // UpdateDataTable
    /////////////////////////////////////////////////////////////////////////////
    public static DataTable UpdateDataTable(DataTable dt, DataAccess.FreqType flt, DateTime date, out int index)
    {
        // Makes sure the grid has a row for date and returns that row's index. Rows are taken to
        // be in date order with no gaps, so the first and last keys are the range. A date inside
        // the range returns GetIndexFromDate directly; a date outside it gets empty rows added
        // before or after until it is covered.
        if (dt != null)
        {
            dt.BeginLoadData();
            date = RegulateDate(date, flt);

            // Clone copies only the columns; rows going before the current first row are built
            // here and then placed ahead of the existing rows.
            DataTable newtable = dt.Clone();
            string Filter = flt.ToString("G");

            DateTime mindate;
            DateTime maxdate;
            if (dt.Rows.Count > 0)
            {
                mindate = ConvertToDateTime(dt.Rows[0][0].ToString(), flt);
                maxdate = ConvertToDateTime(dt.Rows[dt.Rows.Count - 1][0].ToString(), flt);
            }
            else
            {
                // An empty table gets a range ending the day before date, so date falls after it
                // and the append path builds its row.
                mindate = maxdate = date.AddDays(-1);
            }

            DateTime runningdate;
            bool isbefore;

            int cols = dt.Columns.Count - 1;
            if (date < mindate)
                isbefore = true;
            else if (date > maxdate)
                isbefore = false;
            else
            {
                index = GetIndexFromDate(mindate, date, flt);
                return dt;
            }

            switch (flt)
            {
                case FreqType.Daily:
                    if (isbefore)
                    {
                        // Prepending runs from date up to, but not including, the current first
                        // row.
                        runningdate = date;
                    }
                    else
                    {
                        // Appending starts at the first business day after the last row. mindate
                        // is reused as the end bound, the first business day after date, so the
                        // row for date itself is included.
                        runningdate = maxdate;
                        while (true)
                        {
                            runningdate = runningdate.AddDays(1);
                            if (runningdate.DayOfWeek != DayOfWeek.Saturday && runningdate.DayOfWeek != DayOfWeek.Sunday) break;
                        };
                        mindate = date;
                        while (true)
                        {
                            mindate = mindate.AddDays(1);
                            if (mindate.DayOfWeek != DayOfWeek.Saturday && mindate.DayOfWeek != DayOfWeek.Sunday) break;
                        };
                    }
                    for (; runningdate.Date < mindate.Date; )
                    {
                        DataRow row;
                        if (isbefore)
                        {
                            row = newtable.NewRow();
                            newtable.Rows.Add(row);
                        }
                        else
                        {
                            row = dt.NewRow();
                            dt.Rows.Add(row);
                        }
                        row[0] = ConvertToString(runningdate, flt);
                        for (int i = 0; i < cols; i++)
                        {
                            // New rows carry an empty string in every value column, which
                            // dt_RowChanged leaves unchanged.
                            row[i + 1] = "";
                        }
                        while (true)
                        {
                            runningdate = runningdate.AddDays(1);
                            if (runningdate.DayOfWeek != DayOfWeek.Saturday && runningdate.DayOfWeek != DayOfWeek.Sunday) break;
                        };
                    }
                    break;
                case FreqType.Monthly:
                    if (isbefore)
                    {
                        runningdate = date;
                    }
                    else
                    {
                        // Appending runs from the month after the last row up to the month after
                        // date. An empty table shows why: date is the first of a month M, maxdate
                        // is the last day of M-1, and one month later is still in M, so exactly
                        // one row for M is added.
                        runningdate = maxdate.AddMonths(1);
                        mindate = date.AddMonths(1);
                    }

                    for (; runningdate.Date < mindate.Date; runningdate = runningdate.AddMonths(1))
                    {
                        DataRow row;
                        if (isbefore)
                        {
                            row = newtable.NewRow();
                            newtable.Rows.Add(row);
                        }
                        else
                        {
                            row = dt.NewRow();
                            dt.Rows.Add(row);
                        }
                        row[0] = ConvertToString(runningdate, flt);
                        for (int i = 0; i < cols; i++)
                        {
                            row[i + 1] = "";
                        }
                    }
                    break;
                case FreqType.Quarterly:
                    if (isbefore)
                    {
                        runningdate = date;
                    }
                    else
                    {
                        // Same scheme one quarter at a time: from the quarter after the last row
                        // through the quarter holding date.
                        runningdate = maxdate.AddMonths(3);
                        mindate = date.AddMonths(3);
                    }

                    for (; runningdate.Date < mindate.Date; runningdate = runningdate.AddMonths(3))
                    {
                        DataRow row;
                        if (isbefore)
                        {
                            row = newtable.NewRow();
                            newtable.Rows.Add(row);
                        }
                        else
                        {
                            row = dt.NewRow();
                            dt.Rows.Add(row);
                        }
                        row[0] = ConvertToString(runningdate, flt);
                        for (int i = 0; i < cols; i++)
                        {
                            row[i + 1] = "";
                        }
                    }
                    break;
            }

            if (isbefore)
            {
                // Prepended rows end up first, so date is row 0. All rows are copied into newtable
                // after them and then back into dt, so the caller keeps the same table object with
                // its handlers.
                index = 0;
                foreach (DataRow row in dt.Rows)
                {
                    DataRow newRow = newtable.NewRow();
                    newRow.ItemArray = row.ItemArray;
                    newtable.Rows.Add(newRow);
                }

                dt.Rows.Clear();

                foreach (DataRow row in newtable.Rows)
                {
                    DataRow newRow = dt.NewRow();
                    newRow.ItemArray = row.ItemArray;
                    dt.Rows.Add(newRow);
                }
            }
            else
            {
                newtable = dt;
                // Appended rows end with date, so it is the last row.
                index = dt.Rows.Count - 1;
            }

            dt.EndLoadData();

            return dt;
        }
        else
        {
            index = dt.Rows.Count - 1;
            return dt;
        }
    }

    /////////////////////////////////////////////////////////////////////////////
    // GetSeries
    /////////////////////////////////////////////////////////////////////////////
    public static TSDocument.SeriesDataTable GetSeries()
    {
        // Returns the series table of the loaded document, or null when no document is loaded.
        TSDocument doc = GetData();
        if (doc == null || doc.Tables.Count == 0)
        {
            return null;
        }

        return _ds.Series;
    }

    /////////////////////////////////////////////////////////////////////////////
    // ShowDialog
    /////////////////////////////////////////////////////////////////////////////
    public static DialogResult ShowDialog(string s, MessageBoxButtons buts)
    {
        // Every message box shown through the one- and two-argument overloads carries the caption
        // "TimeSeriesUT".
        return MessageBox.Show(s, "TimeSeriesUT", buts);
    }

    /////////////////////////////////////////////////////////////////////////////
    // ShowDialog
    /////////////////////////////////////////////////////////////////////////////
    public static DialogResult ShowDialog(string s)
    {
        return MessageBox.Show(s, "TimeSeriesUT");
    }

    /////////////////////////////////////////////////////////////////////////////
    // ShowDialog
    /////////////////////////////////////////////////////////////////////////////
    public static DialogResult ShowDialog(string message, string title)
    {
        return MessageBox.Show(message, title);
    }

    /////////////////////////////////////////////////////////////////////////////
    // Log
    /////////////////////////////////////////////////////////////////////////////
    public static void Log(string s, object[] ar)
    {
        // Appends the message and then one line per item to a fixed file on the C: drive, opening
        // and closing the file on each call.
        StreamWriter sw = File.AppendText("c:\\log.txt");
        sw.WriteLine(s);
        foreach (object o in ar)
        {
            sw.WriteLine(o.ToString());
        }
        sw.Flush();
        sw.Close();
    }

    /////////////////////////////////////////////////////////////////////////////
    // Log
    /////////////////////////////////////////////////////////////////////////////
    public static void Log(DataRow row)
    {
        // Writes the row's values on one line, separated by tabs.
        StreamWriter sw = File.AppendText("c:\\log.txt");
        foreach (object o in row.ItemArray)
        {
            sw.Write(o.ToString() + "\t");
        }
        sw.WriteLine();
        sw.Flush();
        sw.Close();
    }

    /////////////////////////////////////////////////////////////////////////////
    // MoveUp
    /////////////////////////////////////////////////////////////////////////////
    public static void MoveUp(TSDocument.SeriesDataTable dt, int idx)
    {
        // Swaps the series at idx with the one above it by copying all rows into a clone and
        // importing them back in the new order; idx must be at least 1 and below the row count.
        // With idx 2: row 0, then 2, then 1, then the rest.
        TSDocument.SeriesDataTable olddt = (TSDocument.SeriesDataTable)dt.Clone();
        int i = 0;
        foreach (DataRow dr in dt.Rows)
        {
            olddt.ImportRow(dr);
        }
        dt.BeginLoadData();
        dt.Rows.Clear();
        for (i = 0; i < idx - 1; i++)
        {
            dt.ImportRow(olddt[i]);
        }
        dt.ImportRow(olddt[idx]);
        dt.ImportRow(olddt[idx - 1]);
        for (i = idx + 1; i < olddt.Rows.Count; i++)
        {
            dt.ImportRow(olddt[i]);
        }
        dt.EndLoadData();
    }

    /////////////////////////////////////////////////////////////////////////////
    // MoveDown
    /////////////////////////////////////////////////////////////////////////////
    public static void MoveDown(TSDocument.SeriesDataTable dt, int idx)
    {
        // Swaps the series at idx with the one below it in the same way; idx must be below the row
        // count minus one. With idx 1: row 0, then 2, then 1, then the rest.
        TSDocument.SeriesDataTable olddt = (TSDocument.SeriesDataTable)dt.Clone();
        int i = 0;
        foreach (DataRow dr in dt.Rows)
        {
            olddt.ImportRow(dr);
        }
        dt.BeginLoadData();
        dt.Rows.Clear();
        for (i = 0; i < idx; i++)
        {
            dt.ImportRow(olddt[i]);
        }
        dt.ImportRow(olddt[idx + 1]);
        dt.ImportRow(olddt[idx]);
        for (i = idx + 2; i < olddt.Rows.Count; i++)
        {
            dt.ImportRow(olddt[i]);
        }
        dt.EndLoadData();
    }

    /////////////////////////////////////////////////////////////////////////////
    // GetNextDate
    /////////////////////////////////////////////////////////////////////////////
    public static string GetNextDate(string s, DataAccess.FreqType flt)
    {
        // An empty key starts from today's period. The key is parsed, moved one period on and
        // formatted again: a daily Friday becomes Monday, and "Q4/Y" becomes "Q1/Y+1" because
        // October 1 plus three months is January 1 of the next year.
        if (s == null || s.Length == 0)
            s = ConvertToString(DateTime.Now, flt);
        DateTime d = ConvertToDateTime(s, flt);
        switch (flt)
        {
            case FreqType.Daily:
                d = d.AddDays(1);
                while (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday)
                {
                    d = d.AddDays(1);
                }
                ;
                break;
            case FreqType.Monthly:
                d = d.AddMonths(1);
                break;
            case FreqType.Quarterly:
                d = d.AddMonths(3);
                break;
        }
        return ConvertToString(d, flt);
    }

    /////////////////////////////////////////////////////////////////////////////
    // GetNextDate
    /////////////////////////////////////////////////////////////////////////////
    public static DateTime GetNextDate(DateTime d, DataAccess.FreqType flt)
    {
        // Same step as the string overload, applied directly to a date: the next business day, the
        // next month or the next quarter; Unknown returns d unchanged.
        switch (flt)
        {
            case FreqType.Daily:
                d = d.AddDays(1);
                while (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday)
                {
                    d = d.AddDays(1);
                }
                ;
                break;
            case FreqType.Monthly:
                d = d.AddMonths(1);
                break;
            case FreqType.Quarterly:
                d = d.AddMonths(3);
                break;
        }
        return d;
    }

    /////////////////////////////////////////////////////////////////////////////
    // IsTableOK
    /////////////////////////////////////////////////////////////////////////////
    public static bool IsTableOK()
    {
        // Tells whether the document's first table has rows; needs a loaded document.
        if (_ds.Tables[0].Rows.Count > 0)
        {
            return true;
        }
        return false;
    }

    /////////////////////////////////////////////////////////////////////////////
    // CellToDecimal
    /////////////////////////////////////////////////////////////////////////////
    private static bool CellToDecimal(ref decimal out_value, string s)
    {
        // Parses a cell in the current culture with every number style allowed, so currency
        // symbols, group separators, signs, exponents and parentheses are accepted. A trailing "%"
        // is dropped and the result divided by 100, so "12.5%" gives 0.125. On failure the method
        // returns false and out_value keeps the caller's value.
        bool OK = false;

        // Empty text returns false without parsing; null text throws at the Length check.
        if (s.Length > 0)
        {
            string ss = s;

            bool ispercent = false;

            if (s.Substring(s.Length - 1, 1).CompareTo("%") == 0)
            {
                ss = s.Substring(0, s.Length - 1);
                ispercent = true;
            }

            try
            {
                out_value = Decimal.Parse(ss, NumberStyles.Any, System.Globalization.NumberFormatInfo.CurrentInfo);
                if (ispercent)
                {
                    out_value = out_value / 100;
                }
                OK = true;
            }
            catch
            {
            }
        }
        return OK;
    }

    /////////////////////////////////////////////////////////////////////////////
    // isDecimal
    /////////////////////////////////////////////////////////////////////////////
    private static bool isDecimal(string s)
    {
        // True when CellToDecimal can parse the text, including percentages.
        decimal gr = new decimal(0);
        return CellToDecimal(ref gr, s);
    }

    /////////////////////////////////////////////////////////////////////////////
    // isNumber
    /////////////////////////////////////////////////////////////////////////////
    private static bool isNumber(string s)
    {
        // Only FormatException maps to false; a value outside the int range throws
        // OverflowException to the caller.
        try
        {
            int d = Int32.Parse(s);
            return true;
        }
        catch (FormatException)
        {
            return false;
        }
    }

    /////////////////////////////////////////////////////////////////////////////
    // IsDate
    /////////////////////////////////////////////////////////////////////////////
    private static FreqType IsDate(string s)
    {
        // Guesses a key's frequency from its shape: a quarter key such as "Q3/Y", a
        // seven-character month key such as "08/YYYY", then any text the current culture parses as
        // a date. A bare number is rejected before the date parse so that it is not read as a
        // date.
        if (s == null || s.Length == 0) return FreqType.Unknown;

        // test quarterly
        if (s.Length >= 5)
            if (s[0] == 'Q' || s[0] == 'q')
                if (s[1] >= '1' && s[1] <= '4')
                    if (s[2] == '/' || s[2] == '-')
                        if (isNumber(s.Substring(3, s.Length - 3)))
                            return FreqType.Quarterly;

        // test monthly
        if (s.Length == 7)
            if (isNumber(s.Substring(0, 2)))
                if (s[2] == '/' || s[2] == '-')
                    if (isNumber(s.Substring(3, 4)))
                        return FreqType.Monthly;

        try
        {
            if (isDecimal(s)) return FreqType.Unknown;
            DateTime d = DateTime.Parse(s, System.Globalization.DateTimeFormatInfo.CurrentInfo);
            return FreqType.Daily;
        }
        catch (Exception)
        {
            return FreqType.Unknown;
        }
    }

    /// <summary>
    /// Shape of clipboard text found by GetDataType.
    /// </summary>
    private enum DataType
    {
        Cell,
        CellsWithDate,
        CellsWithoutDate,
        Unknown
    }

    /////////////////////////////////////////////////////////////////////////////
    // GetDataType
    /////////////////////////////////////////////////////////////////////////////
    private static DataType GetDataType(
        string s,           // Clipboard from start to end.
        out ArrayList a           // Array list of values
        , out int rows
        , out int cols)
    {
        // Splits clipboard text into rows of cell strings. A single number is Cell. Text without
        // tabs must be CRLF-terminated lines that are each a number or empty. Tabbed text must
        // have the same cell count on every non-empty line. GetDataType returns only Cell,
        // CellsWithoutDate or Unknown.
        int start = 0;
        rows = 0;
        cols = 0;
        a = new ArrayList();

        if (isDecimal(s))
            return DataType.Cell;

        int index = s.IndexOf("\t");

        string ss;
        string[] sss;
        if (index == -1)
        {
            index = s.IndexOf("\r\n");
            if (index == -1)
            {
                return DataType.Unknown;
            }
            // Single-column case: empty lines are kept as empty cells and counted as rows. Text
            // after the last CRLF is dropped, and one line that is not a number makes the whole
            // paste Unknown.
            while (index != -1)
            {
                ss = s.Substring(start, index - start);
                a.Add(new string[1] { ss });
                if (ss.Length > 0 && !isDecimal(ss))
                {
                    return DataType.Unknown;
                }
                start = index + 2;
                index = s.IndexOf("\r\n", start);
                rows++;
            }

            cols = 1;
            return DataType.CellsWithoutDate;

        }


        // cells separated with \t
        start = 0;
        // Tabbed case: empty lines are skipped and cell contents are not checked here; the first
        // line sets the width, and a line with a different width makes the paste Unknown.
        index = s.IndexOf("\r\n");
        cols = 0;
        while (index != -1)
        {
            ss = s.Substring(start, index - start);
            if (ss.Length > 0)
            {
                sss = ss.Split(new char[] { '\t' });
                a.Add(sss);
                if (cols == 0)
                {
                    cols = sss.Length;
                }
                else if (cols != sss.Length)
                {
                    return DataType.Unknown;
                }
                rows++;
            }
            start = index + 2;
            index = s.IndexOf("\r\n", start);
        }

        return DataType.CellsWithoutDate;
    }

    /////////////////////////////////////////////////////////////////////////////
    // Paste
    /////////////////////////////////////////////////////////////////////////////
    public static DataTable Paste(DataTable dt, DataAccess.FreqType flt, DateTime start, int row, int col, int maxrows)
    {
        // Pastes clipboard text into the grid. A single number goes into the selected cell. A
        // block of cells is written row by row from a starting period, and UpdateDataTable adds
        // any rows the block needs before or after the current range. Handlers on RowChanged are
        // detached during the paste, so values are reformatted here.
        DataObject o = (DataObject)Clipboard.GetDataObject();
        try
        {
            dt.BeginLoadData();
            if (o.GetDataPresent("Text"))
            {
                dt.RowChanged -= m_row_changed_event_handler;
                ArrayList cells;
                int rows;
                int colss;

                string s = (string)o.GetData("Text");

                DataType t = GetDataType(s, out cells, out rows, out colss);

                Cursor.Current = Cursors.WaitCursor;

                switch (t)
                {
                    case DataType.Cell:
                        // Column 0 holds the period key, so a single value is written only to a
                        // value column.
                        if (col > 0)
                        {
                            decimal d = 0;
                            CellToDecimal(ref d, s.Trim(new char[] { '\r', '\n' }));
                            dt.Rows[row][col] = d.ToString("F7");
                        }
                        break;
                    case DataType.CellsWithoutDate:

                        DateTime tempdate = start;
                        // With a selected row, the paste starts at that row's period. When maxrows
                        // equals the row count it starts at the period after that row. Otherwise
                        // the caller's start date is used.
                        if (row != -1)
                        {
                            if (maxrows == dt.Rows.Count)
                            {
                                tempdate = ConvertToDateTime(GetNextDate(dt.Rows[row][0].ToString(), flt), flt);
                            }
                            else
                            {
                                tempdate = ConvertToDateTime(dt.Rows[row][0].ToString(), flt);
                            }
                            maxrows = dt.Rows.Count;
                        }
                        for (int i = 0; i < cells.Count; i++)
                        {
                            int index;
                            // Each clipboard line first makes sure a row exists for its period;
                            // the index returned is the row to fill.
                            dt = UpdateDataTable(dt, flt, tempdate, out index);
                            if (index >= 0 && index < dt.Rows.Count)
                            {
                                string[] r = (string[])cells[i];
                                // Cells map to columns from col on, skipping column 0 and anything
                                // past the last column. With col 0 and a three-cell line, columns
                                // 1 and 2 get cells 1 and 2, and cell 0 falls on the date column
                                // and is ignored.
                                for (int j = Math.Max(col, 1); j < Math.Min(col + r.Length, dt.Columns.Count); j++)
                                {
                                    if (r[j - col].Length > 0)
                                    {
                                        decimal d = 0;
                                        CellToDecimal(ref d, r[j - col]);
                                        dt.Rows[index][j] = d.ToString("F7");
                                    }
                                    else
                                    {
                                        // An empty clipboard cell clears the target cell instead
                                        // of writing zero.
                                        dt.Rows[index][j] = "";
                                    }
                                }
                            }
                            tempdate = GetNextDate(tempdate, flt);
                        }
                        break;

                    case DataType.CellsWithDate:
                        MessageBox.Show("A date has been found on the first column! This type of paste is not implemented!");
                        break;
                    default:
                        ShowDialog("Although there is data in the clipboard, it couldn't be entered in the database because it was in an unrecognized format!");
                        break;
                }
                modified = true;
            }
        }
        catch (Exception e)
        {
            ShowDialog(e.Message);
        }
        finally
        {
            // Removing before adding leaves exactly one subscription, since removing a handler
            // that is not attached does nothing.
            dt.RowChanged -= m_row_changed_event_handler;
            dt.RowChanged += m_row_changed_event_handler;
            Cursor.Current = Cursors.Default;
            dt.EndLoadData();
        }

        // The grid is marked modified even when the clipboard held no text.
        DataAccess.SetModified();
        return dt;
    }

    /////////////////////////////////////////////////////////////////////////////
    // SortByDate
    /////////////////////////////////////////////////////////////////////////////
    public static DataTable SortByDate(DataTable dt, DataAccess.FreqType fl)
    {
        // Sorts grid rows by the parsed period key. A helper DateTime column is filled, the
        // default view is copied out in ascending order, and the rows are re-imported into the
        // same table, so the caller's table object is kept. A key that fails to parse throws
        // before the helper column is removed.
        dt.Columns.Add("dateTime", typeof(DateTime));

        foreach (DataRow dr in dt.Rows)
        {
            dr["dateTime"] = ConvertToDateTime(dr["Date"].ToString(), fl);
        }
        dt.DefaultView.Sort = "dateTime ASC";
        DataTable sorted = dt.DefaultView.ToTable();
        dt.DefaultView.Sort = "";
        dt.Rows.Clear();
        foreach (DataRow sr in sorted.Rows)
        {
            dt.ImportRow(sr);
        }

        dt.Columns.Remove("dateTime");

        return dt;
    }

    //////////////////////////////////////////////////////////////
    // XMLFileVersionOK
    //////////////////////////////////////////////////////////////
    static private bool XMLFileVersionOK( string file)
    {
        // Accepts a data file whose root m_schema_version_number equals the XSD version, "1.10" or
        // "3.00". Any other version shows a message quoting the executable's file version, and a
        // missing attribute shows an out-of-date message; both return false.
        bool retValue = false;

        // Lookup the current schema version we want that the database conforms (if it can!) with:
        if (m_schema_version == null)
        {
            // The XSD version is read only once; GetData may already have set the field, and then
            // the XSD is not read here.
            m_schema_version = "999.99";
            XmlTextReader schemaTR = new XmlTextReader(_SchemaFile);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(schemaTR);
            if (xmlDoc.DocumentElement.HasAttribute("version"))
            {
                XmlAttribute fVersion = xmlDoc.DocumentElement.GetAttributeNode("version");
                m_schema_version = fVersion.Value.ToString();
            }
            schemaTR.Close();
        }

        // When the XSD version is still "999.99" the file is not opened and the method returns
        // false without a message, so the load stops.
        if (m_schema_version.CompareTo("999.99") != 0)
        {
            // Check if the file is correctly formatted:
            XmlTextReader tr = new XmlTextReader(file);
            tr.XmlResolver = null;
            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.Load(tr);

            if (myXmlDocument.DocumentElement.HasAttribute("m_schema_version_number"))
            {
                XmlAttribute myVersion = myXmlDocument.DocumentElement.GetAttributeNode("m_schema_version_number");
                if (myVersion.Value.ToString().CompareTo(m_schema_version) == 0)
                {
                    retValue = true;
                }
                else if (myVersion.Value.ToString().CompareTo("1.10") == 0)
                {
                    retValue = true;
                }
                else if (myVersion.Value.ToString().CompareTo("3.00") == 0)
                {
                    retValue = true;
                }
                else
                {
                    FileVersionInfo myFileVersionInfo;
                    myFileVersionInfo = FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath);
                    StringBuilder msg = new StringBuilder(
                        String.Format("The data file {0} is version {1}, while ", file, myVersion.Value));
                    // File versions may use commas, so they are replaced with dots for the
                    // message.
                    string gversion = myFileVersionInfo.FileVersion.Replace(",",".");
                    msg.AppendFormat("the Time Series Utility v{0} is expecting data files of version {1}", gversion, m_schema_version );
                    MessageBox.Show(msg.ToString() , "Incorrect version of data file");
                    retValue = false;
                }
            }
            else
            {
                MessageBox.Show(
                    String.Format("The data file {0} is out of date and cannot be used by this version of TimeSeriesUT.exe. Please contact support.", file)
                    , "Incorrect version of data file"
                    );
                retValue = false;
            }
            tr.Close();
        }
        return retValue;
    }

    /// <summary>
    /// Values match the positions of the names in the Frequency array; Unknown is returned by
    /// IsDate for text that is not a key.
    /// </summary>
    public enum FreqType
    {
        Daily = 2,
        Monthly = 1,
        Quarterly = 0,
        Unknown = -1
    }

    /// <summary>
    /// States of the open-file dialog flow in LoadFromCommandFile.
    /// </summary>
    public enum TLoadHistoryAttempt
    {
        Normal = 100,
        LoadXMLCancelled = 200,
        GUIRequestOpenXml = 300
    }

    }
}
