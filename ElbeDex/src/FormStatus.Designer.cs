#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

#endregion Using Directives

namespace ElbeDex
{
    //*******************************************************************************
    /// Wealth and Income Analysis status dialog.
    //*******************************************************************************

    public class FormStatus : System.Windows.Forms.Form
    {
        #region Member Data

        private delegate void UpdateStatusWMsgDelegate(String message, int status);
        private UpdateStatusWMsgDelegate m_update_status_w_msg_delegate;
        private delegate int GetStatusDelegate();
        private GetStatusDelegate m_get_status_delegate;
        private delegate void CloseStatusDelegate();
        private CloseStatusDelegate m_close_status_delegate;
        private delegate bool GetStatusVisibleDelegate();
        private GetStatusVisibleDelegate m_get_status_visible_delegate;

        private static FormStatus m_instance;
        private PointF m_main_point;
        private System.Threading.ManualResetEvent m_shown = new System.Threading.ManualResetEvent(false);
        
        #endregion Member Data

        #region Public/Protected Methods

        public FormStatus()
        {
            InitializeComponent();

            // Create delegate to close the dialog from another thread.
            m_close_status_delegate = new CloseStatusDelegate(CloseStatusUI);
            Shown += delegate { m_shown.Set(); };
        }

        public static FormStatus Instance()
        {
            // Delay creation of Form as long as possible
            if (m_instance == null)
            {
                m_instance = new FormStatus();
            }
            return m_instance;
        }

        public void ShowStatusWait(String message, PointF main_point)
        {
            // Set the incoming message on the status label
            m_lbl_message.Text = message;

            // Store off main UI location
            m_main_point = main_point;
            
            // Spawn StatusWaitThreadHelper() in a new thread
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.StatusWaitThreadHelper));
            thread.Start();

            // Wait until the dialog is shown: a close before its window exists fails (ignored) and
            // would leave it open.
            m_shown.WaitOne();
        }

        public void StatusWaitThreadHelper()
        {
            // Set initial progress bar value (progress bar will leave completely filled)
            m_pgb_progress.Value = 0;

            // Start timer thread
            m_tmr.Enabled = true;

            m_tmr.Interval = 1000;

            // Show dialog only if not already
            if (Visible == false)
            {
                //Set the location of the Form ***** ensure StartPosition set
                StartPosition = FormStartPosition.Manual;
                Location = new Point((int)Math.Round(m_main_point.X - 152), (int)Math.Round(m_main_point.Y - 55));
                ShowDialog();
            }
        }

        public void CloseStatus()
        {
            try
            {
                Invoke(m_close_status_delegate);
            }
            catch (Exception)
            {
            }
        }

        public void CloseStatusWait()
        {
            try
            {
                m_tmr.Interval = 500;
                m_tmr.Enabled = false;
                Invoke(m_close_status_delegate);
            }
            catch (Exception)
            {
            }
        }
        public void CloseStatusUI()
        {
            Close();
            m_instance = null;
        }
        
        #endregion Public/Protected Methods

        #region Event Handlers

        private void OnTimerTick(object sender, EventArgs e)
        {
            if (m_pgb_progress.Value + 5 > 100)
            {
                m_pgb_progress.Value = 5;
            }
            else
            {
                m_pgb_progress.Value += 5;
            }
        }
        #endregion Event Handlers

        #region Component Designer code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_pgb_progress = new Janus.Windows.EditControls.UIProgressBar();
            this.m_tmr = new System.Windows.Forms.Timer(this.components);
            this.m_lbl_message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_pgb_progress
            // 
            this.m_pgb_progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pgb_progress.Location = new System.Drawing.Point(0, 17);
            this.m_pgb_progress.Name = "m_pgb_progress";
            this.m_pgb_progress.Size = new System.Drawing.Size(511, 23);
            this.m_pgb_progress.TabIndex = 0;
            // 
            // m_tmr
            // 
            this.m_tmr.Interval = 500;
            this.m_tmr.Tick += new System.EventHandler(this.OnTimerTick);
            // 
            // m_lbl_message
            // 
            this.m_lbl_message.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lbl_message.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_message.Name = "m_lbl_message";
            this.m_lbl_message.Size = new System.Drawing.Size(511, 13);
            this.m_lbl_message.TabIndex = 1;
            this.m_lbl_message.Text = "Calculating Wealth and Income Analysis - Current Portfolio";
            // 
            // FormStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 40);
            this.ControlBox = false;
            this.Controls.Add(this.m_lbl_message);
            this.Controls.Add(this.m_pgb_progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStatus";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion Component Designer code

        private Janus.Windows.EditControls.UIProgressBar m_pgb_progress;
        private System.Windows.Forms.Label m_lbl_message;
        private System.Windows.Forms.Timer m_tmr;
        private System.ComponentModel.IContainer components;

    }
}
