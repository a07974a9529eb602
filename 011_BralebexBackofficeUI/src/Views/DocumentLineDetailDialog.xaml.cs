/*
 * Code-behind for a modal line editor whose view model is built from a view-mode flag, the
 * document model, the line being edited and the available handling units. When the view model
 * raises RequestClose with a flag and a line, the line goes to Result and the flag to
 * DialogResult. Tab or Enter in a bound text box waits for the view model's origin-cell check
 * before focus moves, and a failed check keeps focus in the box with its text selected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Models;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for DocumentLineDetailDialog.xaml
    /// </summary>
    public partial class DocumentLineDetailDialog : BackofficeWindow
    {
        /// <summary>
        /// Read by the caller after the dialog ends; it is assigned even when hasResult is false,
        /// so DialogResult tells whether it is meaningful.
        /// </summary>
        public DocumentLine Result;

        private readonly DocumentLineDetailVM _viewModel;

        public DocumentLineDetailDialog(bool isViewMode, DocumentModel documentModel, DocumentLine documentLine, List<HandlingUnit> handlingUnits)
        {
            InitializeComponent();

            _viewModel = new DocumentLineDetailVM(isViewMode, documentModel, documentLine, handlingUnits) { Window = this };
            DataContext = _viewModel;

            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, DocumentLine result)
        {
            Result = result;
            // In WPF, setting DialogResult closes the window, and it is valid only when the window
            // was opened with ShowDialog.
            DialogResult = hasResult;
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (sender is not TextBox textBox)
            {
                return;
            }

            // Check if the key pressed is Tab or Enter
            if (e.Key is Key.Tab or Key.Enter)
            {
                e.Handled = true;
                HandleAsyncFocusLogic(textBox);
            }
        }

        private async void HandleAsyncFocusLogic(TextBox textBox)
        {
            // Because this is an 'async void' method, it must wait for the ViewModel result
            if (await _viewModel.OnOriginCellLostFocus())
            {
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else
            {
                textBox.Focus();
                textBox.SelectAll();
            }
        }
    }
}
