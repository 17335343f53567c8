using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


using Oli.Utils;

using log4net;

//this control manages the display of recently opened files and 
//links for resources...it has a fixed width and builds a page full of links on the 
//page's panel1 mru array control...relies heavily on the BackstageViewLabel class 
//to manage the link calls, appearance and layout of the page


namespace ElbeDex
{
    public partial class RecentItemsControl : DevExpress.XtraEditors.XtraUserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private MRUArrayList mruFileList = null;
        private FormMain m_FormMain = null;

		public RecentItemsControl(bool almeRio)
		{
            InitializeComponent();

            Image img;
            // Index 2 is the GALLERA icon and index 1 the GALLATRO icon, matching the key names
            // set in InitializeComponent.
            if (almeRio){
                img = this.m_imageCollection_FileIcons.Images[2];
            }
            else
            {
                img = this.m_imageCollection_FileIcons.Images[1];
            }
            // The list builds its links on Panel1, using pin images 0 and 1.
            this.mruFileList = new MRUArrayList(this.m_MainContainer.Panel1, this.m_imageCollection_Pins.Images[0], this.m_imageCollection_Pins.Images[1], 
                img , false, true);
            
            this.mruFileList.LabelClicked += new EventHandler(mruFileList_LabelClicked);
		}

        void mruFileList_LabelClicked(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat(
                    "Entering: RecentItemsControl.mruFileList_LabelClicked(this = {{{0}}}, {{{1}}}, {{{2}}})",
                    this, sender, e);
            }

            // Hide the backstage menu before asking about leaving current work, so any prompt
            // ContinueNavigatingAway shows is not drawn behind the start screen.
            this.m_FormMain.m_ribbon_FormMain.BackstageMenu.Hide();
            if (this.m_FormMain.ContinueNavigatingAway(false))
            {
                // The clicked label sends the file path itself as sender, so the cast to string
                // depends on MRUArrayList raising the event that way.
                this.m_FormMain.DoOnLoadCaseFile((string)sender);
            }
        }

        public void InsertElement(string fileName)
        {
            this.mruFileList.InsertElement(fileName, this.m_FormMain.Session.Preferences);
        }

        public void RemoveElement(string fileName)
        {
            this.mruFileList.RemoveElement(fileName, this.m_FormMain.Session.Preferences);
        }

        /// <summary>
        /// Must run before any click, InsertElement or RemoveElement, because they all go through
        /// m_FormMain, which is null until this sets it.
        /// </summary>
        public void InitRecentFiles(FormMain formMain)
        {
            this.m_FormMain = formMain;
            this.mruFileList.Init(this.m_FormMain.Session.Preferences);
        }

        public Oli.Utils.MRUArrayList MRUFileList
        {
            get { return this.mruFileList; }
        }
    }
}
