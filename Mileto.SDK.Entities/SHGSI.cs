using System;
using System.Runtime.InteropServices;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Used for retrieving the details about system icons, such as the 32x32 icon used for Application shortcuts etc.
    /// </summary>
    [Flags]
    public enum Shgsi : uint
    {
        /// <summary>
        /// SHGSI_ICONLOCATION and SHGSI_LARGEICON are both 0. They are the default, and HasFlag
        /// reports them as set on any value.
        /// </summary>
        SHGSI_ICONLOCATION = 0,
        SHGSI_ICON = 0x000000100,
        SHGSI_SYSICONINDEX = 0x000004000,
        SHGSI_LINKOVERLAY = 0x000008000,
        SHGSI_SELECTED = 0x000010000,
        SHGSI_LARGEICON = 0x000000000,
        SHGSI_SMALLICON = 0x000000001,
        SHGSI_SHELLICONSIZE = 0x000000004
    }

    /// <summary>
    /// Identifiers of the shell stock icons.
    /// 
    /// SIID_INFO saysWindows 10/8.1 Info icon in colorful.
    /// </summary>
    /// <see href="https://msdn.microsoft.com/en-us/library/windows/desktop/bb762537(v=vs.85).aspx">msdn</see>
    public enum ShstockiconId : uint
    {
        SIID_INFO = 79

    }

    /// <summary>
    /// Constains meta data about the Shell icons.
    /// </summary>
    /// <see href="https://msdn.microsoft.com/en-us/library/windows/desktop/bb759792(v=vs.85).aspx">msdn</see>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct Shstockiconinfo
    {
        /// <summary>
        /// Callers must set cbSize to the marshalled size of this struct before passing it. Field
        /// order must match the native layout.
        /// </summary>
        public uint cbSize;
        public IntPtr hIcon;
        public int iSysIconIndex;
        public int iIcon;

        /// <summary>
        /// With the Unicode CharSet this marshals as a fixed 260-character UTF-16 buffer.
        /// </summary>
        [MarshalAs (UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szPath;
    }
}
