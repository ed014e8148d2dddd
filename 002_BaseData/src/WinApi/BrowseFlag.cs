/*
 * Flags whose values match the Win32 BIF_ constants for the shell folder-browse dialog. They are
 * declared out of numeric order and combine with |; for example, ReturnOnlyFSDirs | NewDialogStyle
 * is 0x41. Bit 0x800 has no member.
 */
using System;
using VisualHint.SmartPropertyGrid;

namespace BaseData.WinApi
{
    [Serializable]
    [Flags]
    public enum BrowseFlag
    {
        None = 0,

        BrowseForComputer = 0x1000,

        BrowseForPrinter = 0x2000,

        BrowseIncludeFiles = 0x4000,

        BrowseIncludeUrls = 0x0080,

        DontGoBelowDomain = 0x0002,

        EditBox = 0x0010,

        NewDialogStyle = 0x0040,

        NoNewFolderButton = 0x0200,

        ReturnFSAncestors = 0x0008,

        ReturnOnlyFSDirs = 0x0001,

        Shareable = 0x8000,

        StatusText = 0x0004,

        UAHint = 0x0100,

        Validate = 0x0020,

        NoTranslateTargets = 0x0400
    }
}
