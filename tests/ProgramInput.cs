using System;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;
using ElbeDex;
using EvdeNor;
using WPA30Messaging;

namespace Tests
{
	/// <summary>
	/// What a user puts into the main window before any analysis: a time-series file's series loaded
	/// and some of them selected as assets, and portfolios with their weights. The analysis tests start
	/// from here.
	/// </summary>
	static class ProgramInput
	{
		/// <summary>Loads the series of a file written by TimeSeriesFile and selects the named ones as
		/// assets; returns each name's asset ID.</summary>
		public static Dictionary<string, string> LoadAndSelect(FormMain formMain, string xml, params string[] names)
		{
			Send(formMain, TimeSeriesFile.LoadMessage(xml));
			Dictionary<string, string> ids = names.ToDictionary(name => name, name => formMain.Session.ModelManager.Model.TimeSeriesModel.TimeSeries.Collection.First(t => t.TimeSeriesModelID.StartsWith(name)).TimeSeriesModelID);
			WFSelectAssetsViewController assets = new WFSelectAssetsViewController(formMain.Session);
			string custom = TTimeSeriesSource.Custom.ToString();
			assets.SelectMultipleAssets(names.Select(name => ids[name]).ToList(), names.Select(name => custom).ToList());
			assets.OnFormExit();
			return ids;
		}

		/// <summary>A new portfolio of the given name and (asset name, weight) pairs; returns its ID.</summary>
		public static int DefinePortfolio(FormMain formMain, string name, params Tuple<string, double>[] weights)
		{
			Func<string, string> id = asset => formMain.Session.ModelManager.Model.TimeSeriesModel.TimeSeries.Collection.First(t => t.TimeSeriesModelID.StartsWith(asset)).TimeSeriesModelID;
			return PortfolioMessages.Create(m => Send(formMain, m), name, weights.Select(w => Tuple.Create(id(w.Item1), w.Item2)).ToArray());
		}

		private static Message Send(FormMain formMain, Message m)
		{
			Message answer = formMain.Session.HandleSynchronousMessage(m);
			if (!answer.Successful)
				throw new Exception(m.Subject + "/" + m.Action + ": " + answer.Code);
			return answer;
		}
	}
}
