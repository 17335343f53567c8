using System;
using System.IO;
using System.Collections;
using System.Linq;

namespace TimeSeriesUT
{
	internal class SuffixCurrencyResolver
	{
		private Hashtable suffixMap;
		public ArrayList currencies;

		/// <summary>
		/// creates a two-way mapping of currency and ticker suffix
		/// </summary>
		public SuffixCurrencyResolver(string filename)
		{	
			suffixMap = new Hashtable();
			currencies = new ArrayList();
			if(File.Exists(filename))
			{
				StreamReader sr = File.OpenText(filename);
				string fileText = sr.ReadToEnd();
				string[] lines = fileText.Split("\n".ToCharArray());
				foreach(string l in lines)
				{
					string[] fields = l.Split("\t".ToCharArray());
					if(fields.Count()>1)
					{
						// Keys and values are upper-cased and trimmed. Hashtable.Add throws on a
						// repeated suffix, so each suffix may appear only once in the file.
						suffixMap.Add(fields[0].ToUpper().Trim(), fields[1].ToUpper().Trim());

						// Keeps each currency once in the list, even when several suffixes share
						// it.
						if(!currencies.Contains(fields[1].ToUpper().Trim()))
						{
							currencies.Add(fields[1].ToUpper().Trim());
						}		
					}
				}
				currencies.Sort();
			}
			else
			{
				throw new Exception("Can't find suffix database file");
			}
		}
		/// <summary>
		/// Case independent search for the currency associated with the suffix
		/// </summary>
		/// <returns>null if no matching currency is found</returns>
		public string Search(string suffix)
		{
			string currency = null;
			// The suffix is upper-cased but not trimmed, so it must match a stored key apart from
			// case.
			if(suffixMap.ContainsKey(suffix.ToUpper()))
			{
				currency = suffixMap[suffix.ToUpper()].ToString();
			}
			return currency;
		}
	}
}
