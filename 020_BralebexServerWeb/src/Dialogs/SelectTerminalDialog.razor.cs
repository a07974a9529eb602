/*
 * Lets the user pick one handheld terminal and returns it as an Ok dialog result. The choices come
 * from terminalService: they are loaded when the component initialises and reloaded whenever the
 * entity event store reports a change to Terminal entities. The subscription's handle is kept in
 * terminalsChangedHandler and released in Dispose, so reloads stop once the dialog is removed.
 * Nothing is preselected, so Confirm does nothing until the user picks a terminal.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs
{
    public class SelectTerminalDialog : ComponentBase, IDisposable
    {
        /// <summary>
        /// Holds the event-store registration; it stays null until OnInitializedAsync runs.
        /// </summary>
        IDisposable? terminalsChangedHandler;

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<MudBlazor.MudDialog>(0);
            __builder.AddComponentParameter(1, "DefaultFocus", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<MudBlazor.DefaultFocus>>(new System.Nullable<MudBlazor.DefaultFocus>((MudBlazor.DefaultFocus)2)));
            __builder.AddComponentParameter(2, "Style", "height: 100%; max-height: 400px;margin:10px; background-color: #1F2937; color: #E5E7EB !important");
            __builder.AddComponentParameter(3, "ContentClass", "d-flex justify-center");
            __builder.AddAttribute(4, "DialogContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __Blazor.Bralebex.Server.Web.Dialogs.SelectTerminalDialog.TypeInference.CreateMudSelect_0<Bralebex.Core.Entities.Terminal>(__builder2, 5, 6, "Terminal", 7, "color: white", 8, selectedTerminal, 9, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Bralebex.Core.Entities.Terminal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => selectedTerminal = __value, selectedTerminal)), 10, (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // Rebuilt from the current terminals list on every render, so a reload
                    // followed by StateHasChanged updates the options.
                    foreach (var terminal in terminals)
                    {
                        __Blazor.Bralebex.Server.Web.Dialogs.SelectTerminalDialog.TypeInference.CreateMudSelectItem_1<Bralebex.Core.Entities.Terminal>(__builder3, 11, 12, "color: white", 13, terminal, 14, (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(15, terminal.Name);
                        }
                        ));
                    }
                }
                ));
            }
            ));
            __builder.AddAttribute(16, "DialogActions", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenElement(17, "div");
                __builder2.AddAttribute(18, "class", "justify-center");
                __builder2.OpenComponent<MudBlazor.MudButton>(19);
                __builder2.AddComponentParameter(20, "Color", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>((MudBlazor.Color)1));
                __builder2.AddComponentParameter(21, "Style", "background-color: #374151; color: #E5E7EB; margin: 0 auto");
                __builder2.AddComponentParameter(22, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Confirm)));
                __builder2.AddAttribute(23, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(24, "Confirmar");
                }
                ));
                __builder2.CloseComponent();
                __builder2.CloseElement();
            }
            ));
            __builder.CloseComponent();
        }
        
        [CascadingParameter] IMudDialogInstance MudDialog { get; set; } = null!;

        /// <summary>
        /// Starts null and is not preselected; only a pick in the select sets it.
        /// </summary>
        Terminal selectedTerminal = null!;
        List<Terminal> terminals = [];

        protected override async Task OnInitializedAsync()
        {
            // Registered before the first load is awaited, so a change that arrives while that
            // load is running still triggers another refresh. The handler starts RefreshTerminals
            // without awaiting it, so it returns before the new list arrives.
            terminalsChangedHandler = entityEventStore.RegisterHandler<EntitiesChangedEvent<Terminal, Guid>>((EntitiesChangedEvent<Terminal, Guid> evt) =>
            {
                RefreshTerminals();
            });

            await RefreshTerminals();
        }
        protected async Task RefreshTerminals()
        {
            // Replaces the whole list with the terminals whose type code is handheld, and leaves
            // selectedTerminal as it was.
            terminals = await terminalService.GetByTerminalTypeCodeAsync("handheld"); //Hardcoded coisa má

            // Needed for refreshes started by the event handler, which Blazor does not follow with
            // a render of its own; during initialisation it only renders the loaded list sooner.
            StateHasChanged();
        }

        void Confirm()
        {
            // 🔍 Verificação para evitar erro de referência nula
            if (selectedTerminal is null)
            {
                // With no terminal chosen, the click is ignored and the dialog stays open.
                return;
            }

            // Writes the chosen name to standard output before closing.
            Console.WriteLine("selectedTerminal: " + selectedTerminal.Name);
            MudDialog.Close(DialogResult.Ok(selectedTerminal));
        }

        [Inject] IEntityEventStore entityEventStore { get; set; } = null!;
        [Inject] ISnackbar snackbar { get; set; } = null!;
        [Inject] ITerminalService terminalService { get; set; } = null!;
        [Inject] LayoutService layoutService { get; set; } = null!;

        /// <summary>
        /// Blazor calls this when the component is removed; the null check covers removal before
        /// OnInitializedAsync registered the handler.
        /// </summary>
        public void Dispose()
        {
            terminalsChangedHandler?.Dispose();
        }
    }
}
