/*
 * Backs a message dialog: the constructor turns a button set and an icon kind into visibility
 * flags, an icon glyph and a color string for a view to bind to, and the generated commands report
 * the user's choice through RequestClose. Each field marked ObservableProperty becomes a public
 * property that raises change notifications. The view model closes nothing itself; whoever
 * subscribes to RequestClose decides what to do with the result.
 */
using System;
using Bralebex.UI.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Bralebex.Client.ViewModels
{
    public partial class MessageDialogViewModel : ObservableObject
    {
        /// <summary>
        /// Raised by each button command with its matching result; with no subscriber the commands
        /// do nothing.
        /// </summary>
        public event Action<MessageDialogResult> RequestClose;

        [ObservableProperty]
        private bool isIconVisible;

        /// <summary>
        /// Default color paired with the default TriangleExclamation glyph; the Warning case sets
        /// these same two values again.
        /// </summary>
        [ObservableProperty]
        private string iconColor = "FFFFA500";

        [ObservableProperty]
        private FontAwesomeIcon iconImage = FontAwesomeIcon.TriangleExclamation;

        [ObservableProperty]
        private bool isYesButtonVisible;

        [ObservableProperty]
        private bool isNoButtonVisible;

        [ObservableProperty]
        private bool isOkButtonVisible;

        [ObservableProperty]
        private bool isCancelButtonVisible;
        
        [ObservableProperty]
        private string windowTitle = string.Empty;

        [ObservableProperty]
        private string message = string.Empty;

        /// <summary>
        /// The defaults give a single OK button and no icon, so a caller passing only the message
        /// gets a plain notice.
        /// </summary>
        public MessageDialogViewModel(
            string message,
            string title = "",
            MessageDialogButton button = MessageDialogButton.OK,
            MessageDialogIcon icon = MessageDialogIcon.None)
        {
            this.WindowTitle = title;
            this.Message = message;

            // Only the flags for the chosen set are raised; any other button value leaves all four
            // hidden, since each flag starts false.
            switch (button)
            {
                case MessageDialogButton.OK:
                    this.IsOkButtonVisible = true;
                    break;

                case MessageDialogButton.OKCancel:
                    this.IsOkButtonVisible = true;
                    this.IsCancelButtonVisible = true;
                    break;

                case MessageDialogButton.YesNo:
                    this.IsYesButtonVisible = true;
                    this.IsNoButtonVisible = true;
                    break;

                case MessageDialogButton.YesNoCancel:
                    this.IsYesButtonVisible = true;
                    this.IsNoButtonVisible = true;
                    this.IsCancelButtonVisible = true;
                    break;
            }

            switch (icon)
            {
                // None only hides the icon, leaving the default glyph and color in place; an
                // unlisted icon value also leaves IsIconVisible false.
                case MessageDialogIcon.None:
                    this.IsIconVisible = false;
                    break;

                case MessageDialogIcon.Information:
                    this.IconImage = FontAwesomeIcon.CircleInfo;
                    this.IconColor = "FF5F9EA0";
                    this.IsIconVisible = true;
                    break;

                case MessageDialogIcon.Question:
                    this.IconImage = FontAwesomeIcon.CircleQuestion;
                    this.IconColor = "FFFFFFFF";
                    this.IsIconVisible = true;
                    break;

                case MessageDialogIcon.Warning:
                    this.IconImage = FontAwesomeIcon.TriangleExclamation;
                    this.IconColor = "FFFFA500";
                    this.IsIconVisible = true;
                    break;

                case MessageDialogIcon.Error:
                    this.IconImage = FontAwesomeIcon.CircleXmark;
                    this.IconColor = "FFFF0000";
                    this.IsIconVisible = true;
                    break;

                case MessageDialogIcon.Success:
                    this.IconImage = FontAwesomeIcon.CircleCheck;
                    this.IconColor = "FF008000";
                    this.IsIconVisible = true;
                    break;
            }
        }

        /// <summary>
        /// The toolkit generates YesCommand, NoCommand, OkCommand and CancelCommand from these
        /// methods; each just forwards its result, so the visibility flags are all that limit which
        /// results a user can produce.
        /// </summary>
        [RelayCommand]
        private void Yes()
        {
            this.RequestClose?.Invoke(MessageDialogResult.Yes);
        }

        [RelayCommand]
        private void No()
        {
            this.RequestClose?.Invoke(MessageDialogResult.No);
        }

        [RelayCommand]
        private void Ok()
        {
            this.RequestClose?.Invoke(MessageDialogResult.OK);
        }

        [RelayCommand]
        private void Cancel()
        {
            this.RequestClose?.Invoke(MessageDialogResult.Cancel);
        }
    }
}
