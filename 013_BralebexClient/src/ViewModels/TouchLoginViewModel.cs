/*
 * Performs a PIN login: a blank PIN or a failed authentication shows an error dialog and yields
 * null, otherwise the authenticated user's Id is returned.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.ViewModels;

public sealed class TouchLoginViewModel
{
    private readonly IAuthService _authService;
    private readonly IMessageDialogService _messageDialogService;

    public TouchLoginViewModel(IAuthService authService, IMessageDialogService messageDialogService)
    {
        _authService = authService;
        _messageDialogService = messageDialogService;
    }

    public async Task<Guid?> LoginAsync(string pinCode)
    {
        if (string.IsNullOrWhiteSpace(pinCode))
        {
            _messageDialogService.Show("Senha inválida ou vazia", "Erro Validação", MessageDialogButton.OK,
                MessageDialogIcon.Error);
            return null;
        }

        var result = await _authService.LoginWithPinCode(pinCode);
        // A null result from LoginWithPinCode counts as a failed login; the caller gets null for
        // both failure cases and cannot tell them apart.
        if (result == null)
        {
            _messageDialogService.Show("Autenticação falhou", "Erro Validação", MessageDialogButton.OK,
                MessageDialogIcon.Error);
            return null;
        }

        return result.User.Id.Value;
    }
}
