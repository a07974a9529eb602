/*
 * Edits one product-supplier link, always tied to the product given. A modal search window picks
 * the supplier, and a save is accepted only with a supplier id.
 */
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits one supplier of a product, with the supplier's own reference and GTIN for it.
/// </summary>
public partial class ProductSupplierDetailVM : EntityDialogVM<ProductSupplier>
{
    public ProductSupplierDetailVM(Product product, ProductSupplier? productSupplier = null) : base(productSupplier)
    {
        // Set on every open, overwriting whatever ProductId the passed item had.
        Entity.ProductId = product.Id;
    }

    [RelayCommand]
    public void SupplierSearch()
    {
        var window = new SupplierSearchWindow { Owner = Window };
        if (window.ShowDialog() != true || window.Result is null)
            return;

        // Both the row and its id are set, and Entity is raised so that bindings reread the
        // sub-properties that changed.
        Entity.Supplier = window.Result;
        Entity.SupplierId = window.Result.Id;
        OnPropertyChanged(nameof(Entity));
    }

    protected override string? Validate(ProductSupplier entity)
    {
        // The supplier is the only field checked; the reference and GTIN may stay empty.
        if (entity.SupplierId is null)
            return "Fornecedor inválido ou vazio";
        return null;
    }
}
