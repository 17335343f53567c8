using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElbeDex;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The XML model viewer from ElbeDex's main window, behind the licence check: the ribbon's Model
	/// Viewer handler over loaded assets and a weighted portfolio; its tree shows them.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class ModelViewerTests
	{
		[Fact]
		public void ModelViewerTreeShowsTheLoadedAssetsAndPortfolios()
		{
			string[] tree = ProgramDomain.Run((ModelViewerRunner r) => r.ShowModelViewer());
			// Portfolio P's node, its assets with their weights under it.
			int p = Array.FindIndex(tree, line => line.StartsWith("Root/Portfolios/Portfolio [") && line.EndsWith("display_name=P ]"));
			Assert.Equal(new[] { "A weight=0.3", "B weight=0.3", "C weight=0.4" },
				tree.Skip(p + 1).Take(3).Select(line => line.Split('=')[1].Split(' ')[0] + " " + line.Split(' ')[5]));
			Assert.Equal(new[] { "A", "B", "C" }, tree.Where(line => line.StartsWith("Root/Assets/Asset [")).Select(line => line.Split('=')[1].Split(' ')[0]));
			Assert.Contains(tree, line => line.StartsWith("Root/Portfolios/Portfolio/PortfolioAttribute ["));
			Assert.Contains(tree, line => line.StartsWith("Root/Scenarios/ScenarioVariable ["));
		}
	}

	public class ModelViewerRunner : MarshalByRefObject
	{
		private static IEnumerable<string> Lines(TreeNodeCollection nodes, string path)
		{
			foreach (TreeNode node in nodes)
			{
				string name = node.Text.Split(' ')[0];
				yield return path + node.Text;
				foreach (string line in Lines(node.Nodes, path + name + "/"))
					yield return line;
			}
		}

		/// <summary>Series A, B, C selected, portfolio P of 30%, 30%, 40%, then the ribbon's Model
		/// Viewer; returns the viewer tree's nodes, each as its path and text.</summary>
		public string[] ShowModelViewer() => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("ModelViewerTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				ProgramInput.LoadAndSelect(formMain, TimeSeriesFile.Write(folder, "A", "B", "C"), "A", "B", "C");
				ProgramInput.DefinePortfolio(formMain, "P", Tuple.Create("A", 0.3), Tuple.Create("B", 0.3), Tuple.Create("C", 0.4));
				// The ribbon's Model Viewer command is disabled in the designer; its handler is run as a click runs it.
				typeof(FormMain).GetMethod("OnShowModelViewerClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(formMain, new object[] { null, null });
				Application.DoEvents();
				FormXmlModelViewer viewer = Application.OpenForms.OfType<FormXmlModelViewer>().Single();
				string[] lines = Lines(((TreeView)ElbeDexRunner.Field(viewer, "m_trv_xmlmodel")).Nodes, "").ToArray();
				viewer.Close();
				return lines;
			}
		}));
	}
}
