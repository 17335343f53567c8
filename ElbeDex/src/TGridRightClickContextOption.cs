namespace ElbeDex
{
    /// <summary>
    /// Where a grid's right-click menu begins its copy and paste group: the group start index that
    /// GUIClientHelper's AddCopyToPopupMenuForGrid and AddCopyPasteToPopupMenuForGrid take. Over a
    /// grid the menu is new, so the group starts at its first item.
    /// </summary>
    public static class TGridRightClickContextOption
    {
        public const int gridRightClickOver = 0;
    }
}
