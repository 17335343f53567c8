/*
 * Exposes a COM-creatable object that forwards each call unchanged to static methods of
 * WPAFullScaleFeedback and returns their integer results. The object keeps no state of its own
 * between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WPA30FormStatus;

namespace WPA30ComLibrary
{
    /// <summary>
    /// ClassInterfaceType.None exposes to COM clients only the members of IComLibrary, and the
    /// ProgId lets late-bound clients create the object by name.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8B73A4CA-CDDD-4574-92AE-A4709930D8DC")]
    [ProgId("WPA30ComLibrary.ComLibrary")]
    public class ComLibrary : IComLibrary
    {
        public void SetStatusTextProgress(string status, int progress)
        {
            WPAFullScaleFeedback.SetStatusTextProgress(status, progress);
        }
        public int InterimUpdate(double[,] weights, double utility, double progressValue)
        {
            return WPAFullScaleFeedback.InterimUpdate(weights, utility, progressValue, false);
        }
        public int FinalUpdate(double[,] weights, double utility, double progressValue)
        {
            // Uses the same InterimUpdate routine as the interim call, and differs from it only by
            // passing true as the last argument.
            return WPAFullScaleFeedback.InterimUpdate(weights, utility, progressValue, true);
        }
        private int count = 0;
        public int StatusUpdate(int phase)
        {
            return WPAFullScaleFeedback.StatusUpdate(phase);
        }
        public int InterimMVUpdate(double progressValue)
        {
            return WPAFullScaleFeedback.InterimMVUpdate(progressValue);
        }
        public int FinalMVUpdate(double[,] weights, double utility, double lambda)
        {
            return WPAFullScaleFeedback.FinalMVUpdate(weights, utility, lambda);
        }

    }
    
    
}
