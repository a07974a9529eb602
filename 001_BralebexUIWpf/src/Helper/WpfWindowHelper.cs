using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

using WpfScreenHelper;

using static System.Windows.PresentationSource;

using Point = System.Windows.Point;

namespace Bralebex.UI.Wpf.Helper;

/// <summary>
/// High-level WPF window helper: fast hide/show, monitor queries
/// and DPI-aware coordinate mapping.
/// </summary>
public sealed class WpfWindowHelper
{
	const int SW_HIDE = 0;
	const uint SWP_NOSIZE = 0x0001;
	const uint SWP_NOZORDER = 0x0004;
	const uint SWP_NOACTIVATE = 0x0010;

	/// <summary>
	/// Passed as a 4-byte BOOL set to 1, so the window appears without the DWM animation.
	/// </summary>
	const int DWMWA_TRANSITIONS_FORCEDISABLED = 3; // BOOL

	[DllImport("user32.dll", SetLastError = true)]
	static extern bool SetWindowPos(nint hWnd, nint hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

	[DllImport("dwmapi.dll")]
	static extern int DwmSetWindowAttribute(nint hWnd, int attr, ref int value, int attrLen);

	[DllImport("user32.dll")]
	static extern bool ShowWindow(nint hWnd, int nCmdShow);

	/// <summary>
	/// WorkingArea of the monitor that contains <paramref name="window"/>,
	/// converted from physical pixels to WPF units (DIPs).
	/// </summary>
	public static Rect GetCurrentMonitorWorkArea(Window window)
	{
		var handle = new WindowInteropHelper(window).Handle;
		var screen = WpfScreenHelper.Screen.FromHandle(handle);

		// WorkingArea is in physical pixels; WPF uses DIPs.
		var source = FromVisual(window);
		// Without a presentation source, identity is used and the area stays in pixels.
		var matrix = source?.CompositionTarget?.TransformFromDevice ?? Matrix.Identity;

		var topLeft = matrix.Transform(
			new Point(screen.WorkingArea.Left, screen.WorkingArea.Top));
		var bottomRight = matrix.Transform(
			new Point(screen.WorkingArea.Right, screen.WorkingArea.Bottom));

		return new Rect(topLeft, bottomRight);
	}

	public static nint GetWindowHandle(Window window) => new WindowInteropHelper(window).Handle;

	/// <summary>
	/// Removes the window from the taskbar, drops its frame and moves it off-screen.
	/// </summary>
	public static void HideFast(Window window)
	{
		window.ShowInTaskbar = false;
		// With the frame dropped, the window is restored only by ShowFast, which does not reset
		// these properties.
		window.WindowStyle = WindowStyle.None;

		// Move off-screen in a single SetWindowPos, keeping size and z-order.
		SetWindowPos(GetWindowHandle(window), IntPtr.Zero,
					 -100_000, -100_000, 0, 0,
					 SWP_NOSIZE | SWP_NOZORDER);
	}

	/// <summary>
	/// Shows the window without the DWM transition animation, either maximized
	/// or centred in <paramref name="workArea"/>.
	/// </summary>
	public static void ShowFast(
		Window window,
		Rect workArea,
		bool maximize)
	{
		var hWnd = GetWindowHandle(window);

		int one = 1;
		// The result is ignored, so a failed call only leaves the animation on.
		DwmSetWindowAttribute(hWnd, DWMWA_TRANSITIONS_FORCEDISABLED, ref one, Marshal.SizeOf(one));

		if (maximize)
		{
			// Position is left unchanged when maximizing.
			window.WindowState = WindowState.Maximized;
			return;
		}

		// Centre in the work area.
		window.Left = workArea.X + Math.Max(0, (workArea.Width - window.ActualWidth) / 2);
		// Math.Max pins a window larger than the work area to its top-left corner rather than a
		// negative offset.
		window.Top = workArea.Y + Math.Max(0, (workArea.Height - window.ActualHeight) / 2);
	}
}
