/*
 * Shows license details through a LicenseInformationVM bound as the window's DataContext, and lets
 * the user replace the license from a file. The install handler picks a file, checks its size and
 * asks for confirmation. It then reads the file as text, hands it to
 * LicenseInformationService.InstallAsync and rebinds the view to the license the service returns.
 * Failures are reported in message boxes instead of leaving the async void handler.
 */
using Bralebex.Core.Licensing;
using Bralebex.UI.Wpf.Components;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace Bralebex.Client.Licensing;

public partial class LicenseInformationWindow : BackofficeWindow
{
    /// <summary>
    /// Size cap of 1,048,576 bytes: a file of exactly that size passes, one byte more is rejected.
    /// </summary>
    private const long MaxLicenseFileBytes = 1024 * 1024;
    private readonly LicenseInformationService _licenseInformationService;

    public LicenseInformationWindow(LicenseInformation license,
                    LicenseInformationService licenseInformationService)
    {
        ArgumentNullException.ThrowIfNull(license);

        ArgumentNullException.ThrowIfNull(licenseInformationService);

        InitializeComponent();

        _licenseInformationService = licenseInformationService;

        DataContext = new LicenseInformationVM(license);
    }

    private async void InstallLicenseButton_Click(object sender, RoutedEventArgs e)
    {
        OpenFileDialog dialog = new()
        {
            Title = "Selecionar ficheiro de licença",
            Filter = "Licença Bralebex (*.lic)|*.lic|Todos os ficheiros (*.*)|*.*",
            CheckFileExists = true,
            Multiselect = false
        };

        if (dialog.ShowDialog(this) != true)
        {
            return;
        }

        FileInfo fileInfo = new(dialog.FileName);

        // Empty files fail here too, since a length of 0 fails the first test before anything is
        // read.
        if (fileInfo.Length <= 0 || fileInfo.Length > MaxLicenseFileBytes)
        {
            MessageBox.Show(this,
                            "O ficheiro selecionado não tem um tamanho válido para uma licença Bralebex.",
                            "Licença Bralebex",
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);

            return;
        }

        MessageBoxResult confirmation = MessageBox.Show(this,
                                                        "O ficheiro será validado antes de substituir a licença atual. Pretende continuar?",
                                                        "Enviar ficheiro de licença",
                                                        MessageBoxButton.YesNo,
                                                        MessageBoxImage.Question);

        if (confirmation != MessageBoxResult.Yes)
        {
            return;
        }

        try
        {
            // Disabling the button stops a second install from starting while the awaits are
            // pending; the finally block turns it back on after success or failure.
            InstallLicenseButton.IsEnabled = false;

            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;


            string licenseCode = await File.ReadAllTextAsync(dialog.FileName);

            LicenseInformation updatedLicense =
                await _licenseInformationService.InstallAsync(licenseCode);
            // A new view model refreshes every binding at once, and it is only built after
            // InstallAsync returns, so a failed install keeps the old license on screen.
            DataContext = new LicenseInformationVM(updatedLicense);
            
            MessageBox.Show(this,
                            "A licença deste servidor foi atualizada.",
                            "Licença Bralebex",
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
        }
        catch (Exception ex)
        {
            // GetBaseException shows the innermost exception's message, so an exception wrapped
            // inside another still shows its own cause.
            MessageBox.Show(this,
                            "Não foi possível atualizar a licença com o ficheiro selecionado.\n\n"
                                + ex.GetBaseException().Message,
                            "Licença Bralebex",
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
        }
        finally
        {
            // Clearing the override restores the normal cursor whichever branch ran.
            Mouse.OverrideCursor = null;

            InstallLicenseButton.IsEnabled = true;
        }
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
