/*
 * Loads every bill of materials, location and terminal into three collections that the window
 * edits in place. Save turns each row with an id into a patch of just its label fields and sends
 * all patches in one call. IsBusy is true while loading or saving. On success a message is shown
 * and RequestClose fires; on failure the error is shown and the window stays open.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits the JalmeRel packaging-label settings in one place: the template of each bill of
/// materials, the alternative packing-centre code of each location and the JalmeRel switch and
/// folder of each terminal. Save sends them all in one request.
/// </summary>
public partial class JalmeRelPackagingPrintSettingsVM : ObservableObject
{
    private readonly IBOMService _bomService = ServiceLocator.GetRequiredService<IBOMService>();
    private readonly ILocationService _locationService = ServiceLocator.GetRequiredService<ILocationService>();
    private readonly ITerminalService _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
    private readonly IJalmeRelService _jalmeRelService = ServiceLocator.GetRequiredService<IJalmeRelService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

    public Window? Window { get; set; }

    /// <summary>
    /// Raised to close the window, after a successful save or on Cancel; it carries no result.
    /// </summary>
    public event Action? RequestClose;

    public ObservableCollection<BOM> Boms { get; } = [];
    public ObservableCollection<Location> Locations { get; } = [];
    public ObservableCollection<Terminal> Terminals { get; } = [];

    [ObservableProperty]
    private bool isBusy;

    public JalmeRelPackagingPrintSettingsVM()
    {
        // Loading runs without being awaited; the collections stay empty until it ends.
        _ = LoadAsync();
    }

    private async Task LoadAsync()
    {
        IsBusy = true;
        try
        {
            // The three lists are read one after another. If any read throws, nothing has been
            // cleared yet and the collections keep what they held.
            var boms = await _bomService.GetAllAsync();
            var locations = await _locationService.GetAllAsync();
            var terminals = await _terminalService.GetAllAsync();

            // Each collection is refilled in place, so bindings to it keep working.
            Boms.Clear();
            foreach (var bom in boms) Boms.Add(bom);
            Locations.Clear();
            foreach (var location in locations) Locations.Add(location);
            Terminals.Clear();
            foreach (var terminal in terminals) Terminals.Add(terminal);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Impressão de Embalagens");
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    public async Task Save()
    {
        // Only the label fields go into the request; other fields edited on these objects are not
        // sent. Rows without an id are skipped, and null strings are sent as empty ones.
        var request = new JalmeRelPackagingPrintSettingsUpdateRequest
        {
            Boms = Boms.Where(b => b.Id is not null).Select(b => new JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch
            {
                BomId = b.Id!.Value,
                JalmeRelPackagingTemplateCode = b.JalmeRelPackagingTemplateCode,
                JalmeRelUseAltPackingCenterCode = b.JalmeRelUseAltPackingCenterCode
            }).ToList(),
            Locations = Locations.Where(l => l.Id is not null).Select(l => new JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch
            {
                LocationId = l.Id!.Value,
                PackingCentreAltCode = l.PackingCentreAltCode ?? string.Empty
            }).ToList(),
            Terminals = Terminals.Where(t => t.Id is not null).Select(t => new JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch
            {
                TerminalId = t.Id!.Value,
                IsJalmeRelPackagingPrintActive = t.IsJalmeRelPackagingPrintActive,
                FreedotFolder = t.FreedotFolder ?? string.Empty
            }).ToList()
        };

        IsBusy = true;
        try
        {
            await _jalmeRelService.UpdatePackagingPrintSettingsAsync(request);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Impressão de Embalagens");
            // The finally block still clears IsBusy before this return, and the window stays open
            // for another try.
            return;
        }
        finally
        {
            IsBusy = false;
        }

        // Reached only when the update did not throw.
        _messageDialogService.Show("Configuração guardada.", "Impressão de Embalagens", MessageDialogButton.OK, MessageDialogIcon.Information);
        RequestClose?.Invoke();
    }

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke();
}
