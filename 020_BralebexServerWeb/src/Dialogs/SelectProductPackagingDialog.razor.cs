/*
 * Lets the user choose one product packaging from the list passed in and returns it as an Ok
 * dialog result. The select offers one entry per item in ProductPackagings, labelled by Name, and
 * is bound to selectedProductPackaging. OnInitialized sets that selection to the first item before
 * the first render. The select has no null entry and Confirm closes only on a non-null selection,
 * so a confirmed result always carries a packaging.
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
    public class SelectProductPackagingDialog : ComponentBase
    {

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<MudBlazor.MudDialog>(0);
            __builder.AddComponentParameter(1, "DefaultFocus", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<MudBlazor.DefaultFocus>>(new System.Nullable<MudBlazor.DefaultFocus>((MudBlazor.DefaultFocus)2)));
            __builder.AddComponentParameter(2, "Style", "height: 100%; max-height: 400px;margin:10px; background-color: #1F2937; color: #E5E7EB !important");
            __builder.AddComponentParameter(3, "ContentClass", "d-flex justify-center");
            __builder.AddAttribute(4, "DialogContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                // Selection changes go straight into selectedProductPackaging through this
                // callback, which also re-renders the dialog.
                __Blazor.Bralebex.Server.Web.Dialogs.SelectProductPackagingDialog.TypeInference.CreateMudSelect_0<Bralebex.Core.Entities.ProductPackaging>(__builder2, 5, 6, "Embalagem", 7, "color: white", 8, selectedProductPackaging, 9, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Bralebex.Core.Entities.ProductPackaging>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => selectedProductPackaging = __value, selectedProductPackaging)), 10, (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    foreach (var productPackaging in ProductPackagings)
                    {
                        __Blazor.Bralebex.Server.Web.Dialogs.SelectProductPackagingDialog.TypeInference.CreateMudSelectItem_1<Bralebex.Core.Entities.ProductPackaging>(__builder3, 11, 12, "color: white", 13, productPackaging, 14, (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(15, productPackaging.Name);
                        }
                        ));
                    }
                }
                ));
            }
            ));
            __builder.AddAttribute(16, "DialogActions", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<MudBlazor.MudButton>(17);
                __builder2.AddComponentParameter(18, "Color", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>((MudBlazor.Color)1));
                __builder2.AddComponentParameter(19, "Style", "background-color: #374151; color: #E5E7EB; margin: 0 auto");
                __builder2.AddComponentParameter(20, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Confirm)));
                __builder2.AddAttribute(21, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(22, "Confirmar");
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }

        /// <summary>
        /// Cascaded in by the dialog host; calling Close on it ends the dialog and hands the result
        /// to the opener.
        /// </summary>
        [CascadingParameter] IMudDialogInstance MudDialog { get; set; } = null!;
        /// <summary>
        /// Defaults to an empty list so the loop and FirstOrDefault work when the opener passes
        /// nothing; with no items the select is empty and the selection stays null.
        /// </summary>
        [Parameter] public List<ProductPackaging> ProductPackagings { get; set; } = [];

        ProductPackaging selectedProductPackaging = null!;

        /// <summary>
        /// Example: with [Box, Crate] the select opens on Box and Confirm can close at once; with
        /// an empty list the selection is null.
        /// </summary>
        protected override void OnInitialized()
        {
            selectedProductPackaging = ProductPackagings.FirstOrDefault()!;
        }

        void Confirm()
        {
            // 🔍 Verificação para evitar erro de referência nula
            if (selectedProductPackaging is null)
            {
                // Returning without calling Close leaves the dialog open, so the click has no
                // visible effect; this happens when ProductPackagings was empty, because the
                // select has no null entry to pick.
                return;
            }

            // Returns the chosen item, for example Crate after the user switches away from the
            // preselected Box.
            MudDialog.Close(DialogResult.Ok(selectedProductPackaging));
        }

        [Inject] IEntityEventStore entityEventStore { get; set; } = null!;
        [Inject] ISnackbar snackbar { get; set; } = null!;
        [Inject] ITerminalService terminalService { get; set; } = null!;
        [Inject] LayoutService layoutService { get; set; } = null!;
    }
}
