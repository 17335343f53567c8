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

        /// <summary>Items dragged within the list move to where they are dropped.</summary>
        public bool AllowReorder { get; set; } = true;
        /// <summary>Lists exchange items only with lists of the same group.</summary>
        public string DragDropGroup { get; set; } = "";
        /// <summary>A drag from this list copies its items instead of moving them.</summary>
        public bool IsDragDropCopySource { get; set; }

        public DragDropListBox()
        {
            AllowDrop = true;
            SelectionMode = SelectionMode.MultiExtended;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && SelectedItems.Count > 0 && IndexFromPoint(e.Location) != NoMatches)
                DoDragDrop(this, IsDragDropCopySource ? DragDropEffects.Copy : DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            DragDropListBox source = e.Data.GetData(typeof(DragDropListBox)) as DragDropListBox;
            bool accepted = source != null && (source == this ? AllowReorder : source.DragDropGroup == DragDropGroup);
            e.Effect = !accepted ? DragDropEffects.None : source.IsDragDropCopySource ? DragDropEffects.Copy : DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            DragDropListBox source = e.Data.GetData(typeof(DragDropListBox)) as DragDropListBox;
            if (source == null) return;
            if (source == this)
            {
                // A drop inside the list moves the selected items to the drop position.
                if (!AllowReorder || DataSource != null) return;
                int index = IndexFromPoint(PointToClient(new System.Drawing.Point(e.X, e.Y)));
                object[] moved = new object[SelectedItems.Count];
                SelectedItems.CopyTo(moved, 0);
                foreach (object item in moved) Items.Remove(item);
                if (index < 0 || index > Items.Count) index = Items.Count;
                foreach (object item in moved) Items.Insert(index++, item);
                return;
            }
            if (source.DragDropGroup != DragDropGroup) return;
            object[] items = new object[source.SelectedItems.Count];
            source.SelectedItems.CopyTo(items, 0);
            Dropped?.Invoke(source, new DroppedEventArgs(source, items));
        }
    }
}
