using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElbeDex;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The user's input through the main window's own controls (behind the licence check): series
	/// files loaded, assets selected, portfolios defined, case files named, options set.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class ProgramInputTests
	{
		private static T InProgramDomain<T>(Func<ProgramInputRunner, T> run)
		{
			return ProgramDomain.Run<ProgramInputRunner, T>(run);
		}

		private static T InFolder<T>(Func<string, T> run)
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ProgramInputTests-" + Guid.NewGuid().ToString("N"))).FullName;
			try
			{
				return run(folder);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void SeriesOfTheCustomLocationAreAddedAsAssetsAndAPortfolioIsWeightedInTheGrid()
		{
			string[] result = InFolder(folder => InProgramDomain(r => r.LoadSelectDefine(TimeSeriesFile.Write(folder, "A", "B", "C"))));
			Assert.Equal(new[] { "A", "B", "P", "0.3", "0.7" }, result);
		}
	}

	public class ProgramInputRunner : MarshalByRefObject
	{
		/// <summary>The assets the model holds, then the portfolio's name and weights.</summary>
		public string[] LoadSelectDefine(string xml) => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				var ids = ProgramInput.LoadAndSelect(formMain, xml, "A", "B");
				int id = ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 0.3), Tuple.Create("B", 0.7));
				var model = formMain.Session.ModelManager.Model;
				var p = model.PortfolioModel.Portfolios.Collection.Single(x => x.PortfolioID == id);
				var result = model.AssetModel.SelectedAssets.Collection.Select(a => a.AssetModelDisplayName).OrderBy(n => n).ToList();
				result.Add(p.DisplayName);
				result.AddRange(p.PortfolioAssets.Collection.OrderBy(a => a.AssetModelID).Select(a => ((double)a.Weight.Value).ToString()));
				return result.ToArray();
			}
		});
	}
}
