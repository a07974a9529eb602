/*
 * Shows the supplied workstations for the user to pick from. On Copy, it stores the chosen
 * workstation's Id in SelectedWorkstationId and sets DialogResult to true, which the caller can
 * read after the dialog closes.
 */
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Backoffice.UI.Views.Dialogs;

public partial class BackofficeWorkstationConfigurationCopyDialog: BackofficeWindow
{
    public BackofficeWorkstationConfigurationCopyDialog(List<BackofficeWorkstation> workstations)
    {
        InitializeComponent();
        WorkstationsList.ItemsSource = workstations;
    }

    public Guid? SelectedWorkstationId { get; private set; }

    private void Copy_Click(object sender, RoutedEventArgs e)
    {
        // With nothing selected, or a workstation whose Id is null, the click does nothing: the
        // dialog stays open and SelectedWorkstationId stays null.
        if (WorkstationsList.SelectedItem is not BackofficeWorkstation ws || !ws.Id.HasValue) return;
        SelectedWorkstationId = ws.Id.Value;
        DialogResult = true;
    }
}
