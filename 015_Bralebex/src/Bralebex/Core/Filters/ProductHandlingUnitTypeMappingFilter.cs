/*
 * Carries an optional product id for narrowing mapping queries.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PolyType;
using System;

namespace Bralebex.Core.Filters
{
  [GenerateShape]
  public partial class ProductHandlingUnitTypeMappingFilter : ObservableObject
  {
    [ObservableProperty]
    public Guid? _productId;
  }
}
