/*
 * Backs the backoffice login form. The view binds Username and Password, then awaits LoginAsync,
 * which validates both fields and calls the authentication service. Each failure is shown in an
 * error dialog, so a null result means the user has already been told why.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.Features.Identity.Authentication;

public partial class BackofficeLoginViewModel: ObservableObject
{
    private readonly IAuthService _authService;
    private readonly IMessageDialogService _messageDialogService;

    [ObservableProperty]
    public partial string Username { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string Password { get; set; } = string.Empty;

    public BackofficeLoginViewModel(IAuthService authService, IMessageDialogService messageDialogService)
    {
        _authService = authService;
        _messageDialogService = messageDialogService;
    }

    /// <summary>
    /// The checks run in order, so an empty username is reported before the password is examined.
    /// Values made only of whitespace count as empty.
    /// </summary>
    public async Task<Guid?> LoginAsync()
    {
        if (string.IsNullOrWhiteSpace(Username)) 
        {
            _messageDialogService.Show("Nome de utilizador inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return null;
        } 
        
        if (string.IsNullOrWhiteSpace(Password)) 
        {
            _messageDialogService.Show("Senha inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return null;
        } 
        
        var loginResult = await _authService.Login(Username, Password);
        // Only a null result is handled as a failed login here; exceptions from Login reach the
        // caller.
        if(loginResult == null)
        {
            _messageDialogService.Show("Autenticação falhou", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return null;                
        }
        
        return loginResult.User.Id.Value;
    }
}
