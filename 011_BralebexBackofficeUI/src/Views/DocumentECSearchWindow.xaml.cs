/*
 * Search dialog code-behind: creates its view model from a series, a customer and preselected ids,
 * and returns the chosen document through Result and DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Logica interaccional de DocumentECSearchWindow.xaml
    /// </summary>
    public partial class DocumentECSearchWindow : BackofficeWindow
    {
        public Document? Result;

        public DocumentECSearchWindow(
            Guid seriesId,
            Guid customerId,
            Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            InitializeComponent();

            // ActivatorUtilities resolves the other constructor parameters from the service
            // provider. A null preSelectedIds is replaced by an empty dictionary.
            var vm = ActivatorUtilities.CreateInstance<DocumentECSearchVM>(
                ServiceLocator.ServiceProvider,
                seriesId,
                customerId,
                preSelectedIds ?? []);

            vm.Window = this;
            DataContext = vm;

            vm.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, Document? result)
        {
            // Result is set first because setting DialogResult closes a dialog opened with
            // ShowDialog, and the caller reads Result afterwards.
            Result = result;
            this.DialogResult = hasResult;
        }
    }
}
