using PolyType;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Represents a product quantity detail used by receipts (purchase, sales, production), manufacturing orders, and inventory adjustments,
/// including product reference, optional packaging reference, and numeric quantity in the selected operational unit of measure or packaging.
/// </summary>
/// <param name="ProductId">The product product identifier.</param>
/// <param name="ProductPackagingId">The optional product packaging identifier.</param>
/// <param name="Quantity">The number of packagings or product UOMs for the detail.</param>
[GenerateShape]
public partial record ProductQuantity(Guid ProductId, Guid? ProductPackagingId, decimal Quantity);
