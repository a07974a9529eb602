/*
 * Supplies the local machine's name and, on Windows only, an identifier read from the LocalMachine
 * registry. GetMachineId returns null rather than throwing when the value is missing, unreadable
 * or matches a known placeholder. A usable value passes IsUsableIdentifier and is returned
 * trimmed.
 */
using System.Runtime.InteropServices;
using Bralebex.Client.Interfaces;

namespace Bralebex.Backoffice.Services;

public class BackofficeMachineIdentityProvider
{
    public string GetMachineName()
    {
        return Environment.MachineName.Trim();
    }

    /// <summary>
    /// The machine's installation id (the Windows MachineGuid), or null when it cannot be read or
    /// is a placeholder.
    /// </summary>
    public string? GetMachineId()
    {
        if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            return null;
        }

        try
        {
            // The 64-bit view is requested explicitly so a 32-bit process reads the same key as a
            // 64-bit one. OpenSubKey yields null when the key is absent, and the null-conditional
            // below turns that into a null result.
            using var key = Microsoft.Win32.RegistryKey
                .OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64)
                .OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
            var value = key?.GetValue("MachineGuid") as string;
            return value is not null && IsUsableIdentifier(value) ? value.Trim() : null;
        }
        catch (Exception)
        {
            // Any failure, such as lacking permission to read the key, becomes null instead of
            // propagating.
            return null;
        }
    }

    private static bool IsUsableIdentifier(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return false;
        }

        // The comparison uses the trimmed, upper-cased value, so " none " or "n/a" are rejected
        // just like their upper-case forms. Any other string, including other GUIDs, counts as
        // usable.
        return value.Trim().ToUpperInvariant() switch
        {
            "NONE" => false,
            "UNKNOWN" => false,
            "N/A" => false,
            "NA" => false,
            "NULL" => false,
            "DEFAULT STRING" => false,
            "NOT SPECIFIED" => false,
            "NOT APPLICABLE" => false,
            "NOT AVAILABLE" => false,
            "SYSTEM SERIAL NUMBER" => false,
            "TO BE FILLED BY O.E.M." => false,
            "TO BE FILLED BY OEM" => false,
            "00000000-0000-0000-0000-000000000000" => false,
            "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF" => false,
            "0000000000000000" => false,
            "FFFFFFFFFFFFFFFF" => false,
            "FFFFFFFF" => false,
            "0" => false,
            _ => true
        };
    }
}
