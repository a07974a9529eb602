// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

using System.Globalization;

namespace FastReport.Utils;

/// <summary>The locale of the preview and designer windows and of the values in prepared reports.</summary>
public static class Res
{
    private static readonly Dictionary<string, (string En, string Pt)> Captions = new()
    {
        ["Preview"] = ("Preview", "Pré-visualização"),
        ["Designer"] = ("Report designer", "Editor de relatórios"),
        ["File"] = ("_File", "_Ficheiro"),
        ["Save"] = ("_Save", "_Guardar"),
        ["Print"] = ("Print", "Imprimir"),
        ["Close"] = ("Close", "Fechar"),
    };

    internal static CultureInfo Culture { get; private set; } = CultureInfo.CurrentCulture;

    public static void LoadLocale(CultureInfo culture)
    {
        Culture = culture;
    }

    internal static string Get(string key)
    {
        var (en, pt) = Captions[key];
        return Culture.TwoLetterISOLanguageName == "pt" ? pt : en;
    }
}
