using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Oli.Controls;

namespace EvdeNor
{
    /// <summary>
    /// A manager class for the grey semi-transparent feedback overlay that is shown when ViewController calls are in progress.
    /// </summary>
    public class FeedbackOverlay
    {
        /// <summary>
        /// The static instance of the FeedbackOverlay class.
        /// </summary>
        private static FeedbackOverlay instance;
        /// <summary>
        /// A PictureBox control to house the grey semi-transparent feedback image.
        /// </summary>
        private PictureBox m_pictureBox_FeedbackOverlay;
        /// <summary>
        /// A label to display feedback text on top of the feedback overlay.
        /// </summary>
        private Label m_label_FeedbackOverlay;

        /// <summary>
        /// Get a reference to the static instance of the FeedbackOverlay class, instantiating a singleton object if this is the first request.
        /// </summary>
        /// <returns>Reference to the static instance of the FeedbackOverlay class.</returns> 
        public static FeedbackOverlay GetInstance()
        {
            // The overlay is created on first request and reused, so every screen shares one
            // PictureBox and one Label; showing it on a second parent moves it there.
            if (instance == null)
            {
                instance = new FeedbackOverlay();
            }
            return instance;
        }

        /// <summary>
        /// A private constructor of the FeedbackOverlay class, which can only be called once by a static method.
        /// </summary>
        private FeedbackOverlay()
        {
            m_pictureBox_FeedbackOverlay = new PictureBox();
            m_label_FeedbackOverlay = new Label();

            var greySemiTransparentOverlay = Utility.GetGreySemiTransparentOverlay();
            m_pictureBox_FeedbackOverlay.Image = greySemiTransparentOverlay;
            m_pictureBox_FeedbackOverlay.BackColor = Color.Transparent;

            m_label_FeedbackOverlay.BackColor = Color.Transparent;
            m_label_FeedbackOverlay.Font = new Font("Microsoft Sans Serif", 16);
            m_label_FeedbackOverlay.ForeColor = Color.White;
            // The label is a child of the picture box, so it moves with the overlay whenever the
            // picture box is reparented and is drawn on top of the grey image.
            m_label_FeedbackOverlay.Parent = m_pictureBox_FeedbackOverlay;
            m_label_FeedbackOverlay.AutoSize = false;
            // Filling the picture box with centred text keeps the message in the middle however
            // large the parent control is.
            m_label_FeedbackOverlay.Dock = DockStyle.Fill;
            m_label_FeedbackOverlay.TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Show the FeedbackOverlay instance.
        /// </summary>
        /// <param name="parentControl">The control that will be the parent of the FeedbackOverlay.</param>
        /// <param name="feedbackText">Text to display on top of the FeedbackOverlay.</param>
        public void ShowFeedbackOverlay(Control parentControl, [Optional] string feedbackText)
        {
            // Setting the parent here moves the shared overlay onto whichever control is passed
            // in; only one control can show it at a time.
            m_pictureBox_FeedbackOverlay.Parent = parentControl;
            m_pictureBox_FeedbackOverlay.SizeMode = PictureBoxSizeMode.StretchImage;
            m_pictureBox_FeedbackOverlay.Dock = DockStyle.Fill;
            m_pictureBox_FeedbackOverlay.Visible = true;
            // Bringing it to the front is needed because the overlay is added after the parent's
            // own children and would otherwise sit behind them.
            m_pictureBox_FeedbackOverlay.BringToFront();

            // When no text is passed, the optional parameter is null and the label shows nothing,
            // leaving only the grey overlay.
            m_label_FeedbackOverlay.Text = feedbackText;
            m_label_FeedbackOverlay.Visible = true;
            m_label_FeedbackOverlay.BringToFront();
        }

        /// <summary>
        /// Hide the FeedbackOverlay instance.
        /// </summary>
        /// <param name="parentControl">The control that was the parent of the FeedbackOverlay.</param>
        public void HideFeedbackOverlay(Control parentControl)
        {
            // Detaching removes the overlay from whichever control holds it; the parentControl
            // argument is not used.
            m_pictureBox_FeedbackOverlay.Parent = null;
            m_pictureBox_FeedbackOverlay.SendToBack();
            m_pictureBox_FeedbackOverlay.Visible = false;

            m_label_FeedbackOverlay.SendToBack();
            m_label_FeedbackOverlay.Visible = false;
        }

        /// <summary>
        ///  Release references to the child PictureBox control, and the static instance of FeedbackOverlay object.
        /// </summary>
        public void OnViewControllerExit()
        {
            // After this call the next GetInstance builds a fresh overlay; any caller still
            // holding the old instance would fail on the null fields.
            m_pictureBox_FeedbackOverlay = null;
            m_label_FeedbackOverlay = null;
            instance = null;
        }
    }
}
