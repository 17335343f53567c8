/*
 * Borderless pop-up that lists ticker matches beside its owner form. The constructor loads a
 * tab-separated ticker list through TickerNameResolver. UpdateTicker and UpdateDescription show
 * the form, place it against the owner's right edge and rebind the grid to the search results.
 * Double-clicking a row sends its first two cells back to the owner when the owner is a
 * DlgSeriesDesc or DlgSeriesList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;


namespace TimeSeriesUT
{
	/// <summary>
	/// Pop up form that helps to lookup appropriate ticker
	/// </summary>
	public class TSFormTickerLookup : System.Windows.Forms.Form
	{
        public TickerNameResolver tickerResolver;
        
		private System.ComponentModel.IContainer components = null;
		private Janus.Windows.GridEX.GridEX m_datagrid_ticker;
		
        public TSFormTickerLookup(Form owner)
		{
			// Owner is set here because MoveForm and the double-click handler both read it.
			Owner = owner;
			tickerResolver = new TickerNameResolver (System.Windows.Forms.Application.StartupPath + @"\DataFiles\TickerList-Tabbed.txt");
            InitializeComponent();
		}
		public void UpdateTicker(string search)
		{
			this.Show();
			MoveForm();
			m_datagrid_ticker.DataSource = tickerResolver.SearchTicker(search);
			// Rebuilds the grid columns from the newly bound data source.
			m_datagrid_ticker.RetrieveStructure();
		}
		public void UpdateDescription(string search)
		{
			this.Show();
			MoveForm();
			m_datagrid_ticker.DataSource = tickerResolver.SearchDescription(search);
			m_datagrid_ticker.RetrieveStructure();
		}
		public void MoveForm()
		{
			Point pos;
			Point owner_position = Owner.Location;
			// The top-left corner goes to the owner's right edge at the owner's top. An owner at
			// (100, 50) that is 400 wide puts this form at (500, 50); StartPosition is Manual, so
			// this location holds.
			pos = new Point (owner_position.X + Owner.Width, Owner.Location.Y);
			Location = pos;
		}

        private void tickergrid_onRowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            DataRowView rowView = (DataRowView)e.Row.DataRow;
            // Dispatches on the owner's runtime type name; any other owner type is ignored.
            String str = Owner.GetType().Name;
            if (str.Equals("DlgSeriesDesc"))
            {
                ((DlgSeriesDesc)Owner).UpdateCompanyTicker((String)rowView[0], (String)rowView[1]);
                return;
            }
            if (str.Equals("DlgSeriesList"))
            {
                ((DlgSeriesList)Owner).UpdateCompanyTicker((String)rowView[0], (String)rowView[1]);
                return;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_datagrid_ticker = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.m_datagrid_ticker)).BeginInit();
            this.SuspendLayout();
            // 
            // m_datagrid_ticker
            // 
            this.m_datagrid_ticker.AcceptsEscape = false;
            this.m_datagrid_ticker.AllowColumnDrag = false;
            this.m_datagrid_ticker.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.m_datagrid_ticker.AlternatingColors = true;
            this.m_datagrid_ticker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_datagrid_ticker.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.m_datagrid_ticker.ExpandableGroups = Janus.Windows.GridEX.InheritableBoolean.False;
            this.m_datagrid_ticker.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.m_datagrid_ticker.GroupByBoxVisible = false;
            this.m_datagrid_ticker.Location = new System.Drawing.Point(0, 0);
            this.m_datagrid_ticker.Name = "m_datagrid_ticker";
            this.m_datagrid_ticker.Size = new System.Drawing.Size(350, 308);
            this.m_datagrid_ticker.TabIndex = 0;
            this.m_datagrid_ticker.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.tickergrid_onRowDoubleClick);
            // 
            // TSFormTickerLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 308);
            this.ControlBox = false;
            this.Controls.Add(this.m_datagrid_ticker);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 250);
            this.Name = "FormTickerLookup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormTickerLookup";
            ((System.ComponentModel.ISupportInitialize)(this.m_datagrid_ticker)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
