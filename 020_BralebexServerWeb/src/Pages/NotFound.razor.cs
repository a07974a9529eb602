/*
 * Handles /not-found by rendering nothing and, once initialized, sending the browser to the scan
 * terminal page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace Bralebex.Server.Web.Pages
{
    [Route("/not-found")]
    public class NotFound : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        }

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        protected override void OnInitialized()
        {
            // Passing true forces a full page load from the server instead of client-side routing.
            NavigationManager.NavigateTo("/scan-terminal/", true);
        }
    }
}
