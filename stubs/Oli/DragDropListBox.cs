// Stands in for Oli.Controls.DragDropListBox and DroppedEventArgs (an outside control library not served
// by any registry): a ListBox whose items can be dragged to another DragDropListBox; the target raises Dropped.
using System;
using System.Windows.Forms;

namespace Oli.Controls
{
    public class DroppedEventArgs : EventArgs
    {
        public DroppedEventArgs() { }
        public DroppedEventArgs(ListBox source, object[] items) { Source = source; DroppedItems = items; }
        public ListBox Source { get; private set; }
        public object[] DroppedItems { get; private set; }
    }

    public class DragDropListBox : ListBox
    {
        public event EventHandler<DroppedEventArgs> Dropped;

        public DragDropListBox()
        {
            AllowDrop = true;
            SelectionMode = SelectionMode.MultiExtended;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && SelectedItems.Count > 0 && IndexFromPoint(e.Location) != NoMatches)
                DoDragDrop(this, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = e.Data.GetDataPresent(typeof(DragDropListBox)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            DragDropListBox source = e.Data.GetData(typeof(DragDropListBox)) as DragDropListBox;
            if (source == null || source == this) return;
            object[] items = new object[source.SelectedItems.Count];
            source.SelectedItems.CopyTo(items, 0);
            Dropped?.Invoke(source, new DroppedEventArgs(source, items));
        }
    }
}
