using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Bralebex.UI.Enums;

namespace Bralebex.UI.Wpf.Components;

/// <summary>
/// Text box with an optional icon before the text, an optional action icon after it (IconClick)
/// and a clear button (ClearClick). The template's PART_IconButton and PART_ClearButton are the two
/// buttons.
/// </summary>
public class FAIconEditBox : TextBox
{
    static FAIconEditBox()
    {
        // Makes the control take its default template from Themes/Generic.xaml rather than from
        // the TextBox style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(FAIconEditBox),
            new FrameworkPropertyMetadata(typeof(FAIconEditBox)));
    }

    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon),
        typeof(FontAwesomeIcon?),
        typeof(FAIconEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty PrefixIconProperty = DependencyProperty.Register(
        nameof(PrefixIcon),
        typeof(FontAwesomeIcon?),
        typeof(FAIconEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
        nameof(IconSize),
        typeof(double),
        typeof(FAIconEditBox),
        new PropertyMetadata(16d));

    public static readonly DependencyProperty ClearableProperty = DependencyProperty.Register(
        nameof(Clearable),
        typeof(bool),
        typeof(FAIconEditBox),
        new PropertyMetadata(false));

    public static readonly DependencyProperty IconClickProperty = DependencyProperty.Register(
        nameof(IconClick),
        typeof(ICommand),
        typeof(FAIconEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty ClearClickProperty = DependencyProperty.Register(
        nameof(ClearClick),
        typeof(ICommand),
        typeof(FAIconEditBox),
        new PropertyMetadata(null));

    /// <summary>
    /// Passed to both IconClick and ClearClick, for CanExecute and Execute alike.
    /// </summary>
    public static readonly DependencyProperty ClickCommandParameterProperty = DependencyProperty.Register(
        nameof(ClickCommandParameter),
        typeof(object),
        typeof(FAIconEditBox),
        new PropertyMetadata(null));

    /// <summary>
    /// By default Enter runs IconClick instead of reaching the TextBox.
    /// </summary>
    public static readonly DependencyProperty EnterKeyBehaviorProperty = DependencyProperty.Register(
        nameof(EnterKeyBehavior),
        typeof(EnterKeyBehavior),
        typeof(FAIconEditBox),
        new PropertyMetadata(EnterKeyBehavior.ExecuteIconClick));

    private ButtonBase? _iconButton;
    private ButtonBase? _clearButton;

    public FontAwesomeIcon? Icon
    {
        get => (FontAwesomeIcon?)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public FontAwesomeIcon? PrefixIcon
    {
        get => (FontAwesomeIcon?)GetValue(PrefixIconProperty);
        set => SetValue(PrefixIconProperty, value);
    }

    public double IconSize
    {
        get => (double)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    public bool Clearable
    {
        get => (bool)GetValue(ClearableProperty);
        set => SetValue(ClearableProperty, value);
    }

    public ICommand? IconClick
    {
        get => (ICommand?)GetValue(IconClickProperty);
        set => SetValue(IconClickProperty, value);
    }

    public ICommand? ClearClick
    {
        get => (ICommand?)GetValue(ClearClickProperty);
        set => SetValue(ClearClickProperty, value);
    }

    public object? ClickCommandParameter
    {
        get => GetValue(ClickCommandParameterProperty);
        set => SetValue(ClickCommandParameterProperty, value);
    }

    public EnterKeyBehavior EnterKeyBehavior
    {
        get => (EnterKeyBehavior)GetValue(EnterKeyBehaviorProperty);
        set => SetValue(EnterKeyBehaviorProperty, value);
    }

    public override void OnApplyTemplate()
    {
        // Handlers come off the old parts first, so a re-applied template leaves no handlers on
        // the buttons it replaced.
        if (_iconButton != null) _iconButton.Click -= IconButton_Click;
        if (_clearButton != null) _clearButton.Click -= ClearButton_Click;

        base.OnApplyTemplate();

        // Either part may be missing from a template. The cast then gives null and that button is
        // simply not wired.
        _iconButton = GetTemplateChild("PART_IconButton") as ButtonBase;
        _clearButton = GetTemplateChild("PART_ClearButton") as ButtonBase;

        if (_iconButton != null) _iconButton.Click += IconButton_Click;
        if (_clearButton != null) _clearButton.Click += ClearButton_Click;
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        // In the two modes below, Enter is marked handled and does not reach the base TextBox. Any
        // other value falls through to it.
        if (e.Key == Key.Enter)
        {
            switch (EnterKeyBehavior)
            {
                case EnterKeyBehavior.ExecuteIconClick:
                    // Enter is handled even when IconClick is null or cannot run.
                    ExecuteCommand(IconClick);
                    e.Handled = true;
                    return;
                case EnterKeyBehavior.UpdateSource:
                    // Pushes the text to its binding at once instead of waiting for the binding's
                    // own trigger. Without a binding nothing happens.
                    GetBindingExpression(TextProperty)?.UpdateSource();
                    e.Handled = true;
                    return;
            }
        }

        base.OnKeyDown(e);
    }

    private void IconButton_Click(object sender, RoutedEventArgs e)
    {
        ExecuteCommand(IconClick);
    }

    /// <summary>
    /// SetCurrentValue changes the text without removing a binding set on Text.
    /// </summary>
    private void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        // The text is cleared first, so the command sees the empty value.
        SetCurrentValue(TextProperty, string.Empty);
        ExecuteCommand(ClearClick);
        // Focus returns to the box, so typing can go on after the button was clicked.
        Focus();
    }

    /// <summary>
    /// A null command is skipped, and so is one whose CanExecute is false.
    /// </summary>
    private void ExecuteCommand(ICommand? command)
    {
        if (command is not null && command.CanExecute(ClickCommandParameter))
        {
            command.Execute(ClickCommandParameter);
        }
    }
}
