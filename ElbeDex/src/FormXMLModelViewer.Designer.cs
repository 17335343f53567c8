namespace ElbeDex
{
    partial class FormXmlModelViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TreeView m_trv_xmlmodel;
        private DevExpress.XtraTreeList.TreeList m_treeList_XMLModelView;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_treeListColumn_Description;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_treeListColumn_Value;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormXmlModelViewer));
            this.m_trv_xmlmodel = new System.Windows.Forms.TreeView();
            this.m_treeList_XMLModelView = new DevExpress.XtraTreeList.TreeList();
            this.m_treeListColumn_Description = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.m_treeListColumn_Value = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_treeList_XMLModelView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_trv_xmlmodel
            // 
            this.m_trv_xmlmodel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_trv_xmlmodel.Location = new System.Drawing.Point(0, 0);
            this.m_trv_xmlmodel.Name = "m_trv_xmlmodel";
            this.m_trv_xmlmodel.Size = new System.Drawing.Size(693, 331);
            this.m_trv_xmlmodel.TabIndex = 0;
            this.m_trv_xmlmodel.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterExpand);
            this.m_trv_xmlmodel.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
            // 
            // m_treeList_XMLModelView
            // 
            this.m_treeList_XMLModelView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.m_treeListColumn_Description,
            this.m_treeListColumn_Value});
            this.m_treeList_XMLModelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeList_XMLModelView.Location = new System.Drawing.Point(0, 331);
            this.m_treeList_XMLModelView.Name = "m_treeList_XMLModelView";
            this.m_treeList_XMLModelView.BeginUnboundLoad();
            this.m_treeList_XMLModelView.AppendNode(new object[2], -1);
            this.m_treeList_XMLModelView.EndUnboundLoad();
            this.m_treeList_XMLModelView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.m_treeList_XMLModelView.Size = new System.Drawing.Size(693, 362);
            this.m_treeList_XMLModelView.TabIndex = 1;
            this.m_treeList_XMLModelView.Visible = false;
            // 
            // m_treeListColumn_Description
            // 
            this.m_treeListColumn_Description.Caption = "Description";
            this.m_treeListColumn_Description.FieldName = "Description";
            this.m_treeListColumn_Description.MinWidth = 34;
            this.m_treeListColumn_Description.Name = "m_treeListColumn_Description";
            this.m_treeListColumn_Description.OptionsColumn.AllowEdit = false;
            this.m_treeListColumn_Description.OptionsColumn.AllowFocus = false;
            this.m_treeListColumn_Description.OptionsColumn.AllowMove = false;
            this.m_treeListColumn_Description.Visible = true;
            this.m_treeListColumn_Description.VisibleIndex = 0;
            // 
            // m_treeListColumn_Value
            // 
            this.m_treeListColumn_Value.Caption = "Value";
            this.m_treeListColumn_Value.FieldName = "Value";
            this.m_treeListColumn_Value.Name = "m_treeListColumn_Value";
            this.m_treeListColumn_Value.OptionsColumn.AllowEdit = false;
            this.m_treeListColumn_Value.OptionsColumn.AllowFocus = false;
            this.m_treeListColumn_Value.OptionsColumn.AllowMove = false;
            this.m_treeListColumn_Value.Visible = true;
            this.m_treeListColumn_Value.VisibleIndex = 1;
            //
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // FormXmlModelViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 693);
            this.Controls.Add(this.m_treeList_XMLModelView);
            this.Controls.Add(this.m_trv_xmlmodel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormXmlModelViewer";
            this.Text = "WPA Model Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.m_treeList_XMLModelView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
