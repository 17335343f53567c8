/*
 * A DevExpress label preset to a bold 9.75-point Segoe UI font, with a shadowless line drawn under
 * its text.
 */
using System.Drawing;
using DevExpress.XtraEditors;
namespace ElbeDex
{
    // BackstageViewLabel - Represents a label for backstage view.
    public class BackstageViewLabel : LabelControl
    {
        // Constructor.
        public BackstageViewLabel() {
            this.Appearance.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            // Width stays as set while the height grows to fit wrapped text.
            this.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.LineVisible = true;
            this.ShowLineShadow = false;
        }
    }
}
