using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ScreenShot
{
    /// <summary>
    /// Captures go through GDI into a bitmap that is copied into a managed Image; the caller owns
    /// each returned Image.
    /// </summary>
    public class ScreenCapture
    {
        /// <summary>
        /// Creates an Image object containing a screen shot of the entire desktop
        /// </summary>
        public Image CaptureScreen()
        {
            return CaptureWindow(User32.GetDesktopWindow());
        }

        /// <summary>
        /// GetWindowDC covers the whole window, including title bar and borders, matching the
        /// GetWindowRect size used below.
        /// </summary>
        public Image CaptureWindow(IntPtr handle)
        {
            // get the hDC of the target window
            IntPtr hdcSrc = User32.GetWindowDC(handle);
            // get the size
            User32.RECT windowRect = new User32.RECT();
            User32.GetWindowRect(handle, ref windowRect);
            // Screen coordinates, so left 100 and right 900 give a width of 800 pixels.
            int width = windowRect.right - windowRect.left;
            int height = windowRect.bottom - windowRect.top;
            // create a device context we can copy to
            IntPtr hdcDest = GDI32.CreateCompatibleDC(hdcSrc);
            // create a bitmap we can copy it to
            IntPtr hBitmap = GDI32.CreateCompatibleBitmap(hdcSrc, width, height);
            // select the bitmap object
            IntPtr hOld = GDI32.SelectObject(hdcDest, hBitmap);
            // bitblt over
            GDI32.BitBlt(hdcDest, 0, 0, width, height, hdcSrc, 0, 0, GDI32.SRCCOPY);
            // restore selection
            GDI32.SelectObject(hdcDest, hOld);
            // clean up 
            GDI32.DeleteDC(hdcDest);
            // Each handle is freed by its matching call: DeleteDC for CreateCompatibleDC,
            // ReleaseDC for GetWindowDC. The bitmap is selected out first so it is not deleted
            // while still selected into the DC.
            User32.ReleaseDC(handle, hdcSrc);
            // get a .NET image object for it
            Image img = Image.FromHbitmap(hBitmap);
            // free up the Bitmap object
            GDI32.DeleteObject(hBitmap);
            // FromHbitmap makes its own copy, which is why the GDI bitmap can be deleted before
            // returning.
            return img;
        }

        /// <summary>
        /// Captures a screen shot of the current window
        /// </summary>
        public Image CaptureCurrentWindow()
        {
            // Whatever window has focus, possibly from another process.
            IntPtr handle = User32.GetForegroundWindow();
            return CaptureWindow(handle);
        }

        /// <summary>
        /// Captures a screen shot of a specific window, and saves it to a file
        /// </summary>
        public void CaptureWindowToFile(IntPtr handle, string filename, System.Drawing.Imaging.ImageFormat format)
        {
            Image img = CaptureWindow(handle);
            // The format argument, not the file extension, decides the encoding.
            img.Save(filename, format);
        }

        /// <summary>
        /// Captures a screen shot of the current window, and saves it to a file
        /// </summary>
        public void CaptureCurrentWindowToFile(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            Image img = CaptureCurrentWindow();
            img.Save(filename, format);
        }

        /// <summary>
        /// Captures a screen shot of the entire desktop, and saves it to a file
        /// </summary>
        public void CaptureScreenToFile(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            Image img = CaptureScreen();
            img.Save(filename, format);
        }

        #region Carrier classes
        /// <summary>
        /// Helper class containing Gdi32 API functions
        /// </summary>
        private class GDI32
        {
    
           /// <summary>
           /// Raster operation that copies source pixels unchanged.
           /// </summary>
           public const int SRCCOPY = 0x00CC0020; // BitBlt dwRop parameter
           [DllImport("gdi32.dll")]
           public static extern bool BitBlt(IntPtr hObject,int nXDest,int nYDest,
            int nWidth,int nHeight,IntPtr hObjectSource,
            int nXSrc,int nYSrc,int dwRop);
           [DllImport("gdi32.dll")]
           public static extern IntPtr CreateCompatibleBitmap (IntPtr hDC,int nWidth,
            int nHeight);
           [DllImport("gdi32.dll")]
           public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
           [DllImport("gdi32.dll")]
           public static extern bool DeleteDC(IntPtr hDC);
           [DllImport("gdi32.dll")]
           public static extern bool DeleteObject(IntPtr hObject);
           [DllImport("gdi32.dll")]
           public static extern IntPtr SelectObject(IntPtr hDC,IntPtr hObject);
        }

        /// <summary>
        /// Helper class containing User32 API functions
        /// </summary>
        private class User32
        {
           /// <summary>
           /// Sequential layout keeps the field order Win32 expects: left, top, right, bottom.
           /// </summary>
           [StructLayout(LayoutKind.Sequential)] 
           public struct RECT
           {
              public int left;
              public int top;
              public int right;
              public int bottom; 
           }
           [DllImport("user32.dll")]
           public static extern IntPtr GetDesktopWindow();
           [DllImport("user32.dll")]
           public static extern IntPtr GetWindowDC(IntPtr hWnd);
           [DllImport("user32.dll")]
           public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
           [DllImport("user32.dll")]
           public static extern IntPtr GetWindowRect(IntPtr hWnd,ref RECT rect);
           [DllImport("user32.dll")]
           public static extern IntPtr GetForegroundWindow();
        }
#endregion
    }
}
