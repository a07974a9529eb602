// A small replacement for package CodeBeam.MudBlazor.Extensions, which no registry serves; only the
// members this project calls. How MudSelectExtended shows its selected value.
namespace MudExtensions.Enums;

public enum ValuePresenter
{
    /// <summary>The selected value as text (the select's ToStringFunc or converter).</summary>
    Text,

    /// <summary>The selected item's own content (its ChildContent, or the select's ItemTemplate).</summary>
    ItemContent,
}
