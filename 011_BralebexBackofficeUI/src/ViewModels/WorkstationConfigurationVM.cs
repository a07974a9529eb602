using System.Printing;
using CloneExtensions;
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
/// from the printers installed here, or copied from another workstation. It edits a copy, so a
/// cancel leaves the workstation in use as it was.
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
        Workstation = (await _workstationManager.GetAsync())?.GetClone();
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
            Workstation = _workstationManager.Current?.GetClone();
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

        // The manager takes the saved copy as current only when the save succeeds.
        await _workstationManager.SaveAsync(Workstation);
        if (_workstationManager.Current != Workstation)
        {
            _messageDialogService.ShowError("Não foi possível guardar a configuração da estação.", "Configuração da Estação");
            return;
        }
        RequestClose?.Invoke();
    }

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke();
}
