/*
 * Renders a production replenishment as a MudBlazor card: the item's name with a coloured
 * stock/required quantity, followed by one row per moved line with its name and quantity. An
 * inline style block defines the card colours and the status colours, and GetStatusClass chooses
 * which status class the quantity text gets. When there are no lines, a fixed empty-state message
 * takes the list's place.
 */
using Bralebex.Core.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Bralebex.Server.Web.Components;

public class ProductionReplenishmentComponent : ComponentBase
{
    /// <summary>
    /// Unscoped style markup, so these rules reach every matching element on the page; .qty-status
    /// is a base class with no rules, and the colour comes from the modifier class added beside it.
    /// </summary>
    private const string Styles = @"<style>
    .mud-paper {
        background: #374151;
        color: #e5e7eb;
    }

    .mud-card-content {
        padding: 10px;
    }

    .item-header {
        display: flex;
        align-items: center;
        justify-content: space-between;
        font-size: 1.1rem;
        font-weight: 500;
        margin-bottom: 2px;
    }

    .empty-state {
        margin-left: 10px;
        color: #94a3b8;
        font-style: italic;
        margin-top: 4px;
        font-size: 0.95rem;
    }

    .qty-status {
    }

    .qty-status--green {
        color: #22c55e;
    }

    .qty-status--orange {
        color: #f59e42;
    }

    .qty-status--red {
        color: #ef4444;
    }

    .line-batch {
        margin-left: 10px;
        display: flex;
        align-items: center;
        justify-content: space-between;
        margin-top: 4px;
    }
</style>
";

    [Parameter]
    public required ProductionReplenishmentModel ProductionReplenishmentModel { get; set; }

    /// <summary>
    /// Captura atributos HTML extra colocados no componente.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = [];

    /// <summary>
    /// Writes the style block first, then the card, whose content is built by BuildCardContent.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, Styles);

        builder.OpenComponent<MudCard>(1);
        builder.AddMultipleAttributes(2, this.AdditionalAttributes);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<MudCardContent>(4);
            cardBuilder.AddAttribute(5, "ChildContent", (RenderFragment)BuildCardContent);
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds the header row with name and quantities, then the line list or the empty-state
    /// message.
    /// </summary>
    private void BuildCardContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "item-header");
        builder.OpenElement(8, "p");
        builder.AddAttribute(9, "class", "m-0");
        builder.AddContent(10, ProductionReplenishmentModel.Name);
        builder.CloseElement();
        builder.AddMarkupContent(11, " ");
        builder.OpenElement(12, "span");
        builder.AddAttribute(13, "class", "qty-status " + GetStatusClass());
        // Unlike the shipment line card, the "0.######" format here uses the current culture, so
        // the decimal separator follows the thread culture; e.g. stock 4.50 and quantity 10 show
        // "4.5/10".
        builder.AddContent(14, ProductionReplenishmentModel.Stock.ToString("0.######") + "/" + ProductionReplenishmentModel.Quantity.ToString("0.######"));
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(15, " ");

        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "ml-1 mt-2");

        // With no lines, a fixed message replaces the list, so the container is never left blank.
        if (ProductionReplenishmentModel.Lines.Count == 0)
        {
            builder.AddMarkupContent(18, "<div class=\"empty-state\">Ainda não existem itens movimentados</div>");
        }
        else
        {
            // Each line reuses the same sequence numbers and no key is set, so rows are matched by
            // position between renders.
            foreach (var line in ProductionReplenishmentModel.Lines)
            {
                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "class", "line-batch");
                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "style", "font-weight: bold");
                builder.AddContent(23, line.Name);
                builder.CloseElement();
                builder.AddMarkupContent(24, " ");
                builder.OpenElement(25, "div");
                builder.AddAttribute(26, "style", "font-weight: bold");
                builder.AddContent(27, line.Quantity.ToString("0.######"));
                builder.CloseElement();
                builder.CloseElement();
            }
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Picks the status class by comparing stock to the required quantity: red when stock is zero,
    /// orange when below, green when equal or above; e.g. 10 required with 4 in stock is orange,
    /// with 12 green.
    /// </summary>
    private string GetStatusClass()
    {
        var qty = ProductionReplenishmentModel.Quantity;
        var stock = ProductionReplenishmentModel.Stock;

        // A zero required quantity returns no modifier class, so the numbers keep the default
        // colour even when stock exists.
        if (qty == 0)
            return "";

        if (stock == 0)
            return "qty-status--red";

        if (stock < qty)
            return "qty-status--orange";

        return "qty-status--green";
    }

    [Inject]
    private IDialogService DialogService { get; set; } = null!;
}
