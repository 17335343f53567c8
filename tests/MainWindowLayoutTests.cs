using System;
using System.Drawing;
using System.Windows.Forms;
using ElbeDex;
using Xunit;

namespace Tests
{
	/// <summary>
	/// ElbeDex's main window as a user sees it after its start, behind the licence check: the
	/// navigation panel (its Next button and its button bar) and the page in the workspace are both
	/// shown, side by side in the window.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class MainWindowLayoutTests
	{
		[Fact]
		public void AfterStartTheNavigationAndTheWorkspacePageAreShownSideBySide()
		{
			// Screen rectangles of the Next button, the navigation bar and the page; empty where hidden.
			Rectangle[] shown = ProgramDomain.Run((MainWindowLayoutRunner r) => r.ShownAfterStart());
			Rectangle window = shown[3];
			for (int i = 0; i < 3; i++)
			{
				Assert.False(shown[i].IsEmpty, new[] { "Next", "navigation bar", "page" }[i] + " is hidden");
				Assert.True(window.Contains(shown[i]), shown[i] + " lies outside the window " + window);
			}
			Assert.False(shown[0].IntersectsWith(shown[2]));
			Assert.False(shown[1].IntersectsWith(shown[2]));
		}
	}

	public class MainWindowLayoutRunner : MarshalByRefObject
	{
		public Rectangle[] ShownAfterStart() => ElbeDexRunner.OnStaThread(() =>
		{
			using (FormMain formMain = ElbeDexRunner.CreateMainWindowAsMainDoes())
			{
				Func<Control, Rectangle> onScreen = c => c.Visible && c.Width > 0 && c.Height > 0 ? c.RectangleToScreen(c.ClientRectangle) : Rectangle.Empty;
				Control page = (Control)((WFFlowControl)ElbeDexRunner.Field(formMain, "m_flowControl")).CurrentSubForm;
				return new[]
				{
					onScreen((Control)ElbeDexRunner.Field(formMain, "m_button_NavigationNext")),
					onScreen((Control)ElbeDexRunner.Field(formMain, "m_buttonBar_Navigation")),
					onScreen(page),
					formMain.RectangleToScreen(formMain.ClientRectangle),
				};
			}
		});
	}
}
