namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// What a packaging conversion does with the origin stock: repack it into another packaging of a
/// destination product, or unpack it into the destination product with no packaging.
/// </summary>
public enum PackagingConversionOperation
{
    Repack,
    Unpack,
}
