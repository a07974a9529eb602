/*
 * Renders a dashboard tile as a MudCard: a large icon and a name centred in the card, with a count
 * shown in a MudBadge at the top-right corner. An inline style block is emitted before the card to
 * set colours, padding and badge size and position.
 */
using Bralebex.Server.Web.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Bralebex.Server.Web.Components;

public class OperationCardComponent : ComponentBase
{
    /// <summary>
    /// Emitted as a plain style element, so these rules are not scoped and apply to every matching
    /// MudBlazor element on the page while the component is rendered; the last two rules move the
    /// overlapping badge for the top-centre and top-right origins.
    /// </summary>
    private const string Styles = @"<style>
    .mud-paper {
        background: #374151;
        color: #e5e7eb;
    }

    .mud-card-content {
        padding: 22px;
        font-size: 1rem;
    }

    .mud-card-content p {
        margin: 0;
    }
    .mud-badge {
        border-radius: 17px;
        font-size: 1rem;
        height: 34px;
        min-width: 34px;
        padding: 4px 6px;
    }

    .mud-badge.mud-theme-primary {
        background-color: #1F2937 !important;
    }

    .mud-badge.mud-badge-top.center.mud-badge-overlap {
        bottom: calc(100% - 35px);
    }

    .mud-badge.mud-badge-top.right.mud-badge-overlap {
        bottom: calc(100% - 45px);
        left: calc(100% - 45px);
    }
</style>
";

    [Parameter]
    public required string Name { get; set; }

    [Parameter]
    public required string Icon { get; set; }

    /// <summary>
    /// Shown as the badge content; the badge renders whatever value is given, including zero.
    /// </summary>
    [Parameter]
    public required int Count { get; set; }

    /// <summary>
    /// Captura atributos HTML extra colocados no componente.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = [];

    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The style markup is written before the card on every render, with sequence 0.
        builder.AddMarkupContent(0, Styles);

        builder.OpenComponent<MudCard>(1);
        builder.AddMultipleAttributes(2, this.AdditionalAttributes);
        builder.AddComponentParameter(3, "Elevation", 0);
        builder.AddComponentParameter(4, "Class", "rounded-0 d-flex flex-grow-1");
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<MudBadge>(6);
            cardBuilder.AddComponentParameter(7, "Color", Color.Primary);
            // The int is boxed to object because the badge content parameter is added as an
            // object.
            cardBuilder.AddComponentParameter(8, "Content", (object)this.Count);
            cardBuilder.AddComponentParameter(9, "Origin", Origin.TopRight);
            cardBuilder.AddComponentParameter(10, "Overlap", true);
            cardBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(badgeBuilder =>
            {
                badgeBuilder.OpenComponent<MudCardContent>(12);
                badgeBuilder.AddComponentParameter(13, "Class", "d-flex flex-column justify-center text-center flex-grow-1");
                badgeBuilder.AddAttribute(14, "ChildContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.OpenElement(15, "i");
                    // Icon supplies only the icon's own class, e.g. "fa-truck" gives "fa-sharp
                    // fa-light fa-truck mb-4".
                    contentBuilder.AddAttribute(16, "class", "fa-sharp fa-light " + this.Icon + " mb-4");
                    contentBuilder.AddAttribute(17, "style", "font-size: 3rem");
                    contentBuilder.CloseElement();
                    contentBuilder.AddMarkupContent(18, " ");
                    contentBuilder.OpenElement(19, "p");
                    contentBuilder.AddContent(20, this.Name);
                    contentBuilder.CloseElement();
                }));
                badgeBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
