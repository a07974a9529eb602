/*
 * Lets the user choose one pack specification from the list passed in, or explicitly choose none,
 * and returns that choice as the dialog result. The select lists a null entry first, then one
 * entry per item in PackSpecs labelled by Name, and all of them are bound to selectedPackSpec.
 * OnInitialized preselects the first item before the first render. Confirm closes with an Ok
 * result in both of its branches, so a caller tells the no-specification choice apart from
 * cancelling by the result's data being null, not by a cancelled result.
 */
using System.Collections.Generic;
using System.Linq;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs
{
    public class SelectPackSpecDialog : ComponentBase
    {

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<MudBlazor.MudDialog>(0);
            __builder.AddComponentParameter(1, "DefaultFocus", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<MudBlazor.DefaultFocus>>(new System.Nullable<MudBlazor.DefaultFocus>((MudBlazor.DefaultFocus)2)));
            __builder.AddComponentParameter(2, "Style", "height: 100%; max-height: 400px;margin:10px; background-color: #1F2937; color: #E5E7EB !important");
            __builder.AddComponentParameter(3, "ContentClass", "d-flex justify-center");
            __builder.AddAttribute(4, "DialogContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<MudBlazor.MudSelect<Bralebex.Core.Entities.PackSpec>>(5);
                __builder2.AddComponentParameter(6, "Label", "Especificação de Embalamento");
                __builder2.AddComponentParameter(7, "Style", "color: white");
                __builder2.AddComponentParameter(8, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bralebex.Core.Entities.PackSpec>(selectedPackSpec));
                // The callback also re-renders this component, so the select shows the new value
                // straight after a pick.
                __builder2.AddComponentParameter(9, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Bralebex.Core.Entities.PackSpec>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Bralebex.Core.Entities.PackSpec>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => selectedPackSpec = __value, selectedPackSpec))));
                __builder2.AddAttribute(10, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // This entry's value is null. Choosing it sets selectedPackSpec to null, which
                    // Confirm returns as the no-specification choice.
                    __Blazor.Bralebex.Server.Web.Dialogs.SelectPackSpecDialog.TypeInference.CreateMudSelectItem_0<Bralebex.Core.Entities.PackSpec>(__builder3, 11, 12, "color: white", 13, null, 14, (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddMarkupContent(15, "[Sem Especificação]");
                    }
                    ));
                    // Items appear in PackSpecs order, and an empty list leaves only the
                    // no-specification entry.
                    foreach (var packspec in PackSpecs)
                    {
                        __Blazor.Bralebex.Server.Web.Dialogs.SelectPackSpecDialog.TypeInference.CreateMudSelectItem_1<Bralebex.Core.Entities.PackSpec>(__builder3, 16, 17, "color: white", 18, packspec, 19, (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(20, packspec.Name);
                        }
                        ));
                    }
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.AddAttribute(21, "DialogActions", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<MudBlazor.MudButton>(22);
                __builder2.AddComponentParameter(23, "Style", "background-color: #374151; color: #E5E7EB; margin: 0 auto");
                __builder2.AddComponentParameter(24, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Confirm)));
                __builder2.AddAttribute(25, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(26, "Confirmar");
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        
        /// <summary>
        /// Supplied by the dialog host; if the component is rendered without it, the property stays
        /// null and Confirm throws when it calls Close.
        /// </summary>
        [CascadingParameter] IMudDialogInstance MudDialog { get; set; } = null!;
        /// <summary>
        /// Defaults to an empty list, so both the loop and FirstOrDefault in OnInitialized work
        /// when the opener passes no list.
        /// </summary>
        [Parameter] public List<PackSpec> PackSpecs { get; set; } = [];

        /// <summary>
        /// Holds the current choice, and null here means no specification, matching the select's
        /// first entry.
        /// </summary>
        PackSpec selectedPackSpec = null!;

        /// <summary>
        /// Runs once before the first render, so the preselection is in place when the select first
        /// draws. Example: with [A, B] the select opens on A; with an empty list FirstOrDefault
        /// yields null and it opens on the no-specification entry.
        /// </summary>
        protected override void OnInitialized()
        {
            selectedPackSpec = PackSpecs.FirstOrDefault()!;
        }

        void Confirm()
        {
            // 🔍 Verificação para evitar erro de referência nula
            if (selectedPackSpec is null)
            {
                // The explicit PackSpec? type argument is needed because a bare null gives the
                // compiler nothing to infer the result type from.
                MudDialog.Close(DialogResult.Ok<PackSpec?>(null));
                return;
            }

            // For example, choosing B closes the dialog with an Ok result whose data is B.
            MudDialog.Close(DialogResult.Ok(selectedPackSpec));
        }

        [Inject] IEntityEventStore entityEventStore { get; set; } = null!;
        [Inject] ISnackbar snackbar { get; set; } = null!;
        [Inject] ITerminalService terminalService { get; set; } = null!;
        [Inject] LayoutService layoutService { get; set; } = null!;
    }
}
