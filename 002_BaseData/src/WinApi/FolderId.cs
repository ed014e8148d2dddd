/*
 * Shell folder ids whose values match the Win32 CSIDL constants. The enum is not marked Flags, so
 * each value is a single id rather than a combination, and values such as 0x1 or 0x7 have no name.
 */
using System;
using VisualHint.SmartPropertyGrid;

namespace BaseData.WinApi
{
    [Serializable]
    public enum FolderId
    {
        Desktop = 0x0,

        Printers = 0x4,

        MyDocuments = 0x5,

        Favorites = 0x6,

        Recent = 0x8,

        SendTo = 0x9,

        StartMenu = 0xB,

        MyComputer = 0x11,

        NetworkNeighborhood = 0x12,

        Templates = 0x15,

        MyPictures = 0x27,

        NetAndDialUpConnections = 0x31
    }
}
