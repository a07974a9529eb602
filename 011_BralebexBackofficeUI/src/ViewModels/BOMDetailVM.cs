/*
 * Backs a bill-of-materials editing window by wrapping either a new or an existing BOM in a
 * BOMModel and reporting the outcome through the RequestClose event. The user adds, edits and
 * removes lines through a modal line dialog. Initialization loads the model, and on error it shows
 * a message and requests a failed close. Save is enabled only while the model reports changes, and
 * replacing the model moves the PropertyChanged subscription so that this stays in sync.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;
using Bralebex.Core.Models;
using Bralebex.Core.Validators;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class BOMDetailVM : ObservableObject
{
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly BomValidator _bomValidator = new BomValidator();

    public BOMDetailVM(BOM? bom = null)
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        InitializeAsync(bom);
    }

    public Window? Window { get; set; }
    /// <summary>
    /// Raised with true and the validated entity on save, and with false and null on cancel or
    /// initialization failure.
    /// </summary>
    public event Action<bool, BOM?>? RequestClose;

    /// <summary>
    /// A selection change re-queries edit and remove, since both require a selected line.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(EditBOMLineCommand)), NotifyCanExecuteChangedFor(nameof(RemoveBOMLineCommand))]
    [field: AllowNull, MaybeNull]
    private BOMLineModel? selectedBOMLine;

    /// <summary>
    /// Assigning a new model re-queries Save, whose CanExecute reads the model's IsChanged.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [field: AllowNull, MaybeNull]
    private BOMModel bomModel = new BOMModel();

    private async Task InitializeAsync(BOM? bom)
    {
        try
        {
            await RefreshDataAsync();

            if (bom == null)
            {
                // Novo BOM
                PrepareNewBom();
            }
            else
            {                
                LoadBom(bom);
            }
        }
        catch (Exception ex)
        {
             _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}", "Erro Inicialização");
             // False and null tell listeners that nothing was saved.
             RequestClose?.Invoke(false, null);
        }
    }

    protected static async Task RefreshDataAsync()
    {
        await Task.WhenAll();
    }
    
    protected void PrepareNewBom()
    {
        // A new BOM starts active with a base quantity of 1.
        BomModel = new BOMModel(new BOM())
        {
            BaseQuantity = 1,
            IsActive = true
        };
    }

    protected void LoadBom(BOM bom)
    {
        // Load data into Model
        BomModel = new BOMModel(bom);
    }

    /// <summary>
    /// Unsubscribes and disposes the replaced model before subscribing the new one. The default
    /// model created by the field initializer is therefore disposed by the first PrepareNewBom or
    /// LoadBom.
    /// </summary>
    partial void OnBomModelChanged(BOMModel? oldValue, BOMModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= BomModel_PropertyChanged;
            ((IDisposable)oldValue).Dispose();
        }

        if (newValue != null)
            newValue.PropertyChanged += BomModel_PropertyChanged;
    }

    private void BomModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only IsChanged is relevant, because it is the sole input to CanSave.
        if (e.PropertyName == nameof(BomModel.IsChanged))
        {
            SaveCommand.NotifyCanExecuteChanged();
        }
    }


    private BOMLine? ShowBomLineDetailDialog(BOMLine? bomLine = null)
    {
        // The dialog receives the distinct product ids already in the BOM. For example, lines for
        // products 5, 5 and 8 give [5, 8].
        var dialog = new BOMLineDetailDialog(BomModel.Lines.Select(l => l.Product.Id!.Value).Distinct().ToList(), bomLine)
        {
            Owner = this.Window
        };

        // Null means the dialog was not confirmed or produced no result, and callers treat it as a
        // cancel.
        if (dialog.ShowDialog() != true)
            return null;

        var result = dialog.Result;
        if (result == null) return null;

        return result;
    }

    [RelayCommand]
    private void AddBOMLine()
    {
        var newLine = ShowBomLineDetailDialog();
        if (newLine == null) return;
        
        BomModel.Lines.Add(new(newLine));
    }

    [RelayCommand]
    protected void GridDoubleClick() => EditBOMLine();

    [RelayCommand(CanExecute = nameof(CanEditBOMLine))]
    private void EditBOMLine()
    {
        if (SelectedBOMLine == null) return;
        
        // The dialog edits a clone, so cancelling leaves the selected line untouched.
        var clone = SelectedBOMLine.GetEntity().GetClone();
        var updatedLine = ShowBomLineDetailDialog(clone);
        if (updatedLine == null) return;

        // The edited line replaces the old one at the same position. If the selection is no longer
        // in the list, nothing changes.
        var index = BomModel.Lines.IndexOf(SelectedBOMLine);
        if (index != -1)
            BomModel.Lines[index] = new(updatedLine);
    }
    private bool CanEditBOMLine() => SelectedBOMLine != null;

    [RelayCommand(CanExecute = nameof(CanRemoveBOMLine))]
    private void RemoveBOMLine()
    {
         if (SelectedBOMLine == null) return;
         BomModel.Lines.Remove(SelectedBOMLine);
    }
    private bool CanRemoveBOMLine() => SelectedBOMLine != null;

    protected bool Validate(BOM bom)
    {
        var validationResult = _bomValidator.Validate(bom);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason!, "Erro Validação");
            return false;
        }
        return true;
    }


    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save()
    {
        // An invalid entity shows the validator's reason and keeps the window open.
        var bom = BomModel.GetEntity();
        
        if (!Validate(bom)) return;

        RequestClose?.Invoke(true, bom);
    }
    private bool CanSave() => BomModel.IsChanged;

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);
}
