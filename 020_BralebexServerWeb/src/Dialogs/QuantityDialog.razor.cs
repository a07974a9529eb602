/*
 * Shows a modal prompt for one decimal quantity and returns it to whoever opened the dialog. The
 * text field writes every edit back into Quantity, so Confirm closes the dialog with the latest
 * typed value as an Ok result. The optional cancel button closes it through Cancel instead, with
 * no value. Both paths go through the MudDialog instance cascaded in by MudBlazor's dialog host,
 * so the buttons only work when the component is opened through that host.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs
{
    public class QuantityDialog : ComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // The integer arguments throughout are Blazor sequence numbers used to diff renders,
            // and each must stay fixed for its position, including inside the conditional below.
            __builder.OpenComponent<MudBlazor.MudDialog>(0);
            __builder.AddComponentParameter(1, "DefaultFocus", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<MudBlazor.DefaultFocus>>(new System.Nullable<MudBlazor.DefaultFocus>((MudBlazor.DefaultFocus)2)));
            __builder.AddAttribute(2, "DialogContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                // Two-way binding: the callback assigns each typed value to Quantity, and that
                // same Quantity is passed back in as the field's value on the next render.
                __Blazor.Bralebex.Server.Web.Dialogs.QuantityDialog.TypeInference.CreateMudTextField_0<decimal>(__builder2, 3, 4, "this.select()", 5, true, 6, "Quantidade", 7, Quantity, 8, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Quantity = __value, Quantity)));
            }
            ));
            __builder.AddAttribute(9, "DialogActions", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                // Hidden unless the opener passes Cancelable = true, so with the default the
                // confirm button is the only action shown.
                if (Cancelable)
                {
                    __builder2.OpenComponent<MudBlazor.MudButton>(10);
                    __builder2.AddComponentParameter(11, "Color", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>((MudBlazor.Color)2));
                    __builder2.AddComponentParameter(12, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => MudDialog.Cancel())));
                    __builder2.AddAttribute(13, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.AddContent(14, "Cancelar");
                    }
                    ));
                    __builder2.CloseComponent();
                }
                __builder2.OpenComponent<MudBlazor.MudButton>(15);
                __builder2.AddComponentParameter(16, "Color", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>((MudBlazor.Color)1));
                __builder2.AddComponentParameter(17, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Confirm)));
                __builder2.AddAttribute(18, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(19, "Confirmar");
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }

        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = null!;
        [Parameter] public bool Cancelable { get; set; } = false;
        /// <summary>
        /// Starts at 1 unless the opener supplies another value; for example, opening with 5 shows
        /// 5 in the field, and confirming without edits returns 5.
        /// </summary>
        [Parameter] public decimal Quantity { get; set; } = 1;

        void Confirm()
        {
            MudDialog.Close(DialogResult.Ok(Quantity));
        }
    }
}
