/*
 * Backs an editor for a product packaging and its lines, started either empty or from an existing
 * packaging. The packaging is wrapped in a ProductPackagingModel, and a handler on that model
 * keeps the Save command in step with its IsChanged flag. Lines are added or edited through a
 * modal line dialog owned by Window, while the grid selection enables or disables editing and
 * removal. Save validates the packaging against the available UOMs and raises RequestClose with
 * true and the entity; Cancel and a failed start raise it with false and null, leaving the caller
 * to close the view.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Validators;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels
{
    /// <summary>
    /// ViewModel para UI de embalagem de produto
    /// </summary>
    public partial class ProductPackagingDetailVM : ObservableObject
    {
        /// <summary>
        /// Set as the owner of each line dialog opened from here, so those dialogs stay modal to
        /// this view.
        /// </summary>
        public Window Window { get; set; }

        /// <summary>
        /// Evento para fechar a view
        /// </summary>
        public event Action<bool, Bralebex.Core.Entities.ProductPackaging>? RequestClose;

        /// <summary>
        /// Shows the error messages from validation and from a failed start.
        /// </summary>
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUOMService _uomService;
        private readonly IUIThreadHelper _uiThreadHelper;
        
        /// <summary>
        /// Unidades de medida disponíveis
        /// </summary>
        public ObservableCollection<UOM> UOMs { get; } = new();

        /// <summary>
        /// Modelo da embalagem
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private Bralebex.Core.Models.ProductPackagingModel productPackagingModel = new();

        /// <summary>
        /// Grid selection; each change re-queries whether Edit and Remove can run, since both need
        /// a selected line.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditProductPackagingLineCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveProductPackagingLineCommand))]
        private Bralebex.Core.Models.ProductPackagingLineModel selectedProductPackagingLine;

        private readonly ProductPackagingValidator _productPackagingValidator = new ProductPackagingValidator();

        /// <summary>
        /// Construtor da ViewModel
        /// </summary>
        public ProductPackagingDetailVM(List<Bralebex.Core.Entities.UOM> productUoms, Bralebex.Core.Entities.ProductPackaging productPackaging = null)
        {
            // Services come from the service locator, not from parameters, so callers only pass
            // the UOMs and the packaging.
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            
            // productUoms must not be null, and its order matters: the first UOM becomes the
            // default for a new packaging.
            foreach (var uom in productUoms)
            {
                UOMs.Add(uom);
            }
            
            // A null packaging means create; any other value is wrapped for editing.
            InitializeAsync(productPackaging);
        }

        private async Task InitializeAsync(Bralebex.Core.Entities.ProductPackaging productPackaging)
        {
            try
            {
                await RefreshDataAsync();
                if (productPackaging == null)
                {
                    PrepareNewProductPackaging();
                }
                else
                {
                    LoadProductPackaging(productPackaging);
                }
            }
            catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Inicialização", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke(false, null);
            }
        }

        /// <summary>
        /// Atualiza dados da ViewModel
        /// </summary>
        public static async Task RefreshDataAsync()
        {
            await Task.WhenAll();
        }

        /// <summary>
        /// Prepara uma nova embalagem para criação
        /// </summary>
        protected void PrepareNewProductPackaging()
        {
            // IsChanged is assigned after UOM in the initializer, so any change flag raised by
            // setting the default UOM is cleared and Save stays disabled until the user edits
            // something.
            ProductPackagingModel = new ProductPackagingModel(new ProductPackaging())
            {
                UOM = UOMs.FirstOrDefault(),
                IsChanged = false
            };
        }

        /// <summary>
        /// Carrega a embalagem para edição
        /// </summary>
        protected void LoadProductPackaging(ProductPackaging productPackaging)
        {
            ProductPackagingModel = new ProductPackagingModel(productPackaging);
        }

        /// <summary>
        /// Before the new model is attached, the handler is detached from the old model and the old
        /// model is disposed, so a replaced model can no longer refresh this view's Save command.
        /// </summary>
        partial void OnProductPackagingModelChanged(ProductPackagingModel oldValue, ProductPackagingModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= ProductPackagingModel_PropertyChanged;
                ((IDisposable)oldValue).Dispose();
            }

            if (newValue != null)
            {
                newValue.PropertyChanged += ProductPackagingModel_PropertyChanged;
            }
        }

        private void ProductPackagingModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // CanSave reads IsChanged on the model itself, so edits made inside the model are only
            // seen by the Save button through this notification.
            if (e.PropertyName == nameof(ProductPackagingModel.IsChanged))
                SaveCommand.NotifyCanExecuteChanged();
        }

        private ProductPackagingLine ShowProductPackagingLineDetailDialog(ProductPackagingLine productPackagingLine = null)
        {

            // The dialog gets the distinct product ids already in use; for example, lines for
            // products A, A and B pass [A, B].
            var dialog = new ProductPackagingLineDetailDialog(
                    ProductPackagingModel.ProductPackagingLines
                                .Select(l => l.Product.Id.Value)
                                .Distinct()  // Retorna IEnumerable<Guid>
                                .ToList(),
                    productPackagingLine)
            {
                Owner = Window
            };

            // Any result other than true, whether the dialog was cancelled or closed, gives null,
            // which callers treat as "no change".
            return dialog.ShowDialog() == true ? dialog.Result : null;
        }

        [RelayCommand]
        private void AddProductPackagingLine()
        {
            ProductPackagingLine productPackagingLine = ShowProductPackagingLineDetailDialog();
            if (productPackagingLine == null) return;
            // The new line is wrapped in its own model before it goes into the packaging's
            // collection, since the collection holds models.
            ProductPackagingModel.ProductPackagingLines.Add(new ProductPackagingLineModel(productPackagingLine));
        }

        [RelayCommand]
        protected void GridDoubleClick()
        {
            // This calls the method directly and skips CanEditProductPackagingLine, which is why
            // EditProductPackagingLine checks for a null selection itself.
            EditProductPackagingLine();
        }

        [RelayCommand(CanExecute = nameof(CanEditProductPackagingLine))]
        private void EditProductPackagingLine()
        {
            if (SelectedProductPackagingLine == null) return;
            // The dialog works on a clone rather than on the line's own entity, so edits in a
            // cancelled dialog don't reach the row shown in the grid.
            ProductPackagingLine productPackagingLine = ShowProductPackagingLineDetailDialog(SelectedProductPackagingLine.GetEntity().GetClone());
            if (productPackagingLine == null) return;
            // The edited line replaces the selected row in place, keeping its position; if that
            // row is no longer in the collection, the index is -1 and nothing is replaced.
            var index = ProductPackagingModel.ProductPackagingLines.IndexOf(SelectedProductPackagingLine);
            if (index != -1)
            {
                ProductPackagingModel.ProductPackagingLines[index] = new ProductPackagingLineModel(productPackagingLine);
            }
        }

        private bool CanEditProductPackagingLine()
        {
            return SelectedProductPackagingLine != null;
        }

        [RelayCommand(CanExecute = nameof(CanRemoveProductPackagingLine))]
        private void RemoveProductPackagingLine()
        {
            if (SelectedProductPackagingLine == null) return;
            ProductPackagingModel.ProductPackagingLines.Remove(SelectedProductPackagingLine);
        }


        private bool CanRemoveProductPackagingLine()
        {
            return SelectedProductPackagingLine != null;
        }

        /// <summary>
        /// Valida a embalagem
        /// </summary>
        protected bool Validate(ProductPackaging productPackaging)
        {
            // Checks the packaging against the UOMs this view was given; on failure the reason is
            // shown and the caller stops.
            ValidationResult result = ProductPackagingValidator.ValidateBasic(UOMs.ToList(), productPackaging);
            if (!result.IsValid)
            {
                this._messageDialogService.ShowError(result.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanSave))]
        private void Save()
        {
            Bralebex.Core.Entities.ProductPackaging productPackaging = ProductPackagingModel.GetEntity();
            // After a failed validation the view stays open with the user's edits kept.
            if (!Validate(productPackaging)) return;
            // True together with the entity tells the subscriber to take the result; Cancel sends
            // false and null.
            RequestClose?.Invoke(true, productPackaging);
        }

        private bool CanSave()
        {
            return ProductPackagingModel.IsChanged;
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
}
