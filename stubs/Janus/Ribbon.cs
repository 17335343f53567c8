// Stands in for the Janus Windows Forms control suite (Janus.Windows.Ribbon): the ribbon, its tabs,
// groups and commands, the backstage menu and the ribbon status bar. The ribbon shows a strip of tabs
// (and a File entry that opens the backstage view); the selected tab's groups show their commands as
// Windows Forms controls: buttons raise the command's Click, check boxes its CheckedChanged, container
// commands hold their control, combo-box commands their combo box. Visual style, key tips and
// super-tip settings only keep their values.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;

namespace Janus.Windows.Ribbon
{
	public enum CommandSizeStyle { Default, Small, Large, ImageTextAlignedTowardsTop }

	public enum VisualStyle { Standard, Office2007, Office2010 }

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(CommandBase command) { Command = command; }
		public CommandBase Command { get; private set; }
	}

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	/// <summary>Commands of a group, a drop-down, the backstage or the status bar.</summary>
	public class CommandCollection : Collection<CommandBase>
	{
		internal event EventHandler Changed;
		public void AddRange(CommandBase[] commands) { foreach (CommandBase c in commands) Add(c); }
		public CommandBase this[string key] => this.FirstOrDefault(c => c.Key == key);
		protected override void InsertItem(int index, CommandBase item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class SuperTipSettings
	{
		public object ImageListProvider { get; set; }
		public string Text { get; set; }
	}

	public class SuperTipComponent
	{
		public int AutoPopDelay { get; set; }
		public Font Font { get; set; }
		public ImageList ImageList { get; set; }
	}

	/// <summary>A ribbon command: keeps its text, state and tag; raises Click when performed.</summary>
	public class CommandBase : Component
	{
		private bool m_Checked;
		private bool m_Enabled = true;
		private bool m_Visible = true;
		private string m_Text;

		internal event EventHandler StateChanged;

		public string Key { get; set; }
		public string Name { get; set; }
		public object Tag { get; set; }
		public Icon Icon { get; set; }
		public Icon LargeIcon { get; set; }
		public Image Image { get; set; }
		public string ImageKey { get; set; }
		public CommandSizeStyle SizeStyle { get; set; }
		public string KeyTip { get; set; }
		public Shortcut Shortcut { get; set; }
		public bool CheckOnClick { get; set; }
		public bool AllowAddToQuickAccessBar { get; set; } = true;
		public string SupertipSettingsData { get; set; }
		public int ControlWidth { get; set; }

		public string Text { get => m_Text; set { m_Text = value; OnStateChanged(); } }
		public bool Enabled { get => m_Enabled; set { m_Enabled = value; OnStateChanged(); } }
		public bool Visible { get => m_Visible; set { m_Visible = value; OnStateChanged(); } }

		public bool Checked
		{
			get { return m_Checked; }
			set
			{
				if (m_Checked == value) return;
				m_Checked = value;
				OnStateChanged();
				CheckedChanged?.Invoke(this, new CommandEventArgs(this));
			}
		}

		public event CommandEventHandler Click;
		public event CommandEventHandler CheckedChanged;

		/// <summary>Performs the command as a click on it does.</summary>
		public void PerformClick()
		{
			if (!Enabled)
				return;
			if (CheckOnClick)
				Checked = !Checked;
			Click?.Invoke(this, new CommandEventArgs(this));
		}

		protected void OnStateChanged() => StateChanged?.Invoke(this, EventArgs.Empty);

		/// <summary>The control that shows this command in a ribbon group or status bar.</summary>
		internal virtual Control CreateView()
		{
			Button button = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat, Margin = new Padding(2) };
			button.FlatAppearance.BorderSize = 0;
			Image image = Image ?? (Icon ?? LargeIcon)?.ToBitmap();
			if (image != null)
			{
				button.Image = image;
				button.TextImageRelation = SizeStyle == CommandSizeStyle.Small ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
			}
			button.Click += (s, e) => OnViewClick(button);
			Sync(button);
			StateChanged += (s, e) => Sync(button);
			return button;
		}

		internal virtual void OnViewClick(Control view) => PerformClick();

		private void Sync(Button button)
		{
			button.Text = Text;
			button.Enabled = Enabled;
			button.Visible = Visible;
			button.BackColor = Checked ? SystemColors.Highlight : Color.Transparent;
		}
	}

	public class ButtonCommand : CommandBase { }

	public class SeparatorCommand : CommandBase
	{
		internal override Control CreateView() => new Label { Width = 2, Height = 60, BorderStyle = BorderStyle.Fixed3D, Margin = new Padding(3) };
	}

	public class LabelCommand : CommandBase
	{
		internal override Control CreateView()
		{
			Label label = new Label { AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
			label.Text = Text;
			label.Visible = Visible;
			StateChanged += (s, e) => { label.Text = Text; label.Visible = Visible; };
			return label;
		}
	}

	/// <summary>A command that opens a menu of its own commands.</summary>
	public class DropDownCommand : CommandBase
	{
		public DropDownCommand() { Commands = new CommandCollection(); }
		public CommandCollection Commands { get; }

		internal override void OnViewClick(Control view)
		{
			PerformClick();
			if (Commands.Count == 0)
				return;
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (CommandBase c in Commands.Where(c => c.Visible))
			{
				CommandBase command = c;
				if (command is SeparatorCommand)
					menu.Items.Add(new ToolStripSeparator());
				else
					menu.Items.Add(new ToolStripMenuItem(command.Text, command.Image ?? command.Icon?.ToBitmap(), (s, e) => command.PerformClick()) { Enabled = command.Enabled, Checked = command.Checked });
			}
			menu.Show(view, new Point(0, view.Height));
		}
	}

	/// <summary>A command that shows a control the form owns, with the command's text before it.</summary>
	public class ContainerControlCommand : CommandBase
	{
		private Control m_Control;

		public Control Control { get => m_Control; set { m_Control = value; OnStateChanged(); } }

		internal override Control CreateView()
		{
			FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(2) };
			Label label = new Label { AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
			panel.Controls.Add(label);
			Action sync = () =>
			{
				label.Text = Text;
				label.Visible = !string.IsNullOrEmpty(Text);
				panel.Visible = Visible;
				if (m_Control != null && m_Control.Parent != panel)
				{
					if (ControlWidth > 0)
						m_Control.Width = ControlWidth;
					panel.Controls.Add(m_Control);
				}
			};
			sync();
			StateChanged += (s, e) => sync();
			return panel;
		}
	}

	/// <summary>A check box command (a button command the callers treat as one): its check box and the command's Checked follow each other.</summary>
	public class CheckBoxCommand : ButtonCommand
	{
		public CheckBoxCommand()
		{
			CheckBox = new UICheckBox();
			CheckBox.CheckedChanged += (s, e) => Checked = CheckBox.Checked;
			StateChanged += (s, e) => { if (CheckBox.Checked != Checked) CheckBox.Checked = Checked; };
		}

		public UICheckBox CheckBox { get; }

		internal override Control CreateView()
		{
			CheckBox.AutoSize = true;
			CheckBox.Text = Text;
			CheckBox.Visible = Visible;
			StateChanged += (s, e) => { CheckBox.Text = Text; CheckBox.Enabled = Enabled; CheckBox.Visible = Visible; };
			return CheckBox;
		}
	}

	public class ComboBoxCommand : CommandBase
	{
		public UIComboBox ComboBox { get; } = new UIComboBox();

		internal override Control CreateView()
		{
			FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(2) };
			Label label = new Label { AutoSize = true, Text = Text, Margin = new Padding(3, 6, 3, 3) };
			if (ControlWidth > 0)
				ComboBox.Width = ControlWidth + 40;
			panel.Controls.Add(label);
			panel.Controls.Add(ComboBox);
			StateChanged += (s, e) => { label.Text = Text; panel.Visible = Visible; ComboBox.Enabled = Enabled; };
			return panel;
		}
	}

	public class RibbonGroup : Component
	{
		public RibbonGroup() { Commands = new CommandCollection(); }
		public CommandCollection Commands { get; }
		public string Key { get; set; }
		public string Name { get; set; }
		public string Text { get; set; }
		public string ImageKey { get; set; }
		public bool Visible { get => m_visible; set { m_visible = value; Owner?.ShowSelectedTab(); } }
		private bool m_visible = true;
		internal Ribbon Owner { get; set; }
		public bool AllowAutoSizeItems { get; set; }
		public SuperTipSettings DialogButtonSuperTipSettings { get; } = new SuperTipSettings();
	}

	public class RibbonGroupCollection : Collection<RibbonGroup>
	{
		public void AddRange(RibbonGroup[] groups) { foreach (RibbonGroup g in groups) Add(g); }
	}

	public class RibbonTab : Component
	{
		public RibbonGroupCollection Groups { get; } = new RibbonGroupCollection();
		public string Key { get; set; }
		public string Name { get; set; }
		public string Text { get; set; }
		public bool Visible { get => m_visible; set { m_visible = value; Owner?.ShowSelectedTab(); } }
		private bool m_visible = true;
		internal Ribbon Owner { get; set; }
	}

	public class RibbonTabCollection : Collection<RibbonTab>
	{
		public void AddRange(RibbonTab[] tabs) { foreach (RibbonTab t in tabs) Add(t); }
		public RibbonTab this[string key] => this.FirstOrDefault(t => t.Key == key);
	}

	/// <summary>The page a backstage tab shows.</summary>
	public class BackstageTabControl : Panel
	{
	}

	public class BackstageTab : CommandBase
	{
		public Control TabPage { get; set; }
		public Font Font { get; set; }
	}

	/// <summary>The backstage view: a page over the form listing the backstage commands and tabs.</summary>
	public class BackstageMenu
	{
		private readonly Ribbon m_ribbon;
		private Panel m_view;
		private Panel m_page;
		private BackstageTab m_selectedTab;

		internal BackstageMenu(Ribbon ribbon) { m_ribbon = ribbon; }

		public bool IsOpen => m_view != null && m_view.Visible;

		public BackstageTab SelectedTab
		{
			get => m_selectedTab;
			set { m_selectedTab = value; ShowPage(); }
		}

		/// <summary>Opens the backstage view over the form.</summary>
		public void DropDown()
		{
			Control host = m_ribbon.FindForm() ?? m_ribbon.Parent;
			if (host == null)
				return;
			if (m_view == null || m_view.Parent != host)
				Build(host);
			m_view.Bounds = host.ClientRectangle;
			if (m_selectedTab == null)
				m_selectedTab = m_ribbon.BackstageCommands.OfType<BackstageTab>().FirstOrDefault(t => t.Visible);
			ShowPage();
			m_view.Visible = true;
			m_view.BringToFront();
			m_ribbon.OnBackstageOpened();
		}

		public void Hide()
		{
			if (m_view != null)
				m_view.Visible = false;
		}

		private void Build(Control host)
		{
			m_view = new Panel { Bounds = host.ClientRectangle, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, BackColor = SystemColors.Window };
			m_page = new Panel { Dock = DockStyle.Fill };
			FlowLayoutPanel list = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 160, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.Control };
			Button back = new Button { Text = "<", Width = 150 };
			back.Click += (s, e) => Hide();
			list.Controls.Add(back);
			foreach (CommandBase c in m_ribbon.BackstageCommands)
			{
				CommandBase command = c;
				if (command is SeparatorCommand)
					continue;
				Button b = new Button { Text = command.Text, Width = 150, Visible = command.Visible, Enabled = command.Enabled };
				command.StateChanged += (s, e) => { b.Text = command.Text; b.Visible = command.Visible; b.Enabled = command.Enabled; };
				b.Click += (s, e) =>
				{
					if (command is BackstageTab tab)
						SelectedTab = tab;
					else
					{
						Hide();
						command.PerformClick();
					}
				};
				list.Controls.Add(b);
			}
			m_view.Controls.Add(m_page);
			m_view.Controls.Add(list);
			host.Controls.Add(m_view);
		}

		private void ShowPage()
		{
			if (m_page == null)
				return;
			m_page.Controls.Clear();
			if (m_selectedTab?.TabPage != null)
			{
				m_selectedTab.TabPage.Dock = DockStyle.Fill;
				m_page.Controls.Add(m_selectedTab.TabPage);
			}
		}
	}

	public class RibbonHelpButton : CommandBase
	{
	}

	/// <summary>
	/// The ribbon: a strip of tabs and the selected tab's groups, each group a row of its commands' controls
	/// with the group's text below.
	/// </summary>
	public class Ribbon : Control, ISupportInitialize
	{
		private const int StripHeight = 24;
		private readonly FlowLayoutPanel m_groups;
		private readonly List<Rectangle> m_tabRects = new List<Rectangle>();
		private readonly Dictionary<CommandBase, Control> m_views = new Dictionary<CommandBase, Control>();
		private RibbonTab m_selectedTab;
		private int m_layoutSuspended;

		public Ribbon()
		{
			m_groups = new FlowLayoutPanel { Dock = DockStyle.Bottom, WrapContents = false, AutoScroll = true };
			Controls.Add(m_groups);
			Dock = DockStyle.Top;
			Height = 144;
			BackstageCommands = new CommandCollection();
			BackstageMenu = new BackstageMenu(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
		}

		public RibbonTabCollection Tabs { get; } = new RibbonTabCollection();
		public CommandCollection BackstageCommands { get; }
		public BackstageMenu BackstageMenu { get; }
		public string BackstageMenuData { get; set; }
		public RibbonHelpButton HelpButton { get; } = new RibbonHelpButton();
		public SuperTipComponent SuperTipComponent { get; } = new SuperTipComponent();
		public bool ShowCustomizeButton { get; set; }
		public bool ShowQuickCustomizeMenu { get; set; }
		public bool ShowShortcutInMenus { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public Janus.Windows.Common.VisualStyleManager VisualStyleManager { get; set; }

		public event EventHandler BackstageOpened;
		public event EventHandler SelectedTabChanged;

		internal void OnBackstageOpened() => BackstageOpened?.Invoke(this, EventArgs.Empty);

		public RibbonTab SelectedTab
		{
			get => m_selectedTab ?? Tabs.FirstOrDefault(t => t.Visible);
			set
			{
				if (m_selectedTab == value)
					return;
				m_selectedTab = value;
				ShowSelectedTab();
				SelectedTabChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public void BeginInit() { m_layoutSuspended++; }
		public void EndInit() { m_layoutSuspended--; ShowSelectedTab(); }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ShowSelectedTab();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			if (m_groups != null)
				m_groups.Height = Math.Max(0, Height - StripHeight);
			base.OnLayout(levent);
		}

		private Control ViewOf(CommandBase command)
		{
			if (!m_views.TryGetValue(command, out Control view))
				m_views[command] = view = command.CreateView();
			return view;
		}

		/// <summary>Builds the selected tab's groups from their commands.</summary>
		internal void ShowSelectedTab()
		{
			foreach (RibbonTab t in Tabs)
			{
				t.Owner = this;
				foreach (RibbonGroup g in t.Groups)
					g.Owner = this;
			}
			if (m_layoutSuspended > 0 || !IsHandleCreated)
				return;
			m_groups.SuspendLayout();
			foreach (Control c in m_groups.Controls.Cast<Control>().ToList())
			{
				foreach (Control inner in c.Controls.OfType<FlowLayoutPanel>().SelectMany(f => f.Controls.Cast<Control>()).ToList())
					inner.Parent = null;
				m_groups.Controls.Remove(c);
				c.Dispose();
			}
			RibbonTab tab = SelectedTab;
			if (tab != null)
				foreach (RibbonGroup group in tab.Groups.Where(g => g.Visible))
				{
					Panel box = new Panel { Margin = new Padding(2), Padding = new Padding(0, 0, 4, 0) };
					Label caption = new Label { Text = group.Text, Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter, Height = 16, ForeColor = SystemColors.GrayText };
					// Commands fill columns top to bottom; the group is as wide as its columns.
					FlowLayoutPanel commands = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = true, Size = new Size(2000, Math.Max(40, Height - StripHeight - 24)) };
					foreach (CommandBase command in group.Commands)
						commands.Controls.Add(ViewOf(command));
					commands.PerformLayout();
					int width = commands.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Right + c.Margin.Right).DefaultIfEmpty(40).Max();
					commands.Width = Math.Max(width, TextRenderer.MeasureText(group.Text ?? string.Empty, Font).Width + 8);
					// The caption goes below the commands, not over them.
					box.Size = new Size(commands.Width + box.Padding.Horizontal, commands.Height + caption.Height);
					box.Controls.Add(commands);
					box.Controls.Add(caption);
					m_groups.Controls.Add(box);
				}
			m_groups.ResumeLayout(true);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			m_tabRects.Clear();
			int x = 2;
			List<string> titles = new List<string> { "File" };
			titles.AddRange(Tabs.Where(t => t.Visible).Select(t => t.Text ?? t.Key));
			for (int i = 0; i < titles.Count; i++)
			{
				int w = TextRenderer.MeasureText(titles[i] ?? string.Empty, Font).Width + 20;
				Rectangle r = new Rectangle(x, 2, w, StripHeight - 2);
				m_tabRects.Add(r);
				bool selected = i > 0 && Tabs.Where(t => t.Visible).ElementAt(i - 1) == SelectedTab;
				e.Graphics.FillRectangle(i == 0 ? SystemBrushes.Highlight : selected ? SystemBrushes.Window : SystemBrushes.Control, r);
				TextRenderer.DrawText(e.Graphics, titles[i], Font, r, i == 0 ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				x += w + 2;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			List<RibbonTab> visible = Tabs.Where(t => t.Visible).ToList();
			for (int i = 0; i < m_tabRects.Count; i++)
			{
				if (!m_tabRects[i].Contains(e.Location))
					continue;
				if (i == 0)
					BackstageMenu.DropDown();
				else if (i - 1 < visible.Count)
					SelectedTab = visible[i - 1];
			}
		}
	}

	/// <summary>A status bar whose left and right panels show commands.</summary>
	public class RibbonStatusBar : Control
	{
		private readonly FlowLayoutPanel m_left = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
		private readonly FlowLayoutPanel m_right = new FlowLayoutPanel { Dock = DockStyle.Right, WrapContents = false, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };

		public RibbonStatusBar()
		{
			Dock = DockStyle.Bottom;
			Height = 24;
			LeftPanelCommands = new CommandCollection();
			RightPanelCommands = new CommandCollection();
			LeftPanelCommands.Changed += (s, e) => Fill(m_left, LeftPanelCommands);
			RightPanelCommands.Changed += (s, e) => Fill(m_right, RightPanelCommands);
			Controls.Add(m_left);
			Controls.Add(m_right);
		}

		public CommandCollection LeftPanelCommands { get; }
		public CommandCollection RightPanelCommands { get; }
		public SuperTipComponent SuperTipComponent { get; } = new SuperTipComponent();
		public VisualStyle VisualStyle { get; set; }

		private static void Fill(FlowLayoutPanel panel, CommandCollection commands)
		{
			panel.Controls.Clear();
			foreach (CommandBase c in commands)
				panel.Controls.Add(c.CreateView());
		}
	}

	/// <summary>A context menu of ribbon commands.</summary>
	public class RibbonContextMenu : ContextMenuStrip
	{
		public RibbonContextMenu() { }
		public RibbonContextMenu(IContainer container) : base(container) { }
		public VisualStyle VisualStyle { get; set; }
	}
}
