using System;

namespace Dialogs.Library.Native
{
    /// <summary>
    /// Bit values passed as the flags argument of SHGetFileInfo; combine them with |.
    /// </summary>
    [Flags]
    internal enum SHGFI : int
    {
        ICON              = 0x000000100,    // get icon
        DISPLAYNAME       = 0x000000200,    // get display name
        TYPENAME          = 0x000000400,    // get type name
        ATTRIBUTES        = 0x000000800,    // get attributes
        ICONLOCATION      = 0x000001000,    // get icon location
        EXETYPE           = 0x000002000,    // return exe type
        SYSICONINDEX      = 0x000004000,    // get system icon index
        LINKOVERLAY       = 0x000008000,    // put a link overlay on icon
        SELECTED          = 0x000010000,    // show icon in selected state
        ATTR_SPECIFIED    = 0x000020000,    // get only specified attributes
        /// <summary>
        /// Zero: large is simply the absence of SMALLICON, so HasFlag(LARGEICON) is always true.
        /// </summary>
        LARGEICON         = 0x000000000,    // get large icon
        SMALLICON         = 0x000000001,    // get small icon
        OPENICON          = 0x000000002,    // get open icon
        SHELLICONSIZE     = 0x000000004,    // get shell size icon
        PIDL              = 0x000000008,    // pszPath is a pidl
        USEFILEATTRIBUTES = 0x000000010,    // use passed dwFileAttribute
    }

    // https://docs.microsoft.com/en-us/windows/win32/fileio/file-attribute-constants
    [Flags]
    internal enum FILE_ATTRIBUTE : int
    {
        READONLY = 0x00000001,
        HIDDEN = 0x00000002,
        SYSTEM = 0x00000004,
        DIRECTORY = 0x00000010,
        ARCHIVE = 0x00000020,
        DEVICE = 0x00000040,
        /// <summary>
        /// Meaningful only on its own, not combined with other attributes.
        /// </summary>
        NORMAL = 0x00000080,
        TEMPORARY = 0x00000100,
        SPARSE_FILE = 0x00000200,
        REPARSE_POINT = 0x00000400,
        COMPRESSED = 0x00000800,
        OFFLINE = 0x00001000,
        NOT_CONTENT_INDEXED = 0x00002000,
        ENCRYPTED = 0x00004000,
        VIRTUAL = 0x00010000
    }
}
