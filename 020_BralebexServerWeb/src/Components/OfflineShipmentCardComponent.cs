/*
 * Code-behind for a Blazor card showing one required offline shipment, with an injected dialog
 * service.
 */
using Bralebex.Core.Models;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Server.Web.Components;

public partial class OfflineShipmentCardComponent : ComponentBase
{
    [Parameter]
    public required OfflineShipmentModel OfflineShipment { get; set; }
    
    /// <summary>
    /// Gathers caller attributes matching no declared parameter; starts empty.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = [];
    
    [Inject]
    private IDialogService DialogService { get; set; }
}
