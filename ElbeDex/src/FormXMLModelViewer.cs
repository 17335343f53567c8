/*
 * Shows a session's XML model by wiring a WFXMLViewController to this form's TreeView and its
 * initially hidden TreeList. The controller fills both controls when the form loads and is told
 * when the form closes. The form itself only tracks the last clicked node.
 */
using System;
using System.Windows.Forms;

using EvdeNor;
using WPA30Session;

namespace ElbeDex
{
    public partial class FormXmlModelViewer : Form
    {
        /// <summary>
        /// Set to -1 on load until a node is clicked, then holds the clicked node's position among
        /// its siblings.
        /// </summary>
        private int m_nodeIndex;
        private FormMain m_MainForm;
        private Session m_Session;
        private WFXMLViewController m_view_controller;

        private FormXmlModelViewer()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FormXmlModelViewer(FormMain mainForm, Session session)
        {
            InitializeComponent();
            m_MainForm = mainForm;
            m_Session = session;
            m_view_controller = new WFXMLViewController(session);
            m_view_controller.TreeView = this.m_trv_xmlmodel;
            m_view_controller.TreeList = this.m_treeList_XMLModelView;

            this.m_treeList_XMLModelView.Visible = false;
        }
        
        private void OnFormLoad(object sender, EventArgs e)
        {
            m_nodeIndex = -1;
            m_view_controller.RepopulateForm();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            m_view_controller.OnFormExit(  );
        }

        private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            m_nodeIndex = e.Node.Index;
        }

        private void OnAfterExpand(object sender, TreeViewEventArgs e)
        {
        }
    }
}
