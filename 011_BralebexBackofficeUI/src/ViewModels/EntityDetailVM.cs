using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits one entity in a detail window: Load reads it (or starts a new one), Save writes it and
/// closes, Cancel closes without saving. Subclasses say how the entity is read and saved and how
/// the window is told to close.
/// </summary>
public abstract partial class EntityDetailVM<T> : ObservableObject where T : BaseDbEntity, new()
{
    protected readonly IMessageDialogService _messageDialogService;

    public Window? Window { get; set; }

    [ObservableProperty]
    private T entity = new();

    [ObservableProperty]
    private bool isBusy;

    public bool IsNew => Entity.Id is null;

    protected EntityDetailVM()
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    }

    protected abstract Task<T?> FindAsync(Guid id);

    protected abstract Task<Guid> SaveEntityAsync(T entity);

    /// <summary>
    /// Tells the window to close; saved is true after a successful save.
    /// </summary>
    protected abstract void Close(bool saved);

    /// <summary>
    /// Reads the entity with the given id; without an id the new entity stays.
    /// </summary>
    protected async Task LoadAsync(Guid? id)
    {
        if (id is null)
            return;

        IsBusy = true;
        try
        {
            Entity = await FindAsync(id.Value) ?? new T();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    public async Task Save()
    {
        IsBusy = true;
        try
        {
            Entity.Id = await SaveEntityAsync(Entity);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao guardar");
            return;
        }
        finally
        {
            IsBusy = false;
        }

        Close(true);
    }

    [RelayCommand]
    public void Cancel() => Close(false);
}
