/*
 * Shows five checkboxes bound to Parameter1 through Parameter5 of a DummyQualityControlModel, and
 * Confirm closes the dialog with that same model object as the result. Each checkbox writes
 * straight into the model through its callback, so an instance passed in by the caller is changed
 * in place as boxes are ticked. Confirm is the only action.
 */
using Bralebex.Server.Web.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs;

public class QualityControlDialog : ComponentBase
{
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; }

    [Parameter]
    public DummyQualityControlModel DummyQualityControlModel { get; set; } = new();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddAttribute(2, "DialogContent", (RenderFragment)(content =>
        {
            // Each call takes its start number plus the next three, and the starts step by 5 from
            // 3 to 23. The last checkbox uses 23 to 26, which leaves 27 free for DialogActions.
            BuildParameterCheckBox(content, 3, "Parametro 1", DummyQualityControlModel.Parameter1, value => DummyQualityControlModel.Parameter1 = value);
            BuildParameterCheckBox(content, 8, "Parametro 2", DummyQualityControlModel.Parameter2, value => DummyQualityControlModel.Parameter2 = value);
            BuildParameterCheckBox(content, 13, "Parametro 3", DummyQualityControlModel.Parameter3, value => DummyQualityControlModel.Parameter3 = value);
            BuildParameterCheckBox(content, 18, "Parametro 4", DummyQualityControlModel.Parameter4, value => DummyQualityControlModel.Parameter4 = value);
            BuildParameterCheckBox(content, 23, "Parametro 5", DummyQualityControlModel.Parameter5, value => DummyQualityControlModel.Parameter5 = value);
        }));
        builder.AddAttribute(27, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(28);
            actions.AddComponentParameter(29, "Color", Color.Primary);
            actions.AddComponentParameter(30, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            actions.AddAttribute(31, "ChildContent", (RenderFragment)(button => button.AddContent(32, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses the numbers sequence through sequence + 3, so callers must space their starts at least
    /// 4 apart; for example, start 8 uses 8 to 11.
    /// </summary>
    private void BuildParameterCheckBox(RenderTreeBuilder builder, int sequence, string label, bool value, Action<bool> valueChanged)
    {
        builder.OpenComponent<MudCheckBox<bool>>(sequence);
        builder.AddComponentParameter(sequence + 1, "Label", label);
        builder.AddComponentParameter(sequence + 2, "Value", value);
        // Creating the callback with this as the receiver makes the dialog rerender after the
        // model is set, so the box shows the new Value.
        builder.AddComponentParameter(sequence + 3, "ValueChanged", EventCallback.Factory.Create<bool>(this, valueChanged));
        builder.CloseComponent();
    }

    private void Confirm()
    {
        // Returns the model instance itself, the same object the checkboxes have been writing to.
        MudDialog.Close(DialogResult.Ok(DummyQualityControlModel));
    }
}
