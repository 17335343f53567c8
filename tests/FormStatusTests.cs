using System;
using System.Linq;
using System.Windows.Forms;
using WPA30FormStatus;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The threaded status window, driven the way the calculators and the main window drive it:
	/// the host marks a desktop session and sets the parent form, calculators post status text,
	/// the manager closes the window.
	/// </summary>
	public class FormStatusTests
	{
		private static FormThreadedStatus OpenStatusForm() =>
			Application.OpenForms.OfType<FormThreadedStatus>().SingleOrDefault();

		/// <summary>Reads a control's property on the status window's own thread.</summary>
		private static T OnFormThread<T>(Form form, Func<T> read) => (T)form.Invoke(read);

		private static Control Find<TControl>(Control root) where TControl : Control
		{
			foreach (Control c in root.Controls)
			{
				if (c is TControl)
					return c;
				Control inner = Find<TControl>(c);
				if (inner != null)
					return inner;
			}
			return null;
		}

		[Fact]
		public void StatusWindowShowsTheTextItWasGivenAndCloses()
		{
			using (Form parent = new Form { Location = new System.Drawing.Point(100, 100), Size = new System.Drawing.Size(800, 600) })
			{
				WPAStatusUtility.IsDesktopSession = true;
				try
				{
					StatusUtility<FormThreadedStatus>.SetParentForm(parent);

					WPAStatusUtility.SetStatusTextTimer("Calculating efficient frontier...");
					FormThreadedStatus status = OpenStatusForm();
					Assert.NotNull(status);
					Label label = (Label)OnFormThread(status, () => Find<Label>(status));
					Assert.Equal("Calculating efficient frontier...", OnFormThread(status, () => label.Text));
					Assert.True(OnFormThread(status, () => status.Visible));
					// Centred over the parent.
					Assert.Equal(100 + 800 / 2 - OnFormThread(status, () => status.Size.Width) / 2, OnFormThread(status, () => status.Location.X));

					// A second caller updates the same window.
					WPAStatusUtility.SetStatusTextProgress("Processing cash flow rules (1 of 2)...", 40);
					Assert.Same(status, OpenStatusForm());
					Assert.Equal("Processing cash flow rules (1 of 2)...", OnFormThread(status, () => label.Text));
					ProgressBar bar = (ProgressBar)OnFormThread(status, () => Find<ProgressBar>(status));
					Assert.Equal(40, OnFormThread(status, () => bar.Value));

					WPAStatusUtility.Close();
					Assert.Null(OpenStatusForm());
				}
				finally
				{
					WPAStatusUtility.IsDesktopSession = false;
				}
			}
		}

		/// <summary>
		/// The full-scale optimisation's feedback window, driven as the COM library's callbacks drive it:
		/// asset names, a phase, interim weights; cancel makes the next callback answer 0.
		/// </summary>
		[Fact]
		public void FullScaleFeedbackShowsWeightsAndReportsCancel()
		{
			using (Form parent = new Form { Location = new System.Drawing.Point(0, 0), Size = new System.Drawing.Size(800, 600) })
			{
				WPAStatusUtility.IsDesktopSession = true;
				try
				{
					StatusUtility<FormFullScaleFeedback>.SetParentForm(parent);
					WPA30ComLibrary.ComLibrary com = new WPA30ComLibrary.ComLibrary();

					WPAFullScaleFeedback.InitializeFormAndAssets(new System.Collections.Generic.List<string> { "Bonds", "Equities" });
					Assert.Equal(1, com.StatusUpdate(0));
					Assert.Equal(1, com.InterimUpdate(new double[,] { { 0.25, 0.75 } }, 0.123456, 50));

					FormFullScaleFeedback feedback = Application.OpenForms.OfType<FormFullScaleFeedback>().Single();
					var chart = (Nevron.Chart.WinForm.NChartControl)OnFormThread(feedback, () => Find<Nevron.Chart.WinForm.NChartControl>(feedback));
					var series = (Nevron.Chart.NBarSeries)OnFormThread(feedback, () => chart.Charts[0].Series[0]);
					Assert.Equal(new[] { 0.25, 0.75 }, OnFormThread(feedback, () => series.Values.ToArray()));
					Assert.Equal("Phase 1: Full-Scale Search", OnFormThread(feedback, () => chart.Labels[0].Text));
					Assert.Equal("Expected Utility: 0.1235", OnFormThread(feedback, () => chart.Labels[1].Text));

					Button cancel = (Button)OnFormThread(feedback, () => Find<Button>(feedback));
					OnFormThread(feedback, () => { cancel.PerformClick(); return 0; });
					Assert.Equal(0, com.InterimMVUpdate(60));
					Assert.Equal(0, com.FinalMVUpdate(new double[,] { { 0.5, 0.5 } }, 0.1, 0.2));

					WPAFullScaleFeedback.Close();
					Assert.Empty(Application.OpenForms.OfType<FormFullScaleFeedback>());
				}
				finally
				{
					WPAStatusUtility.IsDesktopSession = false;
				}
			}
		}

		/// <summary>
		/// ElbeDex's wait window, as the main window's Save Diagnostic File drives it: shown, and
		/// closed when the work is done, here at once.
		/// </summary>
		[Fact]
		public void WaitWindowClosedAtOnceAfterItIsShownDoesNotStayOpen()
		{
			ElbeDex.FormStatus status = ElbeDex.FormStatus.Instance();
			status.ShowStatusWait("Creating diagnostic file... Please wait...", new System.Drawing.PointF(400, 300));
			status.CloseStatusWait();
			System.Threading.Thread.Sleep(1000);
			bool open = Application.OpenForms.OfType<ElbeDex.FormStatus>().Any();
			if (open)
				status.Invoke(new MethodInvoker(status.CloseStatusUI));
			Assert.False(open);
		}

		[Fact]
		public void OutsideADesktopSessionNoWindowOpens()
		{
			WPAStatusUtility.SetStatusTextTimer("Updating timeseries database..");
			Assert.Null(OpenStatusForm());
			WPAStatusUtility.Close();
		}
	}
}
