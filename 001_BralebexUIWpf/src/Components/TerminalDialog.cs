/*
 * Shows a dialog scaled by the factors read from TerminalInterfaceManager, owned by the terminal
 * window when that window is loaded. The window is hidden once its handle exists, and
 * OnApplyTemplate stores its template parts and applies the scale. On first render the window
 * measures its natural size, enlarges it by the scale, clamps it to the monitor work area,
 * recenters it and shows it. Only after that does it follow SizeChanged, where ResizeContent keeps
 * the unscaled content grid matching the root grid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shell;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Helper;
using Bralebex.UI.Wpf.Interfaces;
using Bralebex.UI.Wpf.Managers;

namespace Bralebex.UI.Wpf.Components;

public class TerminalDialog : BaseTerminalWindow
{
    static TerminalDialog()
    {
        IsClosableProperty = DependencyProperty.Register(nameof(IsClosable),
            typeof(bool),
            typeof(TerminalDialog),
            new PropertyMetadata(true));

        DefaultStyleKeyProperty.OverrideMetadata(typeof(TerminalDialog),
            new FrameworkPropertyMetadata(typeof(TerminalDialog)));
    }

    public TerminalDialog()
    {
        _terminalInterfaceManager = ServiceLocator.GetRequiredService<TerminalInterfaceManager>();

        // keep the scale four the content resizing
        var scaleX = _terminalInterfaceManager.ScaleX;
        var scaleY = _terminalInterfaceManager.ScaleY;
        // These values replace the 1.0 field initializers before any template or render code reads
        // them.
        _scaleX = scaleX;
        _scaleY = scaleY;

        WindowStartupLocation = WindowStartupLocation.CenterScreen;

        if (_terminalInterfaceManager.TerminalWindow != null &&
            _terminalInterfaceManager.TerminalWindow.IsLoaded)
        {
            Owner = _terminalInterfaceManager.TerminalWindow;
        }

        Loaded += TerminalDialog_Loaded;
        ContentRendered += TerminalDialog_ContentRendered;
        Activated += BaseTerminalWindow_Activated;
        Deactivated += BaseTerminalWindow_Deactivated;
    }

    private readonly TerminalInterfaceManager _terminalInterfaceManager;
    private readonly double _scaleX = 1.0;
    private readonly double _scaleY = 1.0;

    public static readonly DependencyProperty IsClosableProperty;

    public bool IsClosable
    {
        get => (bool)GetValue(IsClosableProperty);
        set => SetValue(IsClosableProperty, value);
    }

    private Rect _workArea;

    private WindowChrome? _windowChrome;
    private Border? _titleBorder;
    private Grid? _rootGrid;
    private Grid? _contentGrid;

    private double _originalWidth;
    private double _originalHeight;

    private void TerminalDialog_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        ResizeContent();
    }

    /// <summary>
    /// Sets the content grid to the root size divided by the scale, so after the scale transform it
    /// fills the root exactly: with scale 1.5, a 600 by 450 root gives a 400 by 300 grid. The
    /// caption height grows by the same factor as the title bar. Nothing happens until
    /// OnApplyTemplate has stored all four parts.
    /// </summary>
    protected void ResizeContent()
    {
        if (_contentGrid == null ||
            _rootGrid == null ||
            _windowChrome == null ||
            _titleBorder == null)
        {
            return;
        }

        // A zero scale would make the division give infinite sizes.
        if (_scaleX == 0 || _scaleY == 0)
        {
            return;
        }

        _contentGrid.Width = _rootGrid.ActualWidth / _scaleX;
        _contentGrid.Height = _rootGrid.ActualHeight / _scaleY;

        _windowChrome.CaptionHeight = _titleBorder.ActualHeight * _scaleY;
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);

        _workArea = WpfWindowHelper.GetCurrentMonitorWorkArea(this);

        // Unless the window is maximized, HideFast is called here, and ShowFast is called only
        // after the first render has sized and placed the window.
        if (WindowState != WindowState.Maximized) WpfWindowHelper.HideFast(this);
    }

    /// <summary>
    /// Text is forwarded only when the DataContext implements ITextInputHandler; otherwise it is
    /// dropped.
    /// </summary>
    protected override async Task ParseTextAsync(string text)
    {
        if (DataContext is ITextInputHandler textInputHandler) await textInputHandler.HandleTextInputAsync(text);
    }

    private void TerminalDialog_Loaded(object sender, RoutedEventArgs e)
    {
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        var rootGrid = GetTemplateChild("RootGrid") as Grid;
        var contentGrid = GetTemplateChild("ContentGrid") as Grid;
        var scaleTransform = GetTemplateChild("ContentScaleTransform") as ScaleTransform;
        var titleBorder = GetTemplateChild("TitleBorder") as Border;
        var windowChrome = WindowChrome.GetWindowChrome(this);
        var closeButton = GetTemplateChild("CloseButton") as Border;
        if (closeButton != null) closeButton.MouseLeftButtonUp += CloseButton_MouseLeftButtonUp;

        scaleTransform.ScaleX = _scaleX;
        scaleTransform.ScaleY = _scaleY;
        _windowChrome = windowChrome;
        _titleBorder = titleBorder;
        _rootGrid = rootGrid;
        _contentGrid = contentGrid;
    }

    private void CloseButton_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        if (IsClosable)
        {
            Close();
        }
    }

    private void TerminalDialog_ContentRendered(object? sender, EventArgs e)
    {
        // Reads the size the window took while sizing to content, then switches to manual sizing
        // so that the scaled Width and Height set below take effect.
        _originalWidth = ActualWidth;
        _originalHeight = ActualHeight; // height is movable but it is the best guess to use the current height
        SizeToContent = SizeToContent.Manual;

        Width = _originalWidth * _scaleX;
        Height = _originalHeight * _scaleY;
        var workArea = WpfWindowHelper.GetCurrentMonitorWorkArea(this);
        Width = Math.Min(Width,
            workArea.Width);
        Height = Math.Min(Height,
            workArea.Height);

        // window sizing grow relative to top-left corner, position it so it looks like the original
        Left -= (Width - _originalWidth) / 2;
        Top -= (Height - _originalHeight) / 2;

        // Dividing Top by 1.1 raises the window above center, for example from 220 to 200.
        Top /= 1.1;

        if (WindowState != WindowState.Maximized)
        {
            ShowInTaskbar = true;
            // ShowFast gets a force flag when the window is wider or taller than the work area
            // captured in OnSourceInitialized.
            var forceShow = _workArea.Width < Width || _workArea.Height < Height;
            WpfWindowHelper.ShowFast(this,
                _workArea,
                forceShow);
        }

        ResizeContent();

        // Subscribing only now keeps the Width and Height changes above from calling
        // ResizeContent; it was called once explicitly instead.
        SizeChanged += TerminalDialog_SizeChanged;
    }

    private void BaseTerminalWindow_Deactivated(object? sender, EventArgs e)
    {
        if (!IsKeyboardFocusWithin)
        {
            Opacity = 0.5;
        }
    }

    private void BaseTerminalWindow_Activated(object? sender, EventArgs e)
    {
        // Only the exact 0.5 set on deactivation is restored, so any other Opacity value is left
        // as it is.
        if (Opacity == 0.5)
        {
            Opacity = 1.0;
        }
    }
}
