using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ElbeDex;
using WPA30Session;
using Xunit;

namespace Tests
{
	/// <summary>
	/// ElbeDex.exe: its start up to the licence form, and behind the licence check the jobs that run
	/// without the main window. Each test runs in an application domain of its own that reads the
	/// program's App.config, as the program does.
	/// </summary>
	[Collection("SessionUserFiles")]
	public class ElbeDexTests
	{
		private static T InProgramDomain<T>(Func<ElbeDexRunner, T> run)
		{
			return ProgramDomain.Run<ElbeDexRunner, T>(run);
		}

		[Fact]
		public void StartShowsTheLicenceFormAndEndsWhenItIsCancelled()
		{
			string[] seen = InProgramDomain(r => r.RunMainCancellingTheLicenceForm());
			Assert.Contains("FormLicensing", seen);
			Assert.DoesNotContain("FormMain", seen);
		}

		[Fact]
		public void BehindTheCheckTheMainWindowOpensAndItsNavigationShowsItsPages()
		{
			string[] pages = InProgramDomain(r => r.OpenNavigationPages("Welcome", "Select Assets", "Define Taxes", "Return", "Exposure to Loss", "Risk Budgets"));
			Assert.Equal(new[] { "FormWelcome", "FormSelectAssets", "FormTaxes", "FormReturn", "FormExposureToLoss", "FormRiskBudgets" }, pages);
		}

		[Fact]
		public void WithoutALicenceTheNavigationHidesTheLicensedPages()
		{
			string[] visible = InProgramDomain(r => r.VisibleNavigationItems());
			Assert.Equal(new[] { "Welcome", "Select Assets", "Define Portfolios", "Define Taxes", "Risk", "Return", "Executive Summary", "Higher Moments", "Exposure to Loss", "Risk Budgets" }, visible);
		}

		[Fact]
		public void WithoutALicenceTheRibbonHidesCustomReports()
		{
			Assert.Equal("Custom Reports hidden, FormWelcome shown", InProgramDomain(r => r.CustomReportsWithoutALicence()));
		}

		[Fact]
		public void BehindTheCheckTheOtherPagesOpen()
		{
			Assert.Equal(new[] { "FormDefinePortfolios", "FormRisk", "FormPortfolioAttributes", "FormHigherMoments" }, InProgramDomain(r => r.OpenNavigationPages("Define Portfolios", "Risk", "Executive Summary", "Higher Moments")));
		}

		[Fact]
		public void LicensedPagesOpenWhenCreatedAsTheMainWindowCreatesThem()
		{
			string[] pages = InProgramDomain(r => r.CreateLicensedPages("Constraints", "POptimization", "FullScaleOptimization", "RiskFactors", "CashFlowDefine", "WealthAnalysis", "ReportConfig"));
			Assert.Equal(new[] { "FormConstraints", "FormPOptimization", "FormFullScaleOptimization", "FormFactorAnalysis", "FormWealthConfiguration", "FormWealthAnalysis", "FormReportConfig" }, pages);
		}

		[Fact]
		public void MainWindowStartsANewCaseWithItsThreePortfolios()
		{
			string[] portfolios = InProgramDomain(r => r.NewCaseFile(false));
			Assert.Equal(new[] { "Benchmark", "Benchmark 2", "Current" }, portfolios);
		}

		[Fact]
		public void NewCaseFileCommandStartsACaseWithItsThreePortfolios()
		{
			string[] portfolios = InProgramDomain(r => r.NewCaseFile(true));
			Assert.Equal(new[] { "Benchmark", "Benchmark 2", "Current" }, portfolios);
		}

		[Fact]
		public void CaseFileSavedThroughTheMainWindowOpensAgainWithItsPortfolios()
		{
			string file = Path.Combine(Path.GetTempPath(), "ElbeDexTests-" + Guid.NewGuid().ToString("N") + ".wpax");
			try
			{
				string[] result = InProgramDomain(r => r.NewSaveOpen(file));
				Assert.True(File.Exists(file));
				Assert.Equal(new[] { file, "Benchmark", "Benchmark 2", "Current", "Saved portfolio" }, result);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void FeedbackSubmittedBehindTheCheckIsStoredWithItsReport()
		{
			string[] issue = InProgramDomain(r => r.SubmitFeedback("user@example.com"));
			Assert.Equal("Exception report from " + Environment.UserName, issue[0]);
			Assert.Contains("test failure", issue[1]);
			Assert.StartsWith("Client email: user@example.com", issue[2]);
			Assert.EndsWith(".zip", issue[3]);
		}
	}

	/// <summary>Runs in the program's domain; every call works on a thread of its own.</summary>
	public class ElbeDexRunner : MarshalByRefObject
	{
		private static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		internal static T OnStaThread<T>(Func<T> work)
		{
			T result = default(T);
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try { result = work(); }
				catch (Exception e) { error = e; }
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null)
				throw new Exception(error.ToString());
			return result;
		}

		/// <summary>Program.Main, with a timer that cancels the licence form once it is shown.</summary>
		public string[] RunMainCancellingTheLicenceForm() => OnStaThread(() =>
		{
			var seen = new System.Collections.Generic.List<string>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					seen.Add(form.GetType().Name);
					if (form is FormLicensing)
					{
						timer.Stop();
						form.DialogResult = DialogResult.Cancel;
					}
				}
			};
			timer.Start();
			MethodInfo main = typeof(FormMain).Assembly.GetType("ElbeDex.Program").GetMethod("Main", Any);
			main.Invoke(null, new object[] { new string[0] });
			timer.Stop();
			return seen.Distinct().ToArray();
		});

		/// <summary>The steps of Program.Main that follow the licence check, up to the main window shown.</summary>
		internal static FormMain CreateMainWindowAsMainDoes()
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			StartupExceptionHandler sh = new StartupExceptionHandler();
			sh.StartupLogging(sh, Application.ProductVersion);
			new FormSplash("v " + Application.ProductVersion, isAlmeRio).Show();
			Session session = Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
			WPA30FormStatus.WPAStatusUtility.IsDesktopSession = true;
			FormFeedbackSubmission.WPASession = session;
			WPA30MatlabCalculator.MatlabUtilityCalculator.TestMatlabCalculatorInitialization();
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
			FormMain formMain = new FormMain(session, sh, isAlmeRio);
			formMain.Show();
			Application.DoEvents();
			return formMain;
		}

		internal static object Field(object target, string name) => target.GetType().GetField(name, Any).GetValue(target);

		/// <summary>Runs work with a new folder of the temp folder (its name begins with name), deleted afterwards.</summary>
		internal static T InTempFolder<T>(string name, Func<string, T> work)
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"))).FullName;
			try
			{
				return work(folder);
			}
			finally
			{
				try { Directory.Delete(folder, true); } catch (IOException) { }
			}
		}

		internal static void InTempFolder(string name, Action<string> work) => InTempFolder(name, folder => { work(folder); return 0; });

		/// <summary>Clicks the navigation item; returns the page the main window shows.</summary>
		internal static Control OpenNavigationPage(FormMain formMain, string key)
		{
			Janus.Windows.ButtonBar.ButtonBar bar = (Janus.Windows.ButtonBar.ButtonBar)Field(formMain, "m_buttonBar_Navigation");
			bar.PerformItemClick(bar.Groups.SelectMany(g => g.Items).Single(i => i.Key == key));
			Application.DoEvents();
			return (Control)((WFFlowControl)Field(formMain, "m_flowControl")).CurrentSubForm;
		}

		/// <summary>
		/// A licensed page (hidden on the navigation without a licence) created by the constructor the
		/// main window registers for it with its flow control, shown in the workspace and started as
		/// the flow control starts a page.
		/// </summary>
		internal static T OpenLicensedPage<T>(FormMain formMain, WFFlowControl.TWPA30GUIForms form) where T : ISubForm
		{
			var constructors = (System.Collections.IDictionary)Field(Field(formMain, "m_flowControl"), "m_FormConstructorDictionary");
			T page = (T)((WFFlowControl.FormCreateDelegate)constructors[form])(formMain);
			((Control)Field(formMain, "m_panel_Workspace")).Controls.Add((Control)(object)page);
			page.OnFormStart();
			Application.DoEvents();
			return page;
		}

		/// <summary>The case saved with Save As to the file, New, then the file opened again.</summary>
		internal static void SaveNewOpen(FormMain formMain, string file)
		{
			((SaveFileDialog)Field(formMain, "m_fileDialog_SaveAs")).FileName = file;
			typeof(FormMain).GetMethod("OnFileDialogSaveAsOK", Any).Invoke(formMain, new object[] { formMain, new CancelEventArgs() });
			((Janus.Windows.Ribbon.ButtonCommand)Field(formMain, "m_button_New")).PerformClick();
			((OpenFileDialog)Field(formMain, "m_fileDialog_Open")).FileName = file;
			typeof(FormMain).GetMethod("OnFileDialogOpenOK", Any).Invoke(formMain, new object[] { formMain, new CancelEventArgs() });
		}

		/// <summary>The rows a grid shows (without its row for a new entry).</summary>
		internal static System.Collections.Generic.IEnumerable<System.Data.DataRowView> Rows(DataGridView grid) =>
			grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row => (System.Data.DataRowView)row.DataBoundItem);

		/// <summary>The grid's values in the column, row by row.</summary>
		internal static object[] Column(DevExpress.XtraGrid.Views.Grid.GridView view, string column) => Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, column)).ToArray();

		/// <summary>The handle of the grid's one row whose column holds the value.</summary>
		internal static int Row(DevExpress.XtraGrid.Views.Grid.GridView view, string column, object value)
		{
			int[] rows = Enumerable.Range(0, view.RowCount).Where(h => Equals(view.GetRowCellValue(h, column), value)).ToArray();
			if (rows.Length != 1)
				throw new Exception(column + " " + value + " is not one row of " + string.Join(", ", Column(view, column)));
			return rows[0];
		}

		/// <summary>The navigation items the main window shows, in order.</summary>
		public string[] VisibleNavigationItems() => OnStaThread(() =>
		{
			using (FormMain formMain = CreateMainWindowAsMainDoes())
			{
				Janus.Windows.ButtonBar.ButtonBar bar = (Janus.Windows.ButtonBar.ButtonBar)Field(formMain, "m_buttonBar_Navigation");
				return bar.Groups.Where(g => g.Visible).SelectMany(g => g.Items).Where(i => i.Visible).Select(i => i.Key).ToArray();
			}
		});

		/// <summary>The ribbon's Custom Reports in the main window started unlicensed, and the page shown.</summary>
		public string CustomReportsWithoutALicence() => OnStaThread(() =>
		{
			using (FormMain formMain = CreateMainWindowAsMainDoes())
			{
				bool shown = ((Janus.Windows.Ribbon.ButtonCommand)Field(formMain, "m_button_PrintCustomReports")).Visible;
				return "Custom Reports " + (shown ? "shown" : "hidden") + ", " + ((Control)Field(formMain, "m_panel_Workspace")).Controls[0].GetType().Name + " shown";
			}
		});

		/// <summary>Clicks the named navigation items; returns the page shown after each.</summary>
		public string[] OpenNavigationPages(params string[] keys) => OnStaThread(() =>
		{
			using (FormMain formMain = CreateMainWindowAsMainDoes())
			{
				return keys.Select(key => OpenNavigationPage(formMain, key).GetType().Name).ToArray();
			}
		});


		/// <summary>Each licensed page created, shown and started as the main window's flow control does.</summary>
		public string[] CreateLicensedPages(params string[] forms) => OnStaThread(() => forms.Select(name =>
		{
			using (FormMain formMain = CreateMainWindowAsMainDoes())
			{
				return OpenLicensedPage<ISubForm>(formMain, (WFFlowControl.TWPA30GUIForms)Enum.Parse(typeof(WFFlowControl.TWPA30GUIForms), name)).GetType().Name;
			}
		}).ToArray());

		/// <summary>
		/// The File menu's New, a portfolio added and Save As to the file, New again, then Open of
		/// the file; returns the case file the window holds and the names of the model's portfolios.
		/// </summary>
		public string[] NewSaveOpen(string file) => OnStaThread(() =>
		{
			using (FormMain formMain = CreateMainWindowAsMainDoes())
			{
				((Janus.Windows.Ribbon.ButtonCommand)Field(formMain, "m_button_New")).PerformClick();
				ProgramInput.DefinePortfolio(formMain, "Saved portfolio");
				OpenNavigationPage(formMain, "Define Taxes");
				SaveNewOpen(formMain, file);

				var result = new System.Collections.Generic.List<string> { (string)Field(formMain, "m_currentCaseFile") };
				result.AddRange(formMain.Session.ModelManager.Model.PortfolioModel.Portfolios.Collection.Select(p => p.DisplayName).OrderBy(n => n));
				return result.ToArray();
			}
		});

		/// <summary>The main window's new case (and the File menu's New command); returns the names of the model's portfolios.</summary>
		public string[] NewCaseFile(bool newCommand) => OnStaThread(() =>
		{
			using (FormMain formMain = CreateMainWindowAsMainDoes())
			{
				if (newCommand)
					((Janus.Windows.Ribbon.ButtonCommand)Field(formMain, "m_button_New")).PerformClick();
				return formMain.Session.ModelManager.Model.PortfolioModel.Portfolios.Collection.Select(p => p.DisplayName).OrderBy(n => n).ToArray();
			}
		});

		/// <summary>
		/// Behind the check: the session as Program.Main creates it, logging as the main window
		/// configures it, then an exception report submitted from the feedback form. Returns the
		/// stored issue's summary, description and additional information, and its attachment.
		/// </summary>
		public string[] SubmitFeedback(string email) => OnStaThread(() =>
		{
			bool isAlmeRio = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["almeRio"]);
			FormFeedbackSubmission.WPASession = Session.CreateSession(Session.TSessionType.TDesktopSession, isAlmeRio);
			log4net.Config.XmlConfigurator.Configure();
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["MantisConnectFolder"]);
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);

			FormFeedbackSubmission form = FormFeedbackSubmission.GetInstance(new InvalidOperationException("test failure"));
			Control emailEdit = (Control)typeof(FormFeedbackSubmission).GetField("m_textEdit_Email", Any).GetValue(form);
			emailEdit.Text = email;
			typeof(FormFeedbackSubmission).GetMethod("OnSubmitButtonClick", Any).Invoke(form, new object[] { form, EventArgs.Empty });

			XElement issue = XElement.Load(Path.Combine(folder, "1.xml"));
			string attachment = Directory.GetFiles(folder, "1_*").Single();
			return new[] { (string)issue.Element("Summary"), (string)issue.Element("Description"), (string)issue.Element("AdditionalInformation"), attachment };
		});
	}
}
