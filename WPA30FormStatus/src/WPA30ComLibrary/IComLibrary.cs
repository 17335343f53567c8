/*
 * Declares a COM-visible interface, fixed by its GUID, for passing status text, progress values,
 * phase numbers, and weight matrices with utility values from an outside caller.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WPA30FormStatus;


namespace WPA30ComLibrary
{
    #region Interface
    [Guid("93351D30-6FCB-48A1-8561-03F355AEFB4B")]
    [ComVisible(true)]
    public interface IComLibrary
    {
        void SetStatusTextProgress(string status, int progress);
        int InterimUpdate(double[,] weights, double utility, double progressValue);
        int StatusUpdate(int phase);
        int InterimMVUpdate(double progressValue);
        int FinalUpdate(double[,] weights, double utility, double progressValue);
        /// <summary>
        /// Takes a lambda value where FinalUpdate takes a progress value.
        /// </summary>
        int FinalMVUpdate(double[,] weights, double utility, double lambda);
    }
    #endregion
}
