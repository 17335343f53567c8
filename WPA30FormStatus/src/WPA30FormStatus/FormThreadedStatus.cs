/*
 * A borderless 350x50 status window showing a label and a progress bar, implementing IStatusForm.
 * Callers either set the text and percent directly or enable the timer so the bar cycles without
 * real progress. Its full-scale methods do nothing, and its cancel check always reports false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Janus.Windows.UI.Dock;

namespace WPA30FormStatus {
	/// <summary>
	/// Windows Form for showing progress of long-running operations.
	/// </summary>
	public class FormThreadedStatus : Form, IStatusForm {
		private System.ComponentModel.IContainer components;
		private Janus.Windows.EditControls.UIProgressBar m_ProgressBar;
		private System.Windows.Forms.Label m_StatusLabel;
		private System.Windows.Forms.Timer m_tmr;
		private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
		private Janus.Windows.UI.Dock.UIPanel m_panel_Main;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_MainContainer;

		public FormThreadedStatus() {
			InitializeComponent();
		}

		public void SetStatusText(string text) {
			m_StatusLabel.Text = text;
		}

		public void EnableTimer(bool enabled) {
			m_tmr.Enabled = enabled;
		}

		/// <summary>
		/// The bar's Maximum is 120, not 100, so a value of 100 leaves it short of full.
		/// </summary>
		public void SetStatusProgress(int percent) {
			m_ProgressBar.Value = percent;
		}

		private void OnTimerTick(object sender, System.EventArgs e) {
			// Each 500 ms tick adds 5 and wraps at 120: 115 becomes 0, so one sweep takes 24
			// ticks, about 12 seconds.
			m_ProgressBar.Value = (m_ProgressBar.Value + 5) % (120);
		}

		public void StartTimer() {
			m_tmr.Enabled = true;
		}

		// Implement IStatusForm Interface

		public void FullScaleInitializeFormAndAssets(List<string> assets) {
		}

		public void FullScaleInterimUpdate(double[,] weights, double utility, double progressValue, bool isFinal) { }
		public void FullScaleStatusUpdate(int phase) { }
		public void FullScaleInterimMVUpdate(double progressValue) { }
		public bool IsCancelPressed() { return false; }

		// IStatusForm Delegation

		IAsyncResult IStatusForm.BeginInvoke(Delegate e) {
			// Other threads can use this to queue UI updates onto the form's thread.
			return this.BeginInvoke(e);
		}

		DialogResult IStatusForm.ShowDialog(IWin32Window e) {
			return ShowDialog(e);
		}

		void IStatusForm.Show(IWin32Window e) {
			Show(e);
		}

		void IStatusForm.Close() {
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.m_ProgressBar = new Janus.Windows.EditControls.UIProgressBar();
			this.m_StatusLabel = new System.Windows.Forms.Label();
			this.m_tmr = new System.Windows.Forms.Timer();
			this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager();
			this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_MainContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
			this.m_panel_Main.SuspendLayout();
			this.m_panel_MainContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ProgressBar
			// 
			this.m_ProgressBar.FlatBorderColor = System.Drawing.Color.White;
			this.m_ProgressBar.Location = new System.Drawing.Point(3, 22);
			this.m_ProgressBar.Maximum = 120;
			this.m_ProgressBar.Name = "m_ProgressBar";
			this.m_ProgressBar.Size = new System.Drawing.Size(342, 23);
			this.m_ProgressBar.TabIndex = 0;
			this.m_ProgressBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// m_StatusLabel
			// 
			this.m_StatusLabel.AutoSize = true;
			this.m_StatusLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_StatusLabel.Location = new System.Drawing.Point(0, 3);
			this.m_StatusLabel.Name = "m_StatusLabel";
			this.m_StatusLabel.Size = new System.Drawing.Size(0, 13);
			this.m_StatusLabel.TabIndex = 1;
			// 
			// m_tmr
			// 
			this.m_tmr.Interval = 500;
			this.m_tmr.Tick += new System.EventHandler(this.OnTimerTick);
			// 
			// m_panelManager
			// 
			this.m_panelManager.AllowPanelDrag = false;
			this.m_panelManager.AllowPanelDrop = false;
			this.m_panelManager.AllowPanelResize = false;
			this.m_panelManager.ContainerControl = this;
			this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.None;
			this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
			this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Visual;
			this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
			this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
			this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
			this.m_panelManager.PanelPadding.Bottom = 0;
			this.m_panelManager.PanelPadding.Left = 0;
			this.m_panelManager.PanelPadding.Right = 0;
			this.m_panelManager.PanelPadding.Top = 0;
			this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.VS2005;
			this.m_panel_Main.Id = new System.Guid("f92bf9a4-e678-4d1f-a556-8269a19bd3f3");
			this.m_panelManager.Panels.Add(this.m_panel_Main);
			this.m_panelManager.BeginPanelInfo();
			this.m_panelManager.AddDockPanelInfo(new System.Guid("f92bf9a4-e678-4d1f-a556-8269a19bd3f3"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(350, 50), true);
			this.m_panelManager.AddFloatingPanelInfo(new System.Guid("f92bf9a4-e678-4d1f-a556-8269a19bd3f3"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_panelManager.EndPanelInfo();
			// 
			// m_panel_Main
			// 
			this.m_panel_Main.InnerContainer = this.m_panel_MainContainer;
			this.m_panel_Main.Location = new System.Drawing.Point(0, 0);
			this.m_panel_Main.Name = "m_panel_Main";
			this.m_panel_Main.Size = new System.Drawing.Size(350, 50);
			this.m_panel_Main.TabIndex = 4;
			// 
			// m_panel_MainContainer
			// 
			this.m_panel_MainContainer.BackColor = System.Drawing.Color.White;
			this.m_panel_MainContainer.Controls.Add(this.m_ProgressBar);
			this.m_panel_MainContainer.Controls.Add(this.m_StatusLabel);
			this.m_panel_MainContainer.Location = new System.Drawing.Point(1, 1);
			this.m_panel_MainContainer.Name = "m_panel_MainContainer";
			this.m_panel_MainContainer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.m_panel_MainContainer.Size = new System.Drawing.Size(348, 48);
			this.m_panel_MainContainer.TabIndex = 0;
			// 
			// FormThreadedStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(350, 50);
			this.ControlBox = false;
			this.Controls.Add(this.m_panel_Main);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormThreadedStatus";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
			this.m_panel_Main.ResumeLayout(false);
			this.m_panel_MainContainer.ResumeLayout(false);
			this.m_panel_MainContainer.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
