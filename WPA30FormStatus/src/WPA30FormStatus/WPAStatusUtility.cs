/*
 * Gives the application two static front ends over StatusUtility: WPAStatusUtility drives a
 * FormThreadedStatus, and WPAFullScaleFeedback drives a FormFullScaleFeedback. Because
 * StatusUtility keeps separate state per form type, these are two independent windows. Every call
 * does nothing unless IsDesktopSession is true, and the int-returning calls then return 0.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.UI.StatusBar;
using WPA30ComLibrary;


namespace WPA30FormStatus
{
	#region Public static methods
	public static class WPAStatusUtility
	{
        /// <summary>
        /// Shared by both classes; it starts false, so nothing is shown until it is set to true.
        /// </summary>
        public static bool IsDesktopSession = false;

        public static void Close()
		{
            if (IsDesktopSession)
            {
			    StatusUtility<FormThreadedStatus>.Close();
            }
		}

		public static void SetStatusTextProgress(string text, int progress)
		{
            if (IsDesktopSession)
            {
			    StatusUtility<FormThreadedStatus>.SetStatusTextProgress(text, progress);
            }
		}

		public static void SetStatusTextTimer(string text)
		{
            if (IsDesktopSession)
            {
			    StatusUtility<FormThreadedStatus>.SetStatusTextTimer(text);
            }
		}
	}
	#endregion

	public class WPAFullScaleFeedback
	{
		public static void Close()
		{
            if (WPAStatusUtility.IsDesktopSession)
            {
			    StatusUtility<FormFullScaleFeedback>.Close();
            }
		}

		public static void SetStatusTextProgress(string text, int progress)
		{
            if (WPAStatusUtility.IsDesktopSession)
            {
			    StatusUtility<FormFullScaleFeedback>.SetStatusTextProgress(text, progress);
            }
		}

		public static void SetStatusTextTimer(string text)
		{
            if (WPAStatusUtility.IsDesktopSession)
            {
			    StatusUtility<FormFullScaleFeedback>.SetStatusTextTimer(text);
            }
		}

		/// <summary>
		/// Opens the full-scale form with its timer enabled if it is not yet shown, then posts the
		/// asset list to it.
		/// </summary>
		public static void InitializeFormAndAssets(List<string> assets)
		{
            if (WPAStatusUtility.IsDesktopSession)
            {
			    StatusUtility<FormFullScaleFeedback>.FullScaleInitializeFormAndAssets( assets );
            }
		}

		public static int InterimUpdate( double[,] weights, double utility, double progressValue, bool isFinal )
		{
            // Stays 0 outside a desktop session, which is also the value StatusUtility returns
            // when cancel was pressed; otherwise the result comes from StatusUtility.
            int retVal = 0;
            if (WPAStatusUtility.IsDesktopSession)
            {
			    retVal = StatusUtility<FormFullScaleFeedback>.FullScaleInterimUpdate( weights, utility, progressValue, isFinal );
            }

            return retVal;
		}

		public static int StatusUpdate( int phase )
		{
            int retVal = 0;
            if (WPAStatusUtility.IsDesktopSession)
            {
			    retVal = StatusUtility<FormFullScaleFeedback>.FullScaleStatusUpdate( phase );
            }
            return retVal;
		}

		public static int InterimMVUpdate(double progressValue)
		{
            int retVal = 0;
            if (WPAStatusUtility.IsDesktopSession)
            {
			    retVal = StatusUtility<FormFullScaleFeedback>.FullScaleInterimMVUpdate( progressValue );
            }
            return retVal;
		}

		/// <summary>
		/// Forwards to StatusUtility, which creates the form if needed and returns only the cancel
		/// state, 1 or 0.
		/// </summary>
		public static int FinalMVUpdate(double[,] weights, double utility, double lambda)
		{
            int retVal = 0;
            if (WPAStatusUtility.IsDesktopSession)
            {
			    retVal = StatusUtility<FormFullScaleFeedback>.FullScaleFinalMVUpdate( weights, utility, lambda );
            }

            return retVal;
		}
	}

}
