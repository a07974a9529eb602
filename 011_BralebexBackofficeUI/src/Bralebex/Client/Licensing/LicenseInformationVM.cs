/*
 * Turns one LicenseInformation snapshot into fixed display values for the licence modal: titles,
 * messages, formatted dates, shared colour brushes and visibilities. All the work happens in the
 * constructor. It picks a status from whether a licence is installed and from the operating mode,
 * and a notice from the operating mode and validation health through BuildNoticeMessage and
 * GetNoticeColors. It also sets a flag telling the caller whether to open the modal without being
 * asked. Every property is get-only, so changed licence data needs a new instance.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Bralebex.Core.Licensing;

namespace Bralebex.Client.Licensing;

/// <summary>
/// View-model boundary between licensing data and the modal user interface.
/// Presentation helpers live here instead of making the XAML code-behind responsible
/// for domain semantics.
/// </summary>
internal sealed class LicenseInformationVM
{
    /// <summary>
    /// A fixed culture keeps month names and date order in Portuguese whatever the machine's
    /// culture is.
    /// </summary>
    private static readonly CultureInfo PtPtCulture = CultureInfo.GetCultureInfo("pt-PT");

    /// <summary>
    /// The brushes are static and shared by every instance. CreateBrush freezes them, which makes
    /// them read-only and usable from any thread.
    /// </summary>
    private static readonly Brush SuccessBackground = CreateBrush(232, 247, 238);
    private static readonly Brush SuccessAccent = CreateBrush(32, 164, 99);
    private static readonly Brush WarningBackground = CreateBrush(255, 245, 218);
    private static readonly Brush WarningAccent = CreateBrush(245, 158, 11);
    private static readonly Brush DangerBackground = CreateBrush(253, 236, 236);
    private static readonly Brush DangerAccent = CreateBrush(229, 72, 72);

    public LicenseInformationVM(LicenseInformation license)
    {
        ArgumentNullException.ThrowIfNull(license);

        // The server reports an empty licence id when no valid licence is installed.
        var isInstalled = license.LicenseId != Guid.Empty;
        // The order of the arms matters. The guarded discard comes first, so a missing licence
        // shows the danger status in every mode. Any mode other than Grace or ReadOnly falls
        // through to the active status.
        var (statusTitle, statusMessage, statusBackground, statusAccent) = license.OperatingMode switch
        {
            _ when !isInstalled => (
                "Sem licença válida",
                "Não está instalada nenhuma licença válida neste servidor.",
                DangerBackground,
                DangerAccent),
            LicenseOperatingMode.Grace => (
                "Renovação pendente",
                "A subscrição terminou, mas o Bralebex continua disponível durante o período de tolerância.",
                WarningBackground,
                WarningAccent),
            LicenseOperatingMode.ReadOnly => (
                "Licença por regularizar",
                "Este servidor encontra-se em modo de consulta até a licença voltar a ficar regularizada.",
                DangerBackground,
                DangerAccent),
            _ => (
                "Licença ativa",
                "A licença deste servidor está válida.",
                SuccessBackground,
                SuccessAccent),
        };

        StatusTitle = statusTitle;
        StatusMessage = statusMessage;
        StatusBackground = statusBackground;
        StatusAccent = statusAccent;
        LicenseTypeName = license.LicenseType switch
        {
            BralebexLicenseType.Franchise => "Subscrição anual",
            BralebexLicenseType.PreLaunch => "Pré-lançamento",
            BralebexLicenseType.Development => "Desenvolvimento",
            _ => "Licença Bralebex",
        };

        // A null or blank value becomes empty after trimming. For example, "  " becomes "", which
        // displays as "Uso Geral" and hides the NIF line.
        var customerName = license.CustomerName?.Trim() ?? string.Empty;
        var customerNif = license.CustomerNif?.Trim() ?? string.Empty;
        CustomerDisplayName = customerName.Length == 0 ? "Uso Geral" : customerName;
        CustomerNifDisplay = customerNif.Length == 0 ? string.Empty : $"NIF {customerNif}";
        // A null ExpiresAt is treated as a perpetual licence, and both the label and the value
        // change to match.
        LicenseValidityLabel = license.ExpiresAt.HasValue ? "Válida até" : "Validade";
        LicenseValidityValue = license.ExpiresAt.HasValue ? FormatDate(license.ExpiresAt.Value) : "Perpétua";
        GraceEnds = license.GraceEndsAt.HasValue ? FormatDate(license.GraceEndsAt.Value) : string.Empty;

        // Without a licence there is no type, customer or validity to show.
        DetailsVisibility = isInstalled ? Visibility.Visible : Visibility.Collapsed;
        NifVisibility = customerNif.Length == 0 ? Visibility.Collapsed : Visibility.Visible;
        // Shown only in Grace or ReadOnly and only when a grace end date exists. This means an
        // empty GraceEnds is never displayed.
        GraceVisibility = license.OperatingMode is LicenseOperatingMode.Grace or LicenseOperatingMode.ReadOnly
            && license.GraceEndsAt.HasValue
                ? Visibility.Visible
                : Visibility.Collapsed;

        NoticeMessage = BuildNoticeMessage(license);
        // The notice is hidden exactly when BuildNoticeMessage returns an empty string. That
        // happens when the mode is neither Grace nor ReadOnly and the health matches none of the
        // listed values.
        NoticeVisibility = NoticeMessage.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
        (NoticeBackground, NoticeAccent) = GetNoticeColors(license);

        // CheckUnavailable alone does not open the modal automatically. It only produces a notice
        // when the modal is opened.
        ShouldShowAutomatically = license.OperatingMode is LicenseOperatingMode.Grace or LicenseOperatingMode.ReadOnly
            || license.ValidationHealth is LicenseValidationHealth.OfflineGrace
                or LicenseValidationHealth.OfflineExpired;
    }

    public string StatusTitle { get; }
    public string StatusMessage { get; }
    public Brush StatusBackground { get; }
    public Brush StatusAccent { get; }
    public string LicenseTypeName { get; }
    public string CustomerDisplayName { get; }
    public string CustomerNifDisplay { get; }
    public string LicenseValidityLabel { get; }
    public string LicenseValidityValue { get; }
    public string GraceEnds { get; }
    public string NoticeMessage { get; }
    public Brush NoticeBackground { get; }
    public Brush NoticeAccent { get; }
    public Visibility DetailsVisibility { get; }
    public Visibility NifVisibility { get; }
    public Visibility GraceVisibility { get; }
    public Visibility NoticeVisibility { get; }
    public bool ShouldShowAutomatically { get; }

    /// <summary>
    /// The operating mode is checked before the validation health. In ReadOnly, OfflineExpired wins
    /// over a grace end date. For example, ReadOnly with OfflineExpired gives the connectivity
    /// message even if GraceEndsAt is set.
    /// </summary>
    private static string BuildNoticeMessage(LicenseInformation license)
    {
        if (license.OperatingMode == LicenseOperatingMode.ReadOnly)
        {
            return license.ValidationHealth == LicenseValidationHealth.OfflineExpired
                ? "Não foi possível confirmar a licença deste servidor. Verifique a ligação à Internet ou envie um ficheiro de licença atualizado."
                : license.GraceEndsAt.HasValue
                    ? "A subscrição precisa de ser renovada. O estado normal será reposto quando a renovação for confirmada; também pode enviar um ficheiro de licença atualizado."
                    : "Regularize a licença online ou envie um ficheiro de licença atualizado para repor o estado normal.";
        }

        if (license.OperatingMode == LicenseOperatingMode.Grace)
        {
            // The renewal deadline appears only when health is OfflineGrace and OfflineValidUntil
            // has a value. In every other Grace case the message is generic.
            return license.ValidationHealth == LicenseValidationHealth.OfflineGrace
                && license.OfflineValidUntil is { } renewalValidationDeadline
                ? $"Se a renovação já foi efetuada, não precisa de fazer nada. Verifique a ligação à Internet; é necessário voltar a validar a licença antes de {FormatDateTime(renewalValidationDeadline)}."
                : "Se a renovação já foi efetuada, não precisa de fazer nada. O Bralebex atualizará a licença automaticamente quando conseguir confirmá-la.";
        }

        // The guarded OfflineGrace arm must stay above the bare OfflineGrace arm. Otherwise the
        // message carrying the deadline could never be chosen.
        return license.ValidationHealth switch
        {
            LicenseValidationHealth.CheckUnavailable =>
                "Não foi possível validar a licença online. O Bralebex continua disponível.",
            LicenseValidationHealth.OfflineGrace when license.OfflineValidUntil is { } deadline =>
                $"Não foi possível validar a licença online. Verifique a ligação à Internet; é necessário voltar a validá-la antes de {FormatDateTime(deadline)}.",
            LicenseValidationHealth.OfflineGrace =>
                "Não foi possível validar a licença online. Verifique a ligação à Internet.",
            LicenseValidationHealth.OfflineExpired =>
                "Não foi possível confirmar a licença deste servidor. Verifique a ligação à Internet ou envie um ficheiro de licença atualizado.",
            _ => string.Empty,
        };
    }

    /// <summary>
    /// Uses danger colours for ReadOnly or for either offline health state, and warning colours
    /// otherwise, including Grace and CheckUnavailable. The colours are computed even when the
    /// notice is hidden.
    /// </summary>
    private static (Brush Background, Brush Accent) GetNoticeColors(LicenseInformation license)
    {
        return license.OperatingMode == LicenseOperatingMode.ReadOnly
            || license.ValidationHealth is LicenseValidationHealth.OfflineGrace or LicenseValidationHealth.OfflineExpired
            ? (DangerBackground, DangerAccent)
            : (WarningBackground, WarningAccent);
    }

    private static string FormatDate(DateTimeOffset value)
    {
        // Converted to local time first, so the calendar day shown is the local day rather than
        // the offset stored in the value.
        return value.ToLocalTime().ToString("d 'de' MMMM 'de' yyyy", PtPtCulture);
    }

    private static string FormatDateTime(DateTimeOffset value)
    {
        // "g" is the general pattern: the culture's short date followed by its short time, without
        // seconds.
        return value.ToLocalTime().ToString("g", PtPtCulture);
    }

    /// <summary>
    /// Freeze makes the brush immutable, which is what allows the static instances to be shared.
    /// </summary>
    private static System.Windows.Media.SolidColorBrush CreateBrush(byte red, byte green, byte blue)
    {
        var brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(red, green, blue));
        brush.Freeze();
        return brush;
    }
}
