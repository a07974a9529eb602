/*
 * Builds an egg producer code whose first character is the code of the given EggProductionSystem.
 * The user types only the rest of the code. OnEggProducerCodeTextChanged uppercases the input and
 * writes it back to the field. Confirm prepends the system code, validates the whole string with a
 * snackbar error on failure, and closes the dialog with it.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Validators;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs;

public partial class NewEggProducerCodeDialog
{
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = default!;

    [Parameter] public EggProductionSystem EggProductionSystem { get; set; } = default!;
    [Inject] private ISnackbar Snackbar { get; set; }

    private string EggProductionSystemCode => EggProductionSystem.Code.ToString();

    private MudTextField<string>? _eggProducerCodeField;
    public string EggProducerCode { get; set; } = string.Empty;
    private EggProducerCodeValidator EggProducerCodeValidator = new EggProducerCodeValidator();

    /// <summary>
    /// Set only while the handler writes normalized text back to the field, so any change event
    /// that SetTextAsync raises is skipped instead of being normalized again.
    /// </summary>
    private bool _settingText;

    protected override void OnInitialized()
    {
        base.OnInitialized();
    }

    private async Task OnEggProducerCodeTextChanged(string? proposedValue)
    {
        if (_settingText)
            return;

        proposedValue ??= string.Empty;

        var normalized = proposedValue.ToUpperInvariant();
        // The prefix is dropped only while the stored code is still blank. For example, with
        // system code "1", entering "1ab" into an empty field stores "AB".
        if (string.IsNullOrWhiteSpace(EggProducerCode))
        {
            var proposedFirstLetter = string.IsNullOrEmpty(proposedValue)
                ? string.Empty
                : proposedValue.Substring(0, 1);

            if (proposedFirstLetter == EggProductionSystemCode)
                normalized = normalized.Substring(1);
        }

        EggProducerCode = normalized;

        // The text is written back only when normalizing changed it, such as lowercase letters or
        // a removed prefix.
        if (normalized != proposedValue && _eggProducerCodeField is not null)
        {
            _settingText = true;

            try
            {
                await _eggProducerCodeField.SetTextAsync(normalized);
            }
            finally
            {
                // The finally block clears the flag even if SetTextAsync throws, so later edits
                // are still handled.
                _settingText = false;
            }
        }
    }


    private bool Validate (string eggProducerCode)
    {
        if (EggProducerCodeValidator.Validate(eggProducerCode) == false)
        {
            Snackbar.Add("Cod. Produtor inválido ou vazio", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
        
        if (EggProductionSystem.Code.ToString() != eggProducerCode.Substring(0,1))
        {
            Snackbar.Add("Cod. Produtor inválido - Modo de Produção incorreto", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        return true;
    }

    private void Confirm()
    {
        // For example, system code "2" and field text "AB12" give "2AB12", and this full string is
        // what gets validated and returned.
        var eggProducerCode = EggProductionSystemCode + EggProducerCode;
        if (Validate(eggProducerCode) == false)   
            return;

        MudDialog.Close(DialogResult.Ok(eggProducerCode));
    }
}
