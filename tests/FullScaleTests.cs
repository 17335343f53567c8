using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using BelteTroTypes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ElbeDex;
using EvdeNor;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Full-scale optimization that no weights can meet, from ElbeDex's main window behind the licence
	/// check: Bonds and Stocks selected from a file of monthly returns, each one's maximum entered in
	/// the mean-variance optimization page's constraints grid, then the full-scale page's power
	/// utility chosen and run from its own controls.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class FullScaleTests
	{
		[Fact]
		public void FullScaleOptimizationThatNoWeightsCanMeetStoresNoPortfolio()
		{
			string[][] run = ProgramDomain.Run((FullScaleRunner r) => r.Infeasible());
			string[] portfolios = run[0];
			// The new case's portfolios, and no full-scale one.
			Assert.NotEmpty(portfolios);
			Assert.DoesNotContain(portfolios, name => name.StartsWith("Full-Scale"));
			// The run's answer tells that it failed.
			Assert.Equal(new[] { "Error" }, run[1]);
		}
	}

	public class FullScaleRunner : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// Each asset's maximum set to 30% in the optimization page's constraints grid (no fully
		/// invested portfolio meets it), then on the full-scale page the power utility of curvature 10
		/// chosen and its Run; returns the portfolios the full-scale page's list shows afterwards, and
		/// the codes of the answers to the full-scale run that reach the views.
		/// </summary>
		public string[][] Infeasible() => ElbeDexRunner.OnStaThread(() => ElbeDexRunner.InTempFolder("FullScaleTests", folder =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				ProgramInput.LoadAndSelect(formMain, TimeSeriesFile.WriteReturns(folder, "Bonds", "Stocks"), "Bonds", "Stocks");
				FormPOptimization optimization = ElbeDexRunner.OpenLicensedPage<FormPOptimization>(formMain, WFFlowControl.TWPA30GUIForms.POptimization);
				GridView constraints = (GridView)((GridControl)ElbeDexRunner.Field(optimization, "m_grid_WeightsConstraints")).MainView;
				for (int row = 0; row < constraints.RowCount; row++)
					constraints.SetRowCellValue(row, "Max", 0.3);
				optimization.OnFormExit();

				FormFullScaleOptimization page = ElbeDexRunner.OpenLicensedPage<FormFullScaleOptimization>(formMain, WFFlowControl.TWPA30GUIForms.FullScaleOptimization);
				((ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_UtilityType")).SelectedItem = "Power";
				((SpinEdit)ElbeDexRunner.Field(page, "m_spinEdit_PowerCurvature")).EditValue = 10m;
				var answers = new SessionRunner.View();
				formMain.Session.CallBackHandlers.Add(answers);
				typeof(FormFullScaleOptimization).GetMethod("OnRunOptimizationButtonClick", Any).Invoke(page, new object[] { null, EventArgs.Empty });
				formMain.Session.CallBackHandlers.Remove(answers);
				ListBoxControl list = (ListBoxControl)ElbeDexRunner.Field(page, "m_listBox_Portfolios");
				string[] portfolios = list.Items.Cast<DataRowView>().Select(row => (string)row["PortfolioDisplayName"]).ToArray();
				page.OnFormExit();
				return new[] { portfolios, answers.Answers.Where(m => m.Subject == WPA30Messaging.TMessageSubject.FullScale).Select(m => m.Code.ToString()).ToArray() };
			}
		}));
	}
}
