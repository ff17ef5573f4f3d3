/*
 * Mirrors Win32 ICONINFO: icon flag, hotspot, mask and colour bitmap handles.
 */
using System;
namespace PCS
{
    public struct IconInfo
    {
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }
}
