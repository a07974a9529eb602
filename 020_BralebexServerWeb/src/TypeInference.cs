// The type-inference helpers the Razor compiler emits beside a component that renders a generic
// component; the dialogs' compiled render trees call them by these names.
using global::Microsoft.AspNetCore.Components;
using global::Microsoft.AspNetCore.Components.Rendering;
using global::MudBlazor;

namespace __Blazor.Bralebex.Server.Web.Dialogs.QuantityDialog
{
    /// <summary>
    /// Lets a caller render a MudTextField&lt;T&gt; without naming T: the type is taken from the
    /// Value argument, and each value comes paired with the caller's own sequence number so the
    /// caller's frame numbering is kept.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// T is taken from __arg3 and must match the EventCallback&lt;T&gt; in __arg4, so typed
        /// text flows back as the same type the field shows. The frames are emitted in the order of
        /// the parameters, and all of them are attributes, which must come straight after
        /// OpenComponent.
        /// </summary>
        public static void CreateMudTextField_0<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, bool __arg1, int __seq2, string __arg2, int __seq3, T __arg3, int __seq4, EventCallback<T> __arg4)
        {
            __builder.OpenComponent<MudTextField<T>>(seq);
            // onfocus goes in as a plain attribute holding a string rather than a typed component
            // parameter.
            __builder.AddAttribute(__seq0, "onfocus", __arg0);
            __builder.AddComponentParameter(__seq1, "AutoFocus", __arg1);
            __builder.AddComponentParameter(__seq2, "Label", __arg2);
            __builder.AddComponentParameter(__seq3, "Value", __arg3);
            __builder.AddComponentParameter(__seq4, "ValueChanged", __arg4);
            __builder.CloseComponent();
        }
    }
}

namespace __Blazor.Bralebex.Server.Web.Dialogs.SelectPackSpecDialog
{
    internal static class TypeInference
    {
        /// <summary>
        /// The _0 and _1 helpers emit the same frames, so both hand off to the shared body in
        /// SelectTypeInference; the suffix only tells their call sites apart.
        /// </summary>
        public static void CreateMudSelectItem_0<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, T __arg1, int __seq2, RenderFragment __arg2)
            => SelectTypeInference.CreateMudSelectItem(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2);

        public static void CreateMudSelectItem_1<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, T __arg1, int __seq2, RenderFragment __arg2)
            => SelectTypeInference.CreateMudSelectItem(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2);
    }
}

namespace __Blazor.Bralebex.Server.Web.Dialogs.SelectProductPackagingDialog
{
    internal static class TypeInference
    {
        /// <summary>
        /// Same handoff as above: the select's T comes from the Value argument __arg2, and the item
        /// helper below takes its T from its own Value.
        /// </summary>
        public static void CreateMudSelect_0<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, string __arg1, int __seq2, T __arg2, int __seq3, EventCallback<T> __arg3, int __seq4, RenderFragment __arg4)
            => SelectTypeInference.CreateMudSelect(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2, __seq3, __arg3, __seq4, __arg4);

        public static void CreateMudSelectItem_1<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, T __arg1, int __seq2, RenderFragment __arg2)
            => SelectTypeInference.CreateMudSelectItem(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2);
    }
}

namespace __Blazor.Bralebex.Server.Web.Dialogs.SelectTerminalDialog
{
    internal static class TypeInference
    {
        /// <summary>
        /// Identical to the SelectProductPackagingDialog pair; each dialog keeps its own class so
        /// its call sites resolve within its namespace.
        /// </summary>
        public static void CreateMudSelect_0<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, string __arg1, int __seq2, T __arg2, int __seq3, EventCallback<T> __arg3, int __seq4, RenderFragment __arg4)
            => SelectTypeInference.CreateMudSelect(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2, __seq3, __arg3, __seq4, __arg4);

        public static void CreateMudSelectItem_1<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, T __arg1, int __seq2, RenderFragment __arg2)
            => SelectTypeInference.CreateMudSelectItem(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2);
    }
}

namespace __Blazor.Bralebex.Server.Web.Dialogs
{
    /// <summary>
    /// Shared bodies for the dialog helpers: each one opens a generic Mud component, adds its
    /// parameters in a fixed order under the caller's sequence numbers, then closes it.
    /// </summary>
    internal static class SelectTypeInference
    {
        /// <summary>A MudSelect with Label, Style, Value, ValueChanged and its items.</summary>
        public static void CreateMudSelect<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, string __arg1, int __seq2, T __arg2, int __seq3, EventCallback<T> __arg3, int __seq4, RenderFragment __arg4)
        {
            // T comes from __arg2; Value and ValueChanged share that T, so a picked item reaches
            // the caller's callback with the same type as the current value.
            __builder.OpenComponent<MudSelect<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Label", __arg0);
            __builder.AddComponentParameter(__seq1, "Style", __arg1);
            __builder.AddComponentParameter(__seq2, "Value", __arg2);
            __builder.AddComponentParameter(__seq3, "ValueChanged", __arg3);
            __builder.AddComponentParameter(__seq4, "ChildContent", __arg4);
            __builder.CloseComponent();
        }

        /// <summary>A MudSelectItem with Style, Value and its content.</summary>
        public static void CreateMudSelectItem<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, T __arg1, int __seq2, RenderFragment __arg2)
        {
            // T is taken from the item's Value (__arg1); when the item values have the same type
            // as the value given to CreateMudSelect, the items and their select share one generic
            // type.
            __builder.OpenComponent<MudSelectItem<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Style", __arg0);
            __builder.AddComponentParameter(__seq1, "Value", __arg1);
            __builder.AddComponentParameter(__seq2, "ChildContent", __arg2);
            __builder.CloseComponent();
        }
    }
}
