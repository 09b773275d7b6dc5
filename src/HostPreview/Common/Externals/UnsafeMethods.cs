/*
 * Exposes kernel32 RtlMoveMemory as CopyMemory, copying count bytes from src to dest.
 */
using System;
using System.Runtime.InteropServices;

namespace HostPreview.Common.Externals
{
    public class UnsafeMethods
    {
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        internal static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);
    }
}
