/*
 * Loads every terminal screen as the choices for the picker, then the template, and copies the
 * template's screens into Screens sorted by SortOrder. The user adds the picked screen or removes
 * one, working only on Screens. On save, the template's screen list is replaced by Screens before
 * it goes to the template service.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a terminal template: its name and the screens it offers, in order.
/// </summary>
public partial class TerminalTemplateDetailVM : EntityDetailVM<TerminalTemplate>
{
    private readonly ITerminalTemplateService _service = ServiceLocator.GetRequiredService<ITerminalTemplateService>();
    private readonly ITerminalScreenService _terminalScreenService = ServiceLocator.GetRequiredService<ITerminalScreenService>();

    [ObservableProperty]
    private List<TerminalScreen> terminalScreens = [];

    [ObservableProperty]
    private TerminalScreen? screenToAdd;

    public ObservableCollection<TerminalTemplateScreen> Screens { get; } = [];

    public TerminalTemplateDetailVM(Guid? terminalTemplateId = null)
    {
        _ = InitializeAsync(terminalTemplateId);
    }

    private async Task InitializeAsync(Guid? terminalTemplateId)
    {
        try
        {
            // A failure here is shown but does not stop the template loading; the picker is then
            // left empty.
            TerminalScreens = await _terminalScreenService.GetAllAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }

        await LoadAsync(terminalTemplateId);
        // Runs after LoadAsync so the loaded template's screens are listed; a null screen
        // collection gives an empty list.
        foreach (var screen in (Entity.TerminalTemplateScreens ?? []).OrderBy(s => s.SortOrder))
            Screens.Add(screen);
    }

    [RelayCommand]
    public void AddScreen()
    {
        // Nothing is added without a picked screen, and a screen already listed is not added a
        // second time.
        if (ScreenToAdd is null || Screens.Any(s => s.TerminalScreenId == ScreenToAdd.Id))
            return;

        // SortOrder counts from 1 by position at the time of adding: with two screens listed, the
        // new one gets 3.
        Screens.Add(new TerminalTemplateScreen { TerminalScreenId = ScreenToAdd.Id, TerminalScreen = ScreenToAdd, SortOrder = Screens.Count + 1 });
    }

    [RelayCommand]
    public void RemoveScreen(TerminalTemplateScreen? screen)
    {
        if (screen is not null)
            Screens.Remove(screen);
    }

    protected override void Close(bool saved) => Window?.Close();

    protected override async Task<TerminalTemplate?> FindAsync(Guid id) => await _service.FindByIdAsync(id, TerminalTemplateUtil.EditIncludes);

    protected override Task<Guid> SaveEntityAsync(TerminalTemplate entity)
    {
        // The template's screens become a copy of the list as it stands, in its current order.
        entity.TerminalTemplateScreens = [.. Screens];
        return _service.SaveAsync(entity);
    }
}
