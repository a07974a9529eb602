using System.Printing;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.Services;
using Bralebex.Core.Entities;
using Bralebex.Backoffice.UI.Views.Dialogs;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits this machine's workstation record: the printer used for each kind of output, chosen
/// from the printers installed here, or copied from another workstation.
/// </summary>
public partial class WorkstationConfigurationVM : ObservableObject
{
    private readonly BackofficeWorkstationManager _workstationManager = ServiceLocator.GetRequiredService<BackofficeWorkstationManager>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

    public Window? Window { get; set; }

    public event Action? RequestClose;

    [ObservableProperty]
    private BackofficeWorkstation? workstation;

    public List<string> Printers { get; } = new LocalPrintServer()
        .GetPrintQueues([EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections])
        .Select(queue => queue.FullName)
        .ToList();

    public WorkstationConfigurationVM()
    {
        _ = LoadAsync();
    }

    private async Task LoadAsync()
    {
        Workstation = await _workstationManager.GetAsync();
        if (Workstation is null)
            _messageDialogService.ShowError("A estação Backoffice atual não está inicializada.", "Configuração da Estação");
    }

    [RelayCommand]
    public async Task CopyFromWorkstation()
    {
        var sources = await _workstationManager.GetConfigurationCopySourcesAsync();
        var dialog = new BackofficeWorkstationConfigurationCopyDialog(sources) { Owner = Window };
        if (dialog.ShowDialog() != true || dialog.SelectedWorkstationId is not Guid sourceId)
            return;

        try
        {
            await _workstationManager.CopyConfigurationFromAsync(sourceId);
            Workstation = _workstationManager.Current;
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Configuração da Estação");
        }
    }

    [RelayCommand]
    public async Task Save()
    {
        if (Workstation is null)
            return;

        await _workstationManager.SaveAsync(Workstation);
        RequestClose?.Invoke();
    }

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke();
}
