using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits one child item in a dialog and hands it back to the caller, who saves it with its parent:
/// Save checks the item and closes with (true, item), Cancel closes with (false, null).
/// </summary>
public abstract partial class EntityDialogVM<T> : ObservableObject where T : class, new()
{
    protected readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

    public Window? Window { get; set; }

    public event Action<bool, T?>? RequestClose;

    [ObservableProperty]
    private T entity;

    protected EntityDialogVM(T? entity)
    {
        this.entity = entity ?? new T();
    }

    /// <summary>
    /// The reason the item cannot be accepted, or null when it can.
    /// </summary>
    protected abstract string? Validate(T entity);

    [RelayCommand]
    public void Save()
    {
        var error = Validate(Entity);
        if (error is not null)
        {
            _messageDialogService.ShowError(error, "Erro Validação");
            return;
        }

        RequestClose?.Invoke(true, Entity);
    }

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke(false, null);
}
