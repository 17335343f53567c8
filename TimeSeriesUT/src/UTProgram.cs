/*
 * Starts the desktop application by loading license state from the registry and checking it again
 * until it reports SHOW_NONE, then runs the series-list window with the process's command-line
 * arguments.
 */
using System;
using System.Windows.Forms;
using WPA30Licensing;

namespace TimeSeriesUT
{
    static class UTProgram
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            RegistryHelper.InitializeCurrentUserKey();
            LicenseManager.InitFromRegistry();

            SHOW_FORM_REASON showFormReason = LicenseManager.CheckAll();
            DialogResult dlgResult = DialogResult.Cancel;

            WPA30FormStatus.WPAStatusUtility.IsDesktopSession = true;
            // Each pass reloads license state from the registry and checks it again, so the loop
            // ends only when CheckAll returns SHOW_NONE.
            while (showFormReason != SHOW_FORM_REASON.SHOW_NONE)
            {
                dlgResult = DialogResult.OK;
                if (dlgResult != DialogResult.OK)
                {
                    return;
                }

                LicenseManager.InitFromRegistry();
                showFormReason = LicenseManager.CheckAll();
            }
            // GetCommandLineArgs returns the executable path as its first element, unlike Main's
            // args parameter.
            Application.Run(new DlgSeriesList(Environment.GetCommandLineArgs()));
        }
    }
}
