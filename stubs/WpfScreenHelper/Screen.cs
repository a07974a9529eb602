// A small replacement for the WpfScreenHelper package, which no registry serves; only the members
// this project calls.

using System.Runtime.InteropServices;
using System.Windows;

namespace WpfScreenHelper;

/// <summary>A display monitor, as user32 reports it.</summary>
public class Screen
{
    private const uint MONITOR_DEFAULTTONEAREST = 2;

    private Screen(Rect workingArea)
    {
        WorkingArea = workingArea;
    }

    /// <summary>The monitor's work area (without task bar and docked bars), in physical pixels.</summary>
    public Rect WorkingArea { get; }

    /// <summary>The monitor that holds the largest part of the window, or the nearest one.</summary>
    public static Screen FromHandle(IntPtr hwnd)
    {
        var monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);
        var info = new MONITORINFO { cbSize = Marshal.SizeOf<MONITORINFO>() };
        if (!GetMonitorInfo(monitor, ref info))
        {
            throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
        }

        var work = info.rcWork;
        return new Screen(new Rect(work.left, work.top, work.right - work.left, work.bottom - work.top));
    }

    [DllImport("user32.dll")]
    private static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool GetMonitorInfo(IntPtr hMonitor, ref MONITORINFO lpmi);

    [StructLayout(LayoutKind.Sequential)]
    private struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct MONITORINFO
    {
        public int cbSize;
        public RECT rcMonitor;
        public RECT rcWork;
        public uint dwFlags;
    }
}
