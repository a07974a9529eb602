using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a product.
/// </summary>
public partial class ProductDetailVM : EntityDetailVM<Product>
{
    private readonly IProductService _service = ServiceLocator.GetRequiredService<IProductService>();

    public ProductDetailVM(Guid? productId = null)
    {
        _ = LoadAsync(productId);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Product?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Product entity) => _service.SaveAsync(entity);
}
