/*
 * Reads a scan into a map from application identifier to value by way of the human-readable (HRI)
 * lines of a GS1Encoder. InitializeAsync must run first: it creates the encoder and turns off its
 * invalid_ai_value check, and every other member goes through _gs1Encoder. TryParse first hands
 * the scan to DataStr in a '^'-separated form and splits the resulting HRI lines with ParseHri. If
 * that setter throws or yields no HRI, it retries through AIdataStr with all separators removed.
 * An empty dictionary means neither form worked.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Client.Interfaces;
using Bralebex.GS1.Libs;

namespace Bralebex.Client.Lib;

public class WinGs1Enconder : IGS1Encoder
{
    /// <summary>
    /// Null until InitializeAsync assigns it.
    /// </summary>
    private GS1Encoder _gs1Encoder;

    public Task InitializeAsync()
    {
        _gs1Encoder = new GS1Encoder();
        _gs1Encoder.SetValidationEnabled(GS1Encoder.Validation.invalid_ai_value, false);
        return Task.CompletedTask;
    }

    public Task SetValidationEnabled(int validation, bool enabled)
    {
        // The int is cast straight to the encoder's Validation enum, so callers pass that enum's
        // numeric values.
        _gs1Encoder.SetValidationEnabled((GS1Encoder.Validation)validation, enabled);
        return Task.CompletedTask;
    }

    public Task SetDataStr(string dataStr)
    {
        _gs1Encoder.DataStr = dataStr;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Any exception from the setter becomes false, so TryParse can fall through to the next input
    /// form.
    /// </summary>
    public async Task<bool> TrySetDataStr(string dataStr)
    {
        try
        {
            await SetDataStr(dataStr);
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    public Task SetAiDataStr(string aiDataStr)
    {
        _gs1Encoder.AIdataStr = aiDataStr;
        return Task.CompletedTask;
    }

    public async Task<bool> TrySetAiDataStr(string aiDataStr)
    {
        try
        {
            await SetAiDataStr(aiDataStr);
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    public Task<string[]> GetHRI()
    {
        return Task.FromResult(_gs1Encoder.HRI);
    }

    public Task<Dictionary<string, string>> GetHRIDictionary()
    {
        return Task.FromResult(ParseHri(GetHRI().Result));
    }

    private static Dictionary<string, string> ParseHri(string[] hri)
    {
        var gs1Dic = new Dictionary<string, string>(System.StringComparer.Ordinal);
        foreach (var h in hri)
        {
            if (string.IsNullOrWhiteSpace(h)) continue;

            // Splits at the first space only: "(10) AB C" gives key "10" and value "AB C". Lines
            // without a space are dropped, and a repeated key overwrites the earlier value.
            var parts = h.Split(' ', 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length >= 2)
            {
                var key = parts[0].Trim('(', ')');
                var value = parts[1];
                gs1Dic[key] = value;
            }
        }

        return gs1Dic;
    }

    public async Task<Dictionary<string, string>> TryParse(string str)
    {
        var dataStr = str;

        // Input starting with "http", in any letter case, goes to DataStr unchanged.
        if (!str.StartsWith("http", System.StringComparison.OrdinalIgnoreCase))
        {
            // Existing '^' are removed first, so only GS positions become separators. Example:
            // "01X" + GS + "10Y" becomes "^01X^10Y".
            dataStr = "^"+str.Replace('^'.ToString(), string.Empty).Replace('\u001D', '^');
        }

        // The same example becomes "01X10Y": both kinds of marker are removed. This form is used
        // only as the fallback.
        var aiDataStr = str.Replace('^'.ToString(), string.Empty).Replace('\u001D'.ToString(), string.Empty);

        if (await TrySetDataStr(dataStr))
        {
            var hri = await GetHRI();
            // An empty HRI array counts as failure even when the setter accepted the string.
            if (hri.Length > 0) return ParseHri(hri);
        }

        if (await TrySetAiDataStr(aiDataStr))
        {
            var hri = await GetHRI();
            if (hri.Length > 0) return ParseHri(hri);
        }

        return new Dictionary<string, string>();
    }
}
