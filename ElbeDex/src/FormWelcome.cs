/*
 * Shows a welcome page inside the main form, with buttons that either open an existing case or
 * start a new one through the main form. The constructor builds the designer layout first. If the
 * session's AlmeRioMode system preference is true, it then swaps in other images, hides the globe,
 * moves several controls and rewrites product and legal wording. In either case it ends by having
 * the main form set up its left navigation panel. The ISubForm hooks do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvdeNor;
using Janus.Windows.EditControls;

namespace ElbeDex
{
	public class FormWelcome : XtraUserControl,
											ISubForm
	{
		/// <summary>
		/// Set once in the constructor and used by both button handlers. The constructor
		/// dereferences it straight away, so passing null fails there.
		/// </summary>
		private FormMain	m_MainForm;

		private System.ComponentModel.IContainer					components;
		private DevExpress.XtraEditors.PanelControl					m_panel_MainInfo;
		private DevExpress.XtraEditors.LabelControl					m_label_Paragraph2;
		private Janus.Windows.UI.Dock.UIPanelManager				m_panelManager;
		private Janus.Windows.UI.Dock.UIPanel						m_panel_Welcome;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer			m_panel_WelcomeContainer;
		private System.Windows.Forms.PictureBox						m_pictureBox_LeftBar;
		private System.Windows.Forms.PictureBox						m_pictureBox_Heading;
		private System.Windows.Forms.PictureBox						m_pictureBox_Globe;
		private System.Windows.Forms.PictureBox						m_pictureBox_GreyBar;
		private System.Windows.Forms.PictureBox						m_pictureBox_GreyBarLeft;
		private DevExpress.XtraEditors.LabelControl					m_label_Paragraph3;
		private DevExpress.XtraEditors.LabelControl					m_label_line1;
		private System.Windows.Forms.PictureBox						m_pictureBox_WPAName;
		private DevExpress.XtraEditors.LabelControl					m_label_Paragraph1;
		private DevExpress.XtraEditors.LabelControl					m_label_Legal;
		private System.Windows.Forms.PictureBox						m_pictureBox_Line;
		private Janus.Windows.EditControls.UIButton					m_button_Open;
		private Janus.Windows.EditControls.UIButton					m_button_CreateNew;
		private DevExpress.XtraEditors.GroupControl					m_groupControl_mainContent;

		
		public FormWelcome( FormMain mainForm )
		{
			// Must run first: the branding code below reads and overwrites the images, positions
			// and texts the designer sets.
			InitializeComponent();
			
			m_MainForm = mainForm;

			//	Adjust the images displayed on the form to reflect
			//	the current brand.  If the partner brand is enabled then replace the images.
			if ( (bool)m_MainForm.ViewController.Session.Preferences.GetSystemPreference( WPA30Session.UserPreferences.TSystemPreferences.AlmeRioMode ) )
			{
				#region Heading Title, Image and location

				//	get the left aligned heading image
				Bitmap	AlmeRioHeading		= Utility.GetAlmeRioBannerLeftAlign();
				
				m_pictureBox_Heading.Image				= AlmeRioHeading;
				// The heading is docked Top, so its height decides where the Fill-docked main
				// panel starts below it.
				m_pictureBox_Heading.Height				= AlmeRioHeading.Height;
				
				Bitmap	AlmeRioHeadingBack	= Utility.GetAlmeRioBannerLeftAlignBackground();
				
				m_pictureBox_Heading.BackgroundImage	= AlmeRioHeadingBack;

				#endregion

				#region Left bar

				Bitmap	AlmeRioLeftBar		= Utility.GetAlmeRioWelcomeLeftBar();
				
				m_pictureBox_LeftBar.Image				= AlmeRioLeftBar;

				#endregion

				#region Adjusting Grey bar location
				
				// shifted up by 12 pixels
				m_pictureBox_GreyBarLeft.Location		= new System.Drawing.Point(m_pictureBox_GreyBarLeft.Location.X, m_pictureBox_GreyBarLeft.Location.Y - 12);

				#endregion

				#region Globe
				
				//	show/hide co-branding element 
				m_pictureBox_Globe.Visible				= false;

				#endregion
				
				#region Product Title and location

				Bitmap	ProductTitle					= Utility.GetPortfolioLabsTitle();

				// This picture box uses AutoSize, so it takes the new image's size, and the next
				// positioning step relies on ProductTitle.Width. Example: at X=3 with a
				// 270-pixel-wide title, line1 moves to 3+270+5=278.
				m_pictureBox_WPAName.Image				= ProductTitle;

				// shift the second line of the title so that it runs after the end of the product title
				m_label_line1.Location					= new System.Drawing.Point(m_pictureBox_WPAName.Location.X + ProductTitle.Width + 5, m_label_line1.Location.Y);


				string defaultProductName			= "Zenrifen Portfolio Advisor";
				string brandedProductName			= "GALLERA Portfolio Lab";
				string expectedTextWithRegMark		= defaultProductName + "®";
				
				// Replace is case-sensitive, so text without this exact phrase stays unchanged. A
				// null Text becomes empty.
				m_label_Paragraph2.Text					= (m_label_Paragraph2.Text == null) ? String.Empty : m_label_Paragraph2.Text.Replace("The " + expectedTextWithRegMark, brandedProductName );
				// Lower-case "the" here matches the designer text "<b>Start</b> using the Zenrifen
				// Portfolio Advisor®", which becomes "<b>Start</b> using GALLERA Portfolio Lab".
				m_label_Paragraph3.Text					= (m_label_Paragraph3.Text == null) ? String.Empty : m_label_Paragraph3.Text.Replace("the " + expectedTextWithRegMark, brandedProductName );

				#endregion

				#region Alter Legal wording

				// Only upper-case "ZENRIFEN" in the legal text is replaced.
				m_label_Legal.Text						= (m_label_Legal.Text == null) ? String.Empty : m_label_Legal.Text.Replace("ZENRIFEN", "ALMERIO GLOBAL EXCHANGE");

				#endregion

				#region Adjust LabelGroup

				// Moves the group to the legal label's X (36 in the designer, instead of 165) and
				// keeps its Y.
				m_groupControl_mainContent.Location	= new System.Drawing.Point(m_label_Legal.Location.X, m_groupControl_mainContent.Location.Y);

				#endregion


			}

			// Runs whether or not the branding branch ran, and passes null.
			m_MainForm.InitializeLeftNavigationPanel(null);
		}

		public static FormWelcome Create( FormMain mainForm )
		{
			return new FormWelcome(mainForm);  
		}		
		/// <summary>
		/// Wired to m_button_Open's Click in InitializeComponent.
		/// </summary>
		private void DoOnOpenCaseFileClick(object sender, EventArgs e)
		{
			m_MainForm.FileOpenDialog.ShowDialog();
		}

		private void DoOnNewCaseFileClick(object sender, EventArgs e)
		{
			// Wired to m_button_CreateNew's Click and hands the work to the main form with true.
			m_MainForm.DoOnStartNewCaseFile(true);

		}

		#region ISubForm Members

		public  void OnFormExit ()
		{
		}

		public  void OnFormStart ()
		{
		}

		#endregion

		protected override void Dispose( bool disposing )
		{
			// components also owns m_panelManager, which is constructed with it.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Nesting: the panel manager docks m_panel_Welcome into this control. Its inner container
		/// holds the left bar (docked Left), the heading (docked Top) and the main info panel
		/// (Fill), with the globe and left grey bar placed on top of them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWelcome));
			this.m_panel_MainInfo = new DevExpress.XtraEditors.PanelControl();
			this.m_groupControl_mainContent = new DevExpress.XtraEditors.GroupControl();
			this.m_label_line1 = new DevExpress.XtraEditors.LabelControl();
			this.m_pictureBox_WPAName = new System.Windows.Forms.PictureBox();
			this.m_label_Paragraph2 = new DevExpress.XtraEditors.LabelControl();
			this.m_label_Paragraph1 = new DevExpress.XtraEditors.LabelControl();
			this.m_label_Legal = new DevExpress.XtraEditors.LabelControl();
			this.m_pictureBox_Line = new System.Windows.Forms.PictureBox();
			this.m_button_Open = new Janus.Windows.EditControls.UIButton();
			this.m_button_CreateNew = new Janus.Windows.EditControls.UIButton();
			this.m_label_Paragraph3 = new DevExpress.XtraEditors.LabelControl();
			this.m_pictureBox_GreyBar = new System.Windows.Forms.PictureBox();
			this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
			this.m_panel_Welcome = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_WelcomeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_pictureBox_GreyBarLeft = new System.Windows.Forms.PictureBox();
			this.m_pictureBox_Globe = new System.Windows.Forms.PictureBox();
			this.m_pictureBox_Heading = new System.Windows.Forms.PictureBox();
			this.m_pictureBox_LeftBar = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_MainInfo)).BeginInit();
			this.m_panel_MainInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_groupControl_mainContent)).BeginInit();
			this.m_groupControl_mainContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_WPAName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Line)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_GreyBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Welcome)).BeginInit();
			this.m_panel_Welcome.SuspendLayout();
			this.m_panel_WelcomeContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_GreyBarLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Globe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Heading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_LeftBar)).BeginInit();
			this.SuspendLayout();
			// 
			// m_panel_MainInfo
			// 
			this.m_panel_MainInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_panel_MainInfo.Controls.Add(this.m_groupControl_mainContent);
			this.m_panel_MainInfo.Controls.Add(this.m_label_Legal);
			this.m_panel_MainInfo.Controls.Add(this.m_pictureBox_Line);
			this.m_panel_MainInfo.Controls.Add(this.m_button_Open);
			this.m_panel_MainInfo.Controls.Add(this.m_button_CreateNew);
			this.m_panel_MainInfo.Controls.Add(this.m_label_Paragraph3);
			this.m_panel_MainInfo.Controls.Add(this.m_pictureBox_GreyBar);
			this.m_panel_MainInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panel_MainInfo.Location = new System.Drawing.Point(170, 122);
			this.m_panel_MainInfo.LookAndFeel.SkinName = "Office 2010 Black";
			this.m_panel_MainInfo.LookAndFeel.UseDefaultLookAndFeel = false;
			this.m_panel_MainInfo.LookAndFeel.UseWindowsXPTheme = true;
			this.m_panel_MainInfo.Name = "m_panel_MainInfo";
			this.m_panel_MainInfo.Size = new System.Drawing.Size(718, 581);
			this.m_panel_MainInfo.TabIndex = 4;
			// 
			// m_groupControl_mainContent
			// 
			this.m_groupControl_mainContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_groupControl_mainContent.Controls.Add(this.m_label_line1);
			this.m_groupControl_mainContent.Controls.Add(this.m_pictureBox_WPAName);
			this.m_groupControl_mainContent.Controls.Add(this.m_label_Paragraph2);
			this.m_groupControl_mainContent.Controls.Add(this.m_label_Paragraph1);
			this.m_groupControl_mainContent.Location = new System.Drawing.Point(165, 33);
			this.m_groupControl_mainContent.Name = "m_groupControl_mainContent";
			this.m_groupControl_mainContent.Size = new System.Drawing.Size(498, 224);
			this.m_groupControl_mainContent.TabIndex = 14;
			this.m_groupControl_mainContent.Text = "groupControl1";
			// 
			// m_label_line1
			// 
			this.m_label_line1.AllowHtmlString = true;
			this.m_label_line1.Appearance.Font = new System.Drawing.Font("Verdana", 10F);
			this.m_label_line1.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_label_line1.Location = new System.Drawing.Point(279, 6);
			this.m_label_line1.Name = "m_label_line1";
			this.m_label_line1.Size = new System.Drawing.Size(156, 17);
			this.m_label_line1.TabIndex = 8;
			this.m_label_line1.Text = "is a suite of investment";
			// 
			// m_pictureBox_WPAName
			// 
			this.m_pictureBox_WPAName.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_WPAName.Image")));
			this.m_pictureBox_WPAName.Location = new System.Drawing.Point(3, 3);
			this.m_pictureBox_WPAName.Name = "m_pictureBox_WPAName";
			this.m_pictureBox_WPAName.Size = new System.Drawing.Size(270, 20);
			this.m_pictureBox_WPAName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.m_pictureBox_WPAName.TabIndex = 7;
			this.m_pictureBox_WPAName.TabStop = false;
			// 
			// m_label_Paragraph2
			// 
			this.m_label_Paragraph2.AllowHtmlString = true;
			this.m_label_Paragraph2.Appearance.Font = new System.Drawing.Font("Verdana", 10F);
			this.m_label_Paragraph2.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_label_Paragraph2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.m_label_Paragraph2.Location = new System.Drawing.Point(4, 99);
			this.m_label_Paragraph2.Name = "m_label_Paragraph2";
			this.m_label_Paragraph2.Size = new System.Drawing.Size(443, 95);
			this.m_label_Paragraph2.TabIndex = 4;
			this.m_label_Paragraph2.Text = resources.GetString("m_label_Paragraph2.Text");
			// 
			// m_label_Paragraph1
			// 
			this.m_label_Paragraph1.AllowHtmlString = true;
			this.m_label_Paragraph1.Appearance.Font = new System.Drawing.Font("Verdana", 10F);
			this.m_label_Paragraph1.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_label_Paragraph1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.m_label_Paragraph1.Location = new System.Drawing.Point(4, 11);
			this.m_label_Paragraph1.Name = "m_label_Paragraph1";
			this.m_label_Paragraph1.Size = new System.Drawing.Size(443, 92);
			this.m_label_Paragraph1.TabIndex = 6;
			this.m_label_Paragraph1.Text = resources.GetString("m_label_Paragraph1.Text");
			// 
			// m_label_Legal
			// 
			this.m_label_Legal.AllowHtmlString = true;
			this.m_label_Legal.Appearance.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_label_Legal.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_label_Legal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.m_label_Legal.Location = new System.Drawing.Point(36, 378);
			this.m_label_Legal.Name = "m_label_Legal";
			this.m_label_Legal.Size = new System.Drawing.Size(571, 46);
			this.m_label_Legal.TabIndex = 13;
			this.m_label_Legal.Text = resources.GetString("m_label_Legal.Text");
			// 
			// m_pictureBox_Line
			// 
			this.m_pictureBox_Line.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_Line.BackgroundImage")));
			this.m_pictureBox_Line.Location = new System.Drawing.Point(38, 302);
			this.m_pictureBox_Line.Name = "m_pictureBox_Line";
			this.m_pictureBox_Line.Size = new System.Drawing.Size(600, 1);
			this.m_pictureBox_Line.TabIndex = 12;
			this.m_pictureBox_Line.TabStop = false;
			// 
			// m_button_Open
			// 
			this.m_button_Open.HighlightActiveButton = false;
			this.m_button_Open.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_Open.Icon")));
			this.m_button_Open.Location = new System.Drawing.Point(206, 310);
			this.m_button_Open.Name = "m_button_Open";
			this.m_button_Open.ShowFocusRectangle = false;
			this.m_button_Open.Size = new System.Drawing.Size(159, 28);
			this.m_button_Open.TabIndex = 11;
			this.m_button_Open.Text = "Open an existing case";
			this.m_button_Open.VisualStyle = ((Janus.Windows.UI.VisualStyle)(7));
			this.m_button_Open.Click += new System.EventHandler(this.DoOnOpenCaseFileClick);
			// 
			// m_button_CreateNew
			// 
			this.m_button_CreateNew.HighlightActiveButton = false;
			this.m_button_CreateNew.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_CreateNew.Icon")));
			this.m_button_CreateNew.Location = new System.Drawing.Point(38, 310);
			this.m_button_CreateNew.Name = "m_button_CreateNew";
			this.m_button_CreateNew.ShowFocusRectangle = false;
			this.m_button_CreateNew.Size = new System.Drawing.Size(159, 28);
			this.m_button_CreateNew.TabIndex = 10;
			this.m_button_CreateNew.Text = "Create a new case";
			this.m_button_CreateNew.VisualStyle = ((Janus.Windows.UI.VisualStyle)(7));
			this.m_button_CreateNew.Click += new System.EventHandler(this.DoOnNewCaseFileClick);
			// 
			// m_label_Paragraph3
			// 
			this.m_label_Paragraph3.AllowHtmlString = true;
			this.m_label_Paragraph3.Appearance.Font = new System.Drawing.Font("Verdana", 10F);
			this.m_label_Paragraph3.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_label_Paragraph3.Location = new System.Drawing.Point(38, 281);
			this.m_label_Paragraph3.Name = "m_label_Paragraph3";
			this.m_label_Paragraph3.Size = new System.Drawing.Size(291, 17);
			this.m_label_Paragraph3.TabIndex = 9;
			this.m_label_Paragraph3.Text = "<b>Start</b> using the Zenrifen Portfolio Advisor®";
			// 
			// m_pictureBox_GreyBar
			// 
			this.m_pictureBox_GreyBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_pictureBox_GreyBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_GreyBar.BackgroundImage")));
			this.m_pictureBox_GreyBar.Location = new System.Drawing.Point(1, 352);
			this.m_pictureBox_GreyBar.Name = "m_pictureBox_GreyBar";
			this.m_pictureBox_GreyBar.Size = new System.Drawing.Size(718, 25);
			this.m_pictureBox_GreyBar.TabIndex = 5;
			this.m_pictureBox_GreyBar.TabStop = false;
			// 
			// m_panelManager
			// 
			this.m_panelManager.AllowPanelDrag = false;
			this.m_panelManager.AllowPanelDrop = false;
			this.m_panelManager.ContainerControl = this;
			this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = ((Janus.Windows.UI.Dock.ActiveCaptionMode)(3));
			this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
			this.m_panelManager.DefaultPanelSettings.CaptionStyle = ((Janus.Windows.UI.Dock.PanelCaptionStyle)(2));
			this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
			this.m_panelManager.VisualStyle = ((Janus.Windows.UI.Dock.PanelVisualStyle)(6));
			this.m_panel_Welcome.Id = new System.Guid("68aef746-40df-497f-8b89-e4a4c060360d");
			this.m_panelManager.Panels.Add(this.m_panel_Welcome);
			// 
			// Design Time Panel Info:
			// 
			this.m_panelManager.BeginPanelInfo();
			this.m_panelManager.AddDockPanelInfo(new System.Guid("68aef746-40df-497f-8b89-e4a4c060360d"), ((Janus.Windows.UI.Dock.PanelDockStyle)(4)), new System.Drawing.Size(890, 727), true);
			this.m_panelManager.AddFloatingPanelInfo(new System.Guid("68aef746-40df-497f-8b89-e4a4c060360d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_panelManager.EndPanelInfo();
			// 
			// m_panel_Welcome
			// 
			this.m_panel_Welcome.InnerContainer = this.m_panel_WelcomeContainer;
			this.m_panel_Welcome.Location = new System.Drawing.Point(3, 3);
			this.m_panel_Welcome.Name = "m_panel_Welcome";
			this.m_panel_Welcome.Size = new System.Drawing.Size(890, 727);
			this.m_panel_Welcome.TabIndex = 4;
			this.m_panel_Welcome.Text = "Welcome";
			// 
			// m_panel_WelcomeContainer
			// 
			this.m_panel_WelcomeContainer.BackColor = System.Drawing.Color.White;
			this.m_panel_WelcomeContainer.Controls.Add(this.m_pictureBox_GreyBarLeft);
			this.m_panel_WelcomeContainer.Controls.Add(this.m_pictureBox_Globe);
			this.m_panel_WelcomeContainer.Controls.Add(this.m_panel_MainInfo);
			this.m_panel_WelcomeContainer.Controls.Add(this.m_pictureBox_Heading);
			this.m_panel_WelcomeContainer.Controls.Add(this.m_pictureBox_LeftBar);
			this.m_panel_WelcomeContainer.Location = new System.Drawing.Point(1, 23);
			this.m_panel_WelcomeContainer.Name = "m_panel_WelcomeContainer";
			this.m_panel_WelcomeContainer.Size = new System.Drawing.Size(888, 703);
			this.m_panel_WelcomeContainer.TabIndex = 0;
			// 
			// m_pictureBox_GreyBarLeft
			// 
			this.m_pictureBox_GreyBarLeft.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_GreyBarLeft.Image")));
			this.m_pictureBox_GreyBarLeft.Location = new System.Drawing.Point(0, 474);
			this.m_pictureBox_GreyBarLeft.Name = "m_pictureBox_GreyBarLeft";
			this.m_pictureBox_GreyBarLeft.Size = new System.Drawing.Size(175, 25);
			this.m_pictureBox_GreyBarLeft.TabIndex = 6;
			this.m_pictureBox_GreyBarLeft.TabStop = false;
			// 
			// m_pictureBox_Globe
			// 
			this.m_pictureBox_Globe.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_Globe.Image")));
			this.m_pictureBox_Globe.Location = new System.Drawing.Point(73, 155);
			this.m_pictureBox_Globe.Name = "m_pictureBox_Globe";
			this.m_pictureBox_Globe.Size = new System.Drawing.Size(236, 234);
			this.m_pictureBox_Globe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.m_pictureBox_Globe.TabIndex = 8;
			this.m_pictureBox_Globe.TabStop = false;
			// 
			// m_pictureBox_Heading
			// 
			this.m_pictureBox_Heading.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_Heading.BackgroundImage")));
			this.m_pictureBox_Heading.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_pictureBox_Heading.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_Heading.Image")));
			this.m_pictureBox_Heading.Location = new System.Drawing.Point(170, 0);
			this.m_pictureBox_Heading.Name = "m_pictureBox_Heading";
			this.m_pictureBox_Heading.Size = new System.Drawing.Size(718, 122);
			this.m_pictureBox_Heading.TabIndex = 6;
			this.m_pictureBox_Heading.TabStop = false;
			// 
			// m_pictureBox_LeftBar
			// 
			this.m_pictureBox_LeftBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_LeftBar.BackgroundImage")));
			this.m_pictureBox_LeftBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_pictureBox_LeftBar.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_LeftBar.Image")));
			this.m_pictureBox_LeftBar.Location = new System.Drawing.Point(0, 0);
			this.m_pictureBox_LeftBar.Name = "m_pictureBox_LeftBar";
			this.m_pictureBox_LeftBar.Size = new System.Drawing.Size(170, 703);
			this.m_pictureBox_LeftBar.TabIndex = 5;
			this.m_pictureBox_LeftBar.TabStop = false;
			// 
			// FormWelcome
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_panel_Welcome);
			this.LookAndFeel.SkinName = "Office 2010 Blue";
			this.Name = "FormWelcome";
			this.Size = new System.Drawing.Size(896, 733);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_MainInfo)).EndInit();
			this.m_panel_MainInfo.ResumeLayout(false);
			this.m_panel_MainInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_groupControl_mainContent)).EndInit();
			this.m_groupControl_mainContent.ResumeLayout(false);
			this.m_groupControl_mainContent.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_WPAName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Line)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_GreyBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Welcome)).EndInit();
			this.m_panel_Welcome.ResumeLayout(false);
			this.m_panel_WelcomeContainer.ResumeLayout(false);
			this.m_panel_WelcomeContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_GreyBarLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Globe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_Heading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_LeftBar)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
