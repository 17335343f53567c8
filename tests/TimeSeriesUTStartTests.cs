using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TimeSeriesUT;
using Xunit;

namespace Tests
{
	/// <summary>TimeSeriesUT's start without a licence, in an application domain of its own.</summary>
	public class TimeSeriesUTStartTests
	{
		[Fact]
		public void UnlicensedStartWaitsForALicenceWithoutOpeningItsWindow()
		{
			AppDomain domain = AppDomain.CreateDomain("TimeSeriesUTStart", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				var runner = (UTProgramRunner)domain.CreateInstanceAndUnwrap(typeof(UTProgramRunner).Assembly.FullName, typeof(UTProgramRunner).FullName);
				Assert.Equal(new[] { "still waiting", "no window" }, runner.StartUnlicensed());
			}
			finally
			{
				// Unloading ends the waiting Main.
				AppDomain.Unload(domain);
			}
		}
	}

	public class UTProgramRunner : MarshalByRefObject
	{
		/// <summary>Runs UTProgram.Main on a thread of its own for a second; tells whether it still runs and whether a window opened.</summary>
		public string[] StartUnlicensed()
		{
			MethodInfo main = typeof(DlgSeriesList).Assembly.GetType("TimeSeriesUT.UTProgram").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
			Thread thread = new Thread(() => main.Invoke(null, new object[] { new string[0] })) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			bool ended = thread.Join(1000);
			return new[] { ended ? "ended" : "still waiting", Application.OpenForms.Count == 0 ? "no window" : "window" };
		}
	}
}
