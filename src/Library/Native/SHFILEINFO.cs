/*
 * The managed layout of the shell's file-information structure, which SHGetFileInfo fills in.
 * IconHelper reads only hIcon from it.
 */
using System;
using System.Runtime.InteropServices;

namespace Dialogs.Library.Native
{
    // https://docs.microsoft.com/en-us/windows/win32/api/shellapi/ns-shellapi-shfileinfow
    internal struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int    iIcon;
        public uint   dwAttributes;
        
        /// <summary>
        /// ByValTStr with SizeConst embeds fixed-length character buffers inline, so that
        /// Marshal.SizeOf gives the full struct size passed as cbFileInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }
}
