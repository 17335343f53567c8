/*
 * Starts the desktop application. StartupExceptionHandler tracks progress through TStartUpStates
 * values and, when the command line holds log=true, writes each state change to a timestamped text
 * file on the desktop. Main installs exception handlers and registers skins. It repeats the
 * licensing dialog until CheckAll returns eNONE, reads the almeRio setting, shows a splash screen
 * and creates the session. It then tests that MATLAB loads, fixes the cultures to en-US and runs
 * FormMain. Cancelling licensing or a failed MATLAB test returns before the main form is built.
 */
using System;
using System.Windows.Forms;
using WPA30Session;
using BelteTroTypes;
using WPA30Licensing;
using System.Threading;
using DevExpress.LookAndFeel;
using WPA30MatlabCalculator;
using DevExpress.Skins;
using DevExpress.UserSkins;
using System.Configuration;

namespace ElbeDex
{
    /// <summary>
    /// The startup state is static and so shared by every instance, while the log writer is per
    /// instance and exists only on the object whose Init opened the file.
    /// </summary>
    public class StartupExceptionHandler
    {
        static private StartupExceptionHandler m_StartupHandlerInstance;
        static private bool m_create_log_file;
        static private string m_log_file_name;
        static private TStartUpStates m_start_up_states;
        static private StartupExceptionHandler m_Instance;

        /// <summary>
        /// Null unless Init created a log; every write checks it first, so with logging off
        /// SetStartupState only records the state.
        /// </summary>
        System.IO.StreamWriter m_stream_writer;  

	    public StartupExceptionHandler()
	    {
            m_start_up_states = TStartUpStates.eStartUp;
	    }

	    ~StartupExceptionHandler()
	    {
            m_Instance = null;
	    }

        private StartupExceptionHandler Instance()
        { 
            return m_Instance;
        }
        public void Init( bool create_log_file, string my_file_version_info )
        {
            // Any exception while opening the log is swallowed so startup carries on; if the
            // writer was not created, later writes are skipped.
            try
            {
                m_create_log_file = create_log_file;
                if( m_create_log_file ) 
                {
                    // clean the data/time up for file use
                    string sTimeNow = System.DateTime.Now.ToString();
                    // The current-culture time is made fit for a file name: slashes and colons
                    // become dashes while spaces stay, so a time such as 9:05:07 turns into
                    // 9-05-07.
                    if( sTimeNow.Contains( "/" ))
                        sTimeNow = sTimeNow.Replace( "/", "-" );
                    if( sTimeNow.Contains( ":" ))
                        sTimeNow = sTimeNow.Replace( ":", "-" );


                    // desktop
                    string my_data_path = System.Environment.GetFolderPath( System.Environment.SpecialFolder.DesktopDirectory );
                    m_log_file_name = string.Format( @"WPAStartupLog {0}.txt", sTimeNow );
                    m_log_file_name = my_data_path + "\\" + m_log_file_name;
                    m_stream_writer = new System.IO.StreamWriter( m_log_file_name );
                    // AutoFlush pushes each line to disk straight away, so the log holds the last
                    // state reached even if startup crashes with the writer still open.
                    m_stream_writer.AutoFlush = true;
                    // Commas in the version become dots, so 3,1,0,2 is logged as WPA Version
                    // 3.1.0.2.
                    if( my_file_version_info != null )
                        m_stream_writer.WriteLine( string.Format( "WPA Version {0}", my_file_version_info.Replace( ",", "." )));
                }
            }
            catch( System.Exception )
            {
            }

            // Creating this instance runs the constructor, which resets the shared state to
            // eStartUp.
            m_Instance = new StartupExceptionHandler();
        }

        public void SetStartupState( TStartUpStates state )
        {
            // The change is logged before it is stored, with the enum name (format G) and the
            // current time.
            if( m_stream_writer != null )
                m_stream_writer.WriteLine( string.Format( "New Startup State: {0} at {1}", state.ToString("G"), System.DateTime.Now.ToString()));
            m_start_up_states = state;
        }

        public TStartUpStates GetStartupState()
        {
            return m_start_up_states;
        }

        /// <summary>
        /// Skips element 0, the program path, and looks for an argument equal to log=true in any
        /// letter case. Init runs on the handler passed in, but the command line goes through this
        /// object's writer, so it is logged only when both are the same object, as in Main.
        /// </summary>
        public void StartupLogging( StartupExceptionHandler m_StartupExceptionHandler, string my_file_version_info )
        {
            string[] args = System.Environment.GetCommandLineArgs();

            int len = args.Length;
            bool log = false;

            for( int i = 1; i < len; i++ )
            {
                // LOG=True turns logging on; log=trueX or log = true does not.
                if( ( args[i].ToLower().StartsWith( "log=true")) && ( args[i].ToLower().CompareTo( "log=true") == 0 ))
                {
                    log = true;
                    break;
                }
            }

            if( log )
            {
                m_StartupExceptionHandler.Init( true, my_file_version_info );
                if( m_stream_writer != null )
                    m_stream_writer.WriteLine( string.Format( "Command line arguments: {0} at {1}", string.Join( ";", args), System.DateTime.Now.ToString()));
            }
            else
            {
                m_StartupExceptionHandler.Init( false, null );
            }
            m_StartupExceptionHandler.SetStartupState( TStartUpStates.eBeginStartup );
        }
	    
    }

    static class Program
    {
        [STAThread]
        static void Main( string[] args )
        {
            StartupExceptionHandler sh = new StartupExceptionHandler();
            string file_ver = Application.ProductVersion;

            // initialize the startup exception handler inside which we handle logging
            // and any issues with application startup
            sh.StartupLogging( sh, file_ver );

            // ThreadException gets UI-thread exceptions only while the mode is CatchException, and
            // the AppDomain handler gets those from other threads; the mode must be set before any
            // window exists.
            Application.ThreadException += new ThreadExceptionEventHandler( FormFeedbackSubmission.UIThreadExceptionHandler );
            Application.SetUnhandledExceptionMode( UnhandledExceptionMode.CatchException );
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler( FormFeedbackSubmission.UnhandledExceptionHandler );

            // Each state set before and after a call brackets that step, so a log ending on a
            // given state shows which step failed or hung.
            sh.SetStartupState( TStartUpStates.eBeginSkins );

            Application.EnableVisualStyles();
            sh.SetStartupState( TStartUpStates.eBeginSkins1 );
            sh.SetStartupState( TStartUpStates.eBeginSkins2 );
            // Must run before the first window is created, so it stays ahead of the licensing and
            // splash forms.
            Application.SetCompatibleTextRenderingDefault(false);
            sh.SetStartupState( TStartUpStates.eBeginSkins3 );
            sh.SetStartupState( TStartUpStates.eBeginSkins4 );
            // Lets DevExpress forms draw skinned borders and title bars; the two Register calls
            // then make the extra skin sets available by name, and SetSkinStyle picks the default
            // one.
            DevExpress.Skins.SkinManager.EnableFormSkins();
            sh.SetStartupState( TStartUpStates.eBeginSkins5 );
            sh.SetStartupState( TStartUpStates.eBeginSkins6 );
            DevExpress.UserSkins.OfficeSkins.Register();
            sh.SetStartupState( TStartUpStates.eBeginSkins7 );
            sh.SetStartupState( TStartUpStates.eBeginSkins8 );
            DevExpress.UserSkins.BonusSkins.Register();
            sh.SetStartupState( TStartUpStates.eBeginSkins9 );
            sh.SetStartupState( TStartUpStates.eBeginSkins10 );
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");

            sh.SetStartupState( TStartUpStates.eBeginInitLicensing );
            RegistryHelper.InitializeCurrentUserKey();
            LicenseManager.InitFromRegistry();

            SHOW_FORM_REASON frm = LicenseManager.CheckAll();
            DialogResult result = DialogResult.Cancel;
            // Any dialog result other than OK returns from Main; after OK the license data is
            // reloaded from the registry and checked again.
            while( frm != SHOW_FORM_REASON.eNONE)
            {
                FormLicensing fromL = FormLicensing.GetInstance();
                result =  fromL.ShowDialog();
                if( result != DialogResult.OK)
                    return;
                LicenseManager.InitFromRegistry();
                frm = LicenseManager.CheckAll();
            }

            System.Configuration.Configuration appConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // The almeRio key must exist and hold true or false; a missing key or other text
            // throws here.
            bool isAlmeRio = Convert.ToBoolean( appConfig.AppSettings.Settings["almeRio"].Value);

            // Build the file version string for display on the splash screen.
            // The actual file version might contain spaces and text that need to trimmed.
            string file_version_info = Application.ProductVersion.Replace(",", ".");
            // For example a product version of 3,1, 0 becomes 3.1. 0 and then v 3.1.0.
            file_version_info = string.Format( "v {0}", file_version_info.Replace( " ", ""));
            
            FormSplash splash = new FormSplash( file_version_info, isAlmeRio );
            splash.Show();

            FormSplash.SetStatusText("Initializing session...");
            sh.SetStartupState( TStartUpStates.eBeginSessionInit );
            Session session = Session.CreateSession( Session.TSessionType.TDesktopSession, isAlmeRio );
            WPA30FormStatus.WPAStatusUtility.IsDesktopSession = true;
            sh.SetStartupState( TStartUpStates.eFinishedStartup );

            FormFeedbackSubmission.WPASession = session;
            
            // Handles pending window messages so the splash can paint before the slower steps,
            // since no message loop runs until Application.Run.
            Application.DoEvents();

            // License the NEVRON charting software
            Nevron.NLicense license = new Nevron.NLicense( "<NEVRON_LICENSE_KEY>");
            Nevron.NLicenseManager.Instance.SetLicense( license );
            Nevron.NLicenseManager.Instance.LockLicense = true;


            // test to see if we can actually initialize the MATLAB Libraries correctly
            // or report back that the 32 or 64 bit compiler runtime components need to be
            // installed

            try
            {
                MatlabUtilityCalculator.TestMatlabCalculatorInitialization();
            }
            catch( System.Exception )
            {
                string mode = "";
                // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the message names
                // the runtime build the process needs.
                if( IntPtr.Size == 4 )
                    mode = "32-bit";
                else
                    mode = "64-bit";
                MessageBox.Show( string.Format( "Failed to initialize MATLAB Compiler Runtime 8.0 ({0}). Please verify pre-requisites or reinstall.", mode ), "MATLAB Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            FormSplash.SetStatusText("Initializing UI culture...");
            sh.SetStartupState( TStartUpStates.eBeginCultureInit );
            // Only the current thread's cultures change, and each NumberFormat edit below alters
            // the CultureInfo object just assigned to that thread.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );
            sh.SetStartupState( TStartUpStates.eBeginCultureInit1 );
            sh.SetStartupState( TStartUpStates.eBeginCultureInit2 );
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            sh.SetStartupState( TStartUpStates.eBeginCultureInit3 );
            sh.SetStartupState( TStartUpStates.eBeginCultureInit4 );
            Thread.CurrentThread.CurrentCulture.NumberFormat.NaNSymbol = ""; // don't show NaN values, just show the blank string
            sh.SetStartupState( TStartUpStates.eBeginCultureInit5 );
            sh.SetStartupState( TStartUpStates.eBeginCultureInit6 );
            Thread.CurrentThread.CurrentUICulture.NumberFormat.NaNSymbol = ""; // don't show NaN values, just show the blank string
            sh.SetStartupState( TStartUpStates.eBeginCultureInit7 );
            sh.SetStartupState( TStartUpStates.eBeginCultureInit8 );
            // With zero currency digits the C format shows whole amounts, for example 1234.6 as
            // $1,235.
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits = 0;
            sh.SetStartupState( TStartUpStates.eBeginCultureInit9 );
            sh.SetStartupState( TStartUpStates.eBeginCulture10 );
            Thread.CurrentThread.CurrentUICulture.NumberFormat.CurrencyDecimalDigits = 0;
            sh.SetStartupState( TStartUpStates.eBeginCulture11 );
            sh.SetStartupState( TStartUpStates.eBeginCulture10 );
            // Pattern 1 places the minus sign before the symbol, so -1234 shows as -$1,234.
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyNegativePattern = 1;
            sh.SetStartupState( TStartUpStates.eBeginCulture11 );
            sh.SetStartupState( TStartUpStates.eBeginCulture12 );
            Thread.CurrentThread.CurrentUICulture.NumberFormat.CurrencyNegativePattern = 1;
            sh.SetStartupState( TStartUpStates.eBeginCulture13 );
            // Application.Run starts the message loop and blocks until FormMain closes, which ends
            // the program.
            Application.Run( new FormMain( session, sh, isAlmeRio ));
        }

        
    }
}
