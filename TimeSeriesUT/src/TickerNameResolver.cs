using System;
using System.Data;
using System.IO;
using System.Linq;

/// <summary>
/// Provides an arbitrary many-to-one mapping between ticker and company name/description
/// Enables searching by names to get ticker.
/// </summary>

namespace TimeSeriesUT
{
	public class TickerNameResolver
	{
		public enum TICKER_TABLE_COLUMNS : int { TICKER_SYMBOL = 0, DESCRIPTION, MARKET };
		public DataTable lookupTable;

		/// <summary>
		/// Constructor for the ticker companyname mapping object
		/// </summary>
		/// <param name="filename">file containing tab delimited name and ticker, one set per line</param>
		/// <exception cref="ApplicationException">file must exist</exception>
		public TickerNameResolver (string filename)
		{
			if(File.Exists(filename))
			{
				lookupTable = new DataTable();

				DataColumn ticker = new DataColumn("Ticker", "".GetType());
				DataColumn description = new DataColumn("Description", "".GetType());
				DataColumn market = new DataColumn("Market", "".GetType());

				lookupTable.Columns.Add(ticker);
				lookupTable.Columns.Add(description);
				lookupTable.Columns.Add(market);

				StreamReader sr = File.OpenText(filename);
				// The whole file is trimmed so a trailing newline does not yield an empty last
				// line.
				string fileText = sr.ReadToEnd().Trim();
				string[] lines = fileText.Split("\n".ToCharArray());

				foreach(string l in lines)
				{
					string[] fields = l.Trim().Split("\t".ToCharArray());
					DataRow rw = lookupTable.NewRow();
					// Lines with fewer than two fields, such as blank lines, are skipped. The
					// file's first field is the description and the second is the ticker, the
					// reverse of the table's column order.
					if(fields.Count()>1)
					{
						rw["Ticker"]=fields[1];
						rw["Description"]=fields[0];
						// Market is read only when a line has exactly three fields; otherwise it
						// stays null.
						if(fields.Count()==3)
						{
							rw["Market"] = fields[(int)TICKER_TABLE_COLUMNS.MARKET];
						}
						lookupTable.Rows.Add(rw);
					}
				}
			}
			else
			{
				throw new ApplicationException("Company Database file does not exist");
			}
		}
		/// <summary>
		/// Case Insensitive search for the string
		/// </summary>
		public DataView Search(string searchString)
		{
			DataView dv = new DataView(lookupTable);
			
			string search = EscapeExpression(searchString);

			dv.RowFilter=string.Format("Ticker Like '*{0}*' OR Description Like '*{0}*'",search);
			return dv;
		}

		/// <summary>
		/// Case Insensitive search for the string
		/// </summary>
		public DataView SearchTicker(string searchString)
		{
			DataView dv = new DataView(lookupTable);
			string search = EscapeExpression(searchString);
			dv.RowFilter=string.Format("Ticker Like '*{0}*'", search);
			return dv;
		}

		/// <summary>
		/// Exact Case Insensitive search for the string
		/// </summary>
		public DataView SearchTickerExact(string searchString)
		{
			DataView dv = new DataView(lookupTable);
			string search = EscapeExpression(searchString);
			// With no added wildcards this is an exact match. DataView LIKE compares without
			// regard to case by default.
			dv.RowFilter= string.Format("Ticker Like '{0}'", search);
			return dv;
		}
		/// <summary>
		/// Searches for every word in searchString, combining with AND.
		/// </summary>
		/// <param name="searchString">Space Delimited</param>
		public DataView SearchDescription(string searchString)
		{
			DataView dv = new DataView(lookupTable);
			string[] tokens = searchString.Trim().Split(" ".ToCharArray());
			for(int i=0; i<tokens.Count(); i++)
			{
				// Each word is escaped on its own. Repeated spaces leave empty tokens, which
				// become '**' and match any non-null description.
				tokens[i] = string.Format("(Description LIKE '*{0}*')", EscapeExpression(tokens[i]));
			}
			// For example, "bank corp" gives (Description LIKE '*bank*') AND (Description LIKE
			// '*corp*').
			string filter = string.Join(" AND ", tokens);
			dv.RowFilter = filter;

			return dv;

		}
		/// <summary>
		/// These are the escape sequences necessary to avoid unintended
		/// consequences when one tries to search for a ticker or security name using
		/// a wildcard like [A-B]
		/// </summary>
		public string EscapeExpression(string search)
		{
			// Quotes are doubled first so the brackets added below are not touched and the pattern
			// cannot close the filter's string literal.
			search = search.Replace("'", "''");
			// Brackets go to placeholders first, so the brackets added by the later replacements
			// are not escaped again; they are restored as [[] and []] at the end.
			search = search.Replace("[","::foobar::");
			search = search.Replace("]","::bazbun::");
			search = search.Replace("~","[~]");
			search = search.Replace("(","[(]");
			search = search.Replace(")","[)]");
			search = search.Replace("#","[#]");
			search = search.Replace("\\","[\\]");
			search = search.Replace("/","[/]");
			search = search.Replace("=","[=]");
			search = search.Replace(">","[>]");
			search = search.Replace("<","[<]");
			search = search.Replace("+","[+]");
			search = search.Replace("-","[-]");
			search = search.Replace("&","[&]");
			search = search.Replace("|","[|]");
			search = search.Replace("^","[^]");
			search = search.Replace("\"","[\"]");		
			// A literal * or % would otherwise act as a wildcard inside the LIKE pattern.
			search = search.Replace("*","[*]");		
			search = search.Replace("%","[%]");
			search = search.Replace("::foobar::","[[]");
			search = search.Replace("::bazbun::","[]]");

			return search;
		}
	}
}
