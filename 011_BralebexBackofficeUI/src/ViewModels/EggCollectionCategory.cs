namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The grade a collected batch of eggs was registered under.
/// </summary>
public enum EggCollectionCategory
{
    CatA,
    Dirty,
    Cracked
}
