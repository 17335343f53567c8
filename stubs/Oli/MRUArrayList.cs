// Stands in for Oli.Utils.MRUArrayList (an outside library not served by any registry): the most-recently-used
// file list, kept in the user preferences (RecentFiles) and shown as clickable labels on a parent control;
// a click raises LabelClicked with the file path as sender.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WPA30Session;

namespace Oli.Utils
{
    public class MRUArrayList : ArrayList
    {
        private const int MaxEntries = 10;
        private readonly Control m_parent;
        private readonly Image m_pinnedImage;
        private readonly Image m_unpinnedImage;
        private readonly Image m_fileImage;

        public event EventHandler LabelClicked;

        public MRUArrayList(Control parent, Image pinnedImage, Image unpinnedImage, Image fileImage, bool showPins, bool showFileIcon)
        {
            m_parent = parent;
            m_pinnedImage = pinnedImage;
            m_unpinnedImage = unpinnedImage;
            m_fileImage = showFileIcon ? fileImage : null;
        }

        public void Init(UserPreferences preferences)
        {
            Clear();
            ArrayList stored = preferences.GetSystemPreference(UserPreferences.TSystemPreferences.RecentFiles) as ArrayList;
            if (stored != null) AddRange(stored);
            Rebuild();
        }

        public void InsertElement(string fileName, UserPreferences preferences)
        {
            Remove(fileName);
            Insert(0, fileName);
            while (Count > MaxEntries) RemoveAt(Count - 1);
            Store(preferences);
        }

        public void RemoveElement(string fileName, UserPreferences preferences)
        {
            Remove(fileName);
            Store(preferences);
        }

        private void Store(UserPreferences preferences)
        {
            preferences.SetSystemPreference(UserPreferences.TSystemPreferences.RecentFiles, new ArrayList(this));
            Rebuild();
        }

        private void Rebuild()
        {
            if (m_parent == null) return;
            m_parent.Controls.Clear();
            for (int i = Count - 1; i >= 0; i--)
            {
                string path = (string)this[i];
                Label label = new Label { Text = Path.GetFileName(path), Dock = DockStyle.Top, AutoSize = false, Height = 24, Cursor = Cursors.Hand,
                    Image = m_fileImage, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(20, 0, 0, 0) };
                label.Click += delegate { LabelClicked?.Invoke(path, EventArgs.Empty); };
                m_parent.Controls.Add(label);
            }
        }
    }
}
