/*
 * A WPF password box that keeps the real password in the Text dependency property while an inner
 * text box named EditBox shows either that value or one mask character per password character.
 * While masked, typed text, paste, Ctrl+C, Ctrl+X, Backspace and Delete are caught in preview
 * handlers and applied to Text, and then RefreshDisplay redraws the inner box and places the
 * caret. While visible, the inner box is edited normally and its TextChanged handler copies the
 * text back into Text. The flags _updatingInnerText and _updatingTextFromControl stop these two
 * update paths from triggering each other. The toggle and clear commands also forward to the
 * optional IconClick and ClearClick commands.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Bralebex.UI.Enums;

namespace Bralebex.UI.Wpf.UserControls;

public partial class FAIconPasswordEditBox : UserControl
{
    /// <summary>
    /// Built in the constructor as a RelayCommand with no CanExecute condition, so it is always
    /// enabled.
    /// </summary>
    public ICommand TogglePasswordVisibilityCommand { get; }
    public ICommand ClearPasswordCommand { get; }

    /// <summary>
    /// Holds the real password and binds two-way by default, so a bound source receives every edit;
    /// OnTextChanged redraws the inner box unless SetActualText made the change.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(FAIconPasswordEditBox),
        new FrameworkPropertyMetadata(
            string.Empty,
            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
            OnTextChanged));

    /// <summary>
    /// Changing visibility swaps the eye icon and redraws the inner box, keeping the caret
    /// position.
    /// </summary>
    public static readonly DependencyProperty IsPasswordVisibleProperty = DependencyProperty.Register(
        nameof(IsPasswordVisible),
        typeof(bool),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(false, OnPasswordVisibilityChanged));

    /// <summary>
    /// A new mask character rebuilds the masked text at the same length.
    /// </summary>
    public static readonly DependencyProperty PasswordCharProperty = DependencyProperty.Register(
        nameof(PasswordChar),
        typeof(char),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata('●', OnPasswordCharChanged));

    /// <summary>
    /// Show and hide icons share OnEyeIconChanged, so replacing either one updates CurrentEyeIcon
    /// at once.
    /// </summary>
    public static readonly DependencyProperty ShowPasswordIconProperty = DependencyProperty.Register(
        nameof(ShowPasswordIcon),
        typeof(FontAwesomeIcon?),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(FontAwesomeIcon.Eye, OnEyeIconChanged));

    public static readonly DependencyProperty HidePasswordIconProperty = DependencyProperty.Register(
        nameof(HidePasswordIcon),
        typeof(FontAwesomeIcon?),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(FontAwesomeIcon.EyeSlash, OnEyeIconChanged));

    /// <summary>
    /// Defaults to null, but the constructor fills it through RefreshEyeIcon.
    /// </summary>
    public static readonly DependencyProperty CurrentEyeIconProperty = DependencyProperty.Register(
        nameof(CurrentEyeIcon),
        typeof(FontAwesomeIcon?),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IconPackProperty = DependencyProperty.Register(
        nameof(IconPack),
        typeof(FontAwesomePack),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(FontAwesomePack.Classic));

    public static readonly DependencyProperty PrefixIconProperty = DependencyProperty.Register(
        nameof(PrefixIcon),
        typeof(FontAwesomeIcon?),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty PrefixIconPackProperty = DependencyProperty.Register(
        nameof(PrefixIconPack),
        typeof(FontAwesomePack),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(FontAwesomePack.Classic));

    public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
        nameof(IconSize),
        typeof(double),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(16d));

    public static readonly DependencyProperty ClearableProperty = DependencyProperty.Register(
        nameof(Clearable),
        typeof(bool),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(true));

    /// <summary>
    /// The same parameter is passed to CanExecute and Execute of both IconClick and ClearClick.
    /// </summary>
    public static readonly DependencyProperty ClickCommandParameterProperty = DependencyProperty.Register(
        nameof(ClickCommandParameter),
        typeof(object),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IconClickProperty = DependencyProperty.Register(
        nameof(IconClick),
        typeof(ICommand),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    public static readonly DependencyProperty ClearClickProperty = DependencyProperty.Register(
        nameof(ClearClick),
        typeof(ICommand),
        typeof(FAIconPasswordEditBox),
        new PropertyMetadata(null));

    /// <summary>
    /// True while RefreshDisplay writes EditBox, so EditBox_TextChanged ignores that echo.
    /// </summary>
    private bool _updatingInnerText;
    /// <summary>
    /// True while SetActualText writes Text, so OnTextChanged skips its redraw and the caller
    /// redraws with its own caret position.
    /// </summary>
    private bool _updatingTextFromControl;

    public FAIconPasswordEditBox()
    {
        // The commands are assigned before InitializeComponent, so they already exist while the
        // markup is loaded.
        TogglePasswordVisibilityCommand = new RelayCommand(TogglePasswordVisibility);
        ClearPasswordCommand = new RelayCommand(ClearPassword);

        InitializeComponent();
        // Paste arrives through the DataObject pasting event rather than PreviewTextInput, so it
        // needs its own handler.
        DataObject.AddPastingHandler(EditBox, EditBox_Pasting);
        // Both calls come after InitializeComponent because RefreshDisplay does nothing while
        // EditBox is still null.
        RefreshEyeIcon();
        RefreshDisplay();
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    /// True when the password is visible; false when it is masked while typing.
    /// </summary>
    public bool IsPasswordVisible
    {
        get => (bool)GetValue(IsPasswordVisibleProperty);
        set => SetValue(IsPasswordVisibleProperty, value);
    }

    /// <summary>
    /// The masking character. Default is U+25CF BLACK CIRCLE.
    /// </summary>
    public char PasswordChar
    {
        get => (char)GetValue(PasswordCharProperty);
        set => SetValue(PasswordCharProperty, value);
    }

    /// <summary>
    /// Icon shown when the password is currently hidden. Click it to reveal the password.
    /// </summary>
    public FontAwesomeIcon? ShowPasswordIcon
    {
        get => (FontAwesomeIcon?)GetValue(ShowPasswordIconProperty);
        set => SetValue(ShowPasswordIconProperty, value);
    }

    /// <summary>
    /// Icon shown when the password is currently visible. Click it to hide the password.
    /// </summary>
    public FontAwesomeIcon? HidePasswordIcon
    {
        get => (FontAwesomeIcon?)GetValue(HidePasswordIconProperty);
        set => SetValue(HidePasswordIconProperty, value);
    }

    /// <summary>
    /// The eye icon currently displayed. This is bindable as output, but it is normally controlled
    /// by IsPasswordVisible, ShowPasswordIcon and HidePasswordIcon.
    /// </summary>
    public FontAwesomeIcon? CurrentEyeIcon
    {
        get => (FontAwesomeIcon?)GetValue(CurrentEyeIconProperty);
        private set => SetValue(CurrentEyeIconProperty, value);
    }

    public FontAwesomePack IconPack
    {
        get => (FontAwesomePack)GetValue(IconPackProperty);
        set => SetValue(IconPackProperty, value);
    }

    public FontAwesomeIcon? PrefixIcon
    {
        get => (FontAwesomeIcon?)GetValue(PrefixIconProperty);
        set => SetValue(PrefixIconProperty, value);
    }

    public FontAwesomePack PrefixIconPack
    {
        get => (FontAwesomePack)GetValue(PrefixIconPackProperty);
        set => SetValue(PrefixIconPackProperty, value);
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

    public object ClickCommandParameter
    {
        get => GetValue(ClickCommandParameterProperty);
        set => SetValue(ClickCommandParameterProperty, value);
    }

    public ICommand IconClick
    {
        get => (ICommand)GetValue(IconClickProperty);
        set => SetValue(IconClickProperty, value);
    }

    public ICommand ClearClick
    {
        get => (ICommand)GetValue(ClearClickProperty);
        set => SetValue(ClearClickProperty, value);
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (FAIconPasswordEditBox)d;
        if (control._updatingTextFromControl)
        {
            return;
        }

        // An outside change, such as one from a binding, redraws with the caret kept at the
        // current position, clamped to the new length.
        control.RefreshDisplay();
    }

    private static void OnPasswordVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (FAIconPasswordEditBox)d;
        // Captured before RefreshDisplay replaces the inner text, because RefreshDisplay otherwise
        // reads SelectionStart only after that replacement. Since the mask has the same length as
        // the password, the index fits both views.
        var caretIndex = control.EditBox?.SelectionStart ?? 0;

        control.RefreshEyeIcon();
        control.RefreshDisplay(caretIndex);
    }

    private static void OnPasswordCharChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((FAIconPasswordEditBox)d).RefreshDisplay();
    }

    private static void OnEyeIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((FAIconPasswordEditBox)d).RefreshEyeIcon();
    }

    private void EditBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // When visible, typing goes straight into the inner box, and EditBox_TextChanged copies it
        // back.
        if (IsPasswordVisible)
        {
            return;
        }

        // Marked handled so no typed character reaches the inner box; ReplaceSelection updates
        // Text and draws the mask instead.
        ReplaceSelection(e.Text);
        e.Handled = true;
    }

    private void EditBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (IsPasswordVisible)
        {
            return;
        }

        // Only Ctrl on its own matches. Ctrl+C is swallowed so nothing is copied, and Ctrl+X
        // removes the selection from Text without touching the clipboard.
        if (Keyboard.Modifiers == ModifierKeys.Control)
        {
            if (e.Key == Key.C)
            {
                e.Handled = true;
                return;
            }

            if (e.Key == Key.X)
            {
                ReplaceSelection(string.Empty);
                e.Handled = true;
                return;
            }
        }

        // If Backspace or Delete reached the inner box, EditBox_TextChanged would redraw from the
        // unchanged Text and the deletion would be lost.
        if (e.Key == Key.Back)
        {
            HandleBackspace();
            e.Handled = true;
            return;
        }

        if (e.Key == Key.Delete)
        {
            HandleDelete();
            e.Handled = true;
            return;
        }
    }

    private void EditBox_Pasting(object sender, DataObjectPastingEventArgs e)
    {
        if (IsPasswordVisible)
        {
            return;
        }

        // A paste with no text is cancelled outright.
        if (!e.DataObject.GetDataPresent(DataFormats.Text))
        {
            e.CancelCommand();
            return;
        }

        // Data that is not a string becomes empty, so the paste then only removes the selection.
        // The default paste is cancelled because ReplaceSelection has already applied it.
        var insertion = e.DataObject.GetData(DataFormats.Text) as string ?? string.Empty;
        ReplaceSelection(insertion);
        e.CancelCommand();
    }

    private void EditBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Ignores the change RefreshDisplay just made.
        if (_updatingInnerText)
        {
            return;
        }

        // Only the visible text box can be edited directly. While hidden, keep the inner textbox
        // synchronized with the masked password by refreshing from the real password value.
        if (IsPasswordVisible)
        {
            SetActualText(EditBox.Text);
            return;
        }

        RefreshDisplay();
    }

    private void TogglePasswordVisibility()
    {
        // The caret is read before the flip and passed explicitly, so it stays in place across the
        // switch between mask and plain text.
        var caretIndex = EditBox.SelectionStart;
        IsPasswordVisible = !IsPasswordVisible;
        RefreshEyeIcon();
        RefreshDisplay(caretIndex);

        // Runs after the state has flipped, so the command sees the new IsPasswordVisible; it is
        // skipped quietly when CanExecute returns false.
        if (IconClick is not null && IconClick.CanExecute(ClickCommandParameter))
        {
            IconClick.Execute(ClickCommandParameter);
        }

        // Focus returns to the inner box, so typing can continue after the icon is clicked.
        EditBox.Focus();
    }

    private void ClearPassword()
    {
        // Empties Text and puts the caret at 0 before notifying ClearClick.
        SetActualText(string.Empty);
        RefreshDisplay(0);

        if (ClearClick is not null && ClearClick.CanExecute(ClickCommandParameter))
        {
            ClearClick.Execute(ClickCommandParameter);
        }

        EditBox.Focus();
    }

    /// <summary>
    /// Replaces the selected range of Text with the insertion and puts the caret after it. Example:
    /// Text "secret" with selection start 2 and length 3 removes "cre" to give "set", inserting
    /// "ab" gives "seabt", and the caret goes to 4.
    /// </summary>
    private void ReplaceSelection(string insertion)
    {
        var current = Text ?? string.Empty;
        // Clamping keeps Remove in range even if the inner box selection runs past the end of
        // Text.
        var start = Math.Clamp(EditBox.SelectionStart, 0, current.Length);
        var length = Math.Clamp(EditBox.SelectionLength, 0, current.Length - start);

        var updated = current
            .Remove(start, length)
            .Insert(start, insertion);

        SetActualText(updated);
        RefreshDisplay(start + insertion.Length);
    }

    private void HandleBackspace()
    {
        var current = Text ?? string.Empty;
        if (EditBox.SelectionLength > 0)
        {
            ReplaceSelection(string.Empty);
            return;
        }

        // A caret at 0 has nothing before it, so the key does nothing.
        if (EditBox.SelectionStart <= 0)
        {
            return;
        }

        // Example: "abc" with the caret at 2 removes index 1 to give "ac", and the caret moves to
        // 1.
        var removeAt = EditBox.SelectionStart - 1;
        SetActualText(current.Remove(removeAt, 1));
        RefreshDisplay(removeAt);
    }

    private void HandleDelete()
    {
        var current = Text ?? string.Empty;
        if (EditBox.SelectionLength > 0)
        {
            ReplaceSelection(string.Empty);
            return;
        }

        // A caret at the end has nothing after it to delete.
        if (EditBox.SelectionStart >= current.Length)
        {
            return;
        }

        // Delete removes the character after the caret, and the caret stays where it was.
        var removeAt = EditBox.SelectionStart;
        SetActualText(current.Remove(removeAt, 1));
        RefreshDisplay(removeAt);
    }

    /// <summary>
    /// Null becomes empty, and an equal value returns early, so no change notification is raised.
    /// </summary>
    private void SetActualText(string? value)
    {
        value ??= string.Empty;
        if (Text == value)
        {
            return;
        }

        _updatingTextFromControl = true;
        try
        {
            // SetCurrentValue changes the value without replacing a binding set on Text, so
            // two-way binding keeps working.
            SetCurrentValue(TextProperty, value);
        }
        finally
        {
            // The flag is reset in finally, so an exception thrown by a callback cannot leave it
            // stuck.
            _updatingTextFromControl = false;
        }
    }

    /// <summary>
    /// Builds the display from Text: the password itself when visible, otherwise the mask character
    /// repeated to its length, so "abc" becomes three mask characters. The caret is then clamped to
    /// the display and any selection collapses.
    /// </summary>
    private void RefreshDisplay(int? caretIndex = null)
    {
        // EditBox is null until InitializeComponent runs, for example when a property callback
        // fires during construction.
        if (EditBox is null)
        {
            return;
        }

        var current = Text ?? string.Empty;
        var display = IsPasswordVisible
            ? current
            : new string(PasswordChar, current.Length);

        _updatingInnerText = true;
        try
        {
            // Skips the assignment when the inner box already shows the right text.
            if (EditBox.Text != display)
            {
                EditBox.Text = display;
            }

            var caret = Math.Clamp(caretIndex ?? EditBox.SelectionStart, 0, display.Length);
            EditBox.SelectionStart = caret;
            EditBox.SelectionLength = 0;
        }
        finally
        {
            _updatingInnerText = false;
        }
    }

    private void RefreshEyeIcon()
    {
        // The icon shows the action a click will take: a hidden password shows ShowPasswordIcon
        // and a visible one shows HidePasswordIcon.
        CurrentEyeIcon = IsPasswordVisible ? HidePasswordIcon : ShowPasswordIcon;
    }
}
