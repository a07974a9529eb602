/*
 * Declares the parameters of a Blazor component that picks a Location, with defaults for dense,
 * modal and sticky-group display.
 */
using Bralebex.Core.Entities;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using MudExtensions;
using MudExtensions.Enums;

namespace Bralebex.Server.Web.Components;

public partial class LocationSelect : ComponentBase
{
    [Parameter]
    public Location Value { get; set; }

    [Parameter]
    public EventCallback<Location> ValueChanged { get; set; }

    [Parameter]
    public bool Disabled { get; set; } = false;

    [Parameter]
    public bool Modal { get; set; } = true;

    [Parameter]
    public bool Dense { get; set; } = true;

    [Parameter]
    public bool StickyGroups { get; set; } = true;

    [Parameter]
    public Dictionary<Location, List<Location>> LocationsByParent { get; set; }

    private MudSelectExtended<Location> _select;
}
