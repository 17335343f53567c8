/*
 * Loads the session's message log into three grids and shows the chosen message in the detail grid
 * and call-stack box. LoadMessages builds one data set from m_Session and binds its all-messages,
 * outgoing and incoming tables to the combined grid and the two split grids. A click or focus
 * change in any grid goes through OnMessageListClick. That method resolves an ID and direction,
 * fetches the message from the session's log, and passes it to ShowExamineDockPanel. The spinner,
 * Refresh and Clear all reload through LoadMessages, using the spinner's current value.
 */
namespace ElbeDex {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    ///    Shows the messages recorded by the session's message log.
    /// </summary>
    public partial class FormMessageLog : System.Windows.Forms.Form {
        private FormMain m_MainForm;
        /// <summary>
        /// Every load, message lookup and clear goes through this session's MessageLog.
        /// </summary>
        private WPA30Session.Session m_Session;

        /// <summary>
        /// InitializeComponent must run first, because LoadMessages and SortGrid use the grids it
        /// creates. Recording starts before the first load, and that first load asks for 100
        /// messages whatever the spinner shows.
        /// </summary>
        public FormMessageLog(FormMain mainForm, WPA30Session.Session session) {
            InitializeComponent();
            m_MainForm = mainForm;
            m_Session = session;
            m_Session.StartRecording();
            LoadMessages(100);
            SortGrid();
        }

        /// <summary>
        /// One data set is built per call and the three grids bind to it through different
        /// DataMember tables, so they always show the same snapshot. The two totals come back
        /// through out parameters and overwrite the designer's label text.
        /// </summary>
        private void LoadMessages(int count) {
            int totalMessages = 0;
            int totalCalculations = 0;
            WPA30Session.MessageLogDataSet dataSet = m_Session.MessageLog.BuildDataSet(count, out totalMessages, out totalCalculations);
            m_lbl_total_msg_count.Text = "Total Msgs: " + totalMessages.ToString() + " Total Calcs: " + totalCalculations.ToString();
            m_grid_OutgoingMessages.DataSource = dataSet;
            m_grid_OutgoingMessages.DataMember = dataSet.OutgoingMessages.TableName;
            m_grid_IncomingMessages.DataSource = dataSet;
            m_grid_IncomingMessages.DataMember = dataSet.IncomingMessages.TableName;
            m_grid_Messages.DataSource = dataSet;
            m_grid_Messages.DataMember = dataSet.AllMessages.TableName;
        }

        /// <summary>
        /// Replaces the designer's ascending TimeStamp sort with descending sort by value, so the
        /// newest rows come first. Columns are looked up by the field name "TimeStamp", so renaming
        /// that field breaks this.
        /// </summary>
        private void SortGrid() {
            m_gridView_Messages.Columns["TimeStamp"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            m_gridView_Messages.Columns["TimeStamp"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            m_gridView_IncomingMessages.Columns["TimeStamp"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            m_gridView_IncomingMessages.Columns["TimeStamp"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            m_gridView_OutgoingMessages.Columns["TimeStamp"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            m_gridView_OutgoingMessages.Columns["TimeStamp"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }

        public void ResizeGrids() {
            int width = Size.Width;
            m_grid_OutgoingMessages.Width = width / 2;
        }

        /// <summary>
        /// A null message returns without changes, leaving the previous detail on screen. The
        /// view's columns 0 and 1 are indexed directly, so the table from ToDataTable needs at
        /// least two columns.
        /// </summary>
        private void ShowExamineDockPanel(WPA30Messaging.Message message) {
            if (message != null) {
                DataTable table = message.ToDataTable();
                m_grid_MessageDetail.DataSource = table;
                m_grid_MessageDetail.RefreshDataSource();
                GridView view = m_grid_MessageDetail.DefaultView as GridView;
                m_grid_MessageDetail.MainView = view;
                view.Columns[0].MaxWidth = 100;
                view.Columns[0].OptionsColumn.AllowEdit = false;
                view.Columns[1].OptionsColumn.AllowEdit = false;
                view.OptionsView.ShowGroupPanel = false;
                view.OptionsCustomization.AllowGroup = false;
                if (message.HasData(WPA30Messaging.TMessageData.CallStack)) {
                    m_rtf_CallStack.Text = message.GetData(WPA30Messaging.TMessageData.CallStack).ToString();
                    return;
                }
                m_rtf_CallStack.Text = "CallStack not available for available for this message type/direction";
            }
        }

        /// <summary>
        /// Each selected row is visited and the last non-null one wins; with rows 3 and 7 selected,
        /// row 7's ID is used. The split grids take their direction from which grid was clicked,
        /// and the combined grid reads it from its Direction column. If the ID stays -1, no row was
        /// found and the detail panes are not touched.
        /// </summary>
        private void OnMessageListClick(object sender, EventArgs e) {
            GridControl grid = sender as GridControl;
            GridView view = grid.DefaultView as GridView;
            int messageId = -1;
            string direction = "";
            int[] selectedRows = view.GetSelectedRows();
            DataRow row;
            foreach (int rowHandle in selectedRows) {
                row = view.GetDataRow(rowHandle);
                if (grid == m_grid_OutgoingMessages) {
                    if (row != null) {
                        messageId = (int)row["ID"];
                        direction = "Outgoing";
                    }
                } else if (grid == m_grid_IncomingMessages) {
                    if (row != null) {
                        messageId = (int)row["ID"];
                        direction = "Incoming";
                    }
                } else if (row != null) {
                    messageId = (int)row["ID"];
                    direction = row["Direction"].ToString();
                }
            }
            if (messageId != -1) {
                WPA30Messaging.Message message = WPA30Messaging.Message.NotHandledMessage;
                if (direction == "Outgoing") {
                    message = m_Session.MessageLog.GetIncomingMessage(messageId);
                } else {
                    message = m_Session.MessageLog.GetIncomingMessage(messageId);
                }
                ShowExamineDockPanel(message);
            }
        }

        private void OnFormMessageLogResize(object sender, EventArgs e) {
        }

        /// <summary>
        /// The spinner is limited to 1 to 10000 with IsFloatValue false, and its boxed decimal is
        /// unboxed before the cast to int.
        /// </summary>
        private void m_SpnMessageCount_EditValueChanged(object sender, EventArgs e) {
            LoadMessages((int)(decimal)m_SpnMessageCount.EditValue);
        }

        private void OnRefreshClicked(object sender, EventArgs e) {
            LoadMessages((int)(decimal)m_SpnMessageCount.EditValue);
        }

        /// <summary>
        /// Reloading after ClearAll refreshes the grids and totals so they show the emptied log.
        /// </summary>
        private void OnClearClick(object sender, EventArgs e) {
            m_Session.MessageLog.ClearAll();
            LoadMessages((int)(decimal)m_SpnMessageCount.EditValue);
        }

        /// <summary>
        /// Selecting only the focused row makes the click handler's loop see just that row. The
        /// click path is then reused, with the view's grid as the sender.
        /// </summary>
        private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            GridView view = sender as GridView;
            GridControl grid = view.GridControl;
            view.SelectRows(view.FocusedRowHandle, view.FocusedRowHandle);
            OnMessageListClick(grid, e);
        }

        private void OnShowSplitGridCheckedChanged(object sender, EventArgs e) {
            if (m_check_ShowSplitGrid.Checked) {
                m_PanelGroup_Messages.SelectPanel(m_panel_SplitMessages, false);
                return;
            }
            m_PanelGroup_Messages.SelectPanel(m_panel_MessageList, false);
        }

        private void mnuPopup_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                mnuPopup.Show();
            }
        }

        /// <summary>
        /// Both items act only on the combined grid. Copy Table selects every row, copies, then
        /// clears the selection, so any earlier selection is lost.
        /// </summary>
        private void mnuPopup_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            if (e.ClickedItem == CopySelectedRows) {
                m_gridView_Messages.CopyToClipboard();
                return;
            }
            if (e.ClickedItem == CopyTable) {
                m_gridView_Messages.SelectAll();
                m_gridView_Messages.CopyToClipboard();
                m_gridView_Messages.ClearSelection();
            }
        }
    }
}
