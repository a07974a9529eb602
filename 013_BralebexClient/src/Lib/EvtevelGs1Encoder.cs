/*
 * Turns a scanned GS1 string into a map from application identifier to value, using the Evtevel
 * parser. NormalizeInput rewrites the '^' markers before Parser.Parse runs, and Parse calls back
 * once for each element it finds. The callback fills an ordinal-keyed dictionary. An element
 * without an identifier, or a fatal error that is not on the tolerated list, sets a flag that
 * empties the whole result once parsing ends. Any exception also yields an empty map.
 * InitializeAsync does no work, so TryParse needs no setup call first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Client.Interfaces;
using Evtevel.Reply.Parsers.Common;
using Evtevel.Reply.Parsers.Gs1Ai;

namespace Bralebex.Client.Lib;

public sealed class EvtevelGs1Encoder : IGS1Encoder
{
    // DataMatrix-style GS separator. GS is 0x1D.
    private const char GS = '\u001D';

    public Task InitializeAsync()
    {
        return Task.CompletedTask;
    }

    // Parses FNC1-prefixed GS1 DataMatrix/GS1-128 payloads.
    public async Task<Dictionary<string, string>> TryParse(string str)
        {
            Console.WriteLine($"EvtevelGs1Encoder.TryParse called with input: {str}");

            var result =
                new Dictionary<string, string>(StringComparer.Ordinal);

            // Null, empty or blank input returns an empty dictionary without calling the parser.
            if (string.IsNullOrWhiteSpace(str))
                return await Task.FromResult(result);

            try
            {
                var input = NormalizeInput(str);
                // Set inside the callback; entries already stored for earlier elements stay until
                // the check after Parse returns.
                var forceReject = false;

                Parser.Parse(
                    input,
                    element =>
                    {
                        // An element with no identifier cannot be keyed, so it rejects the whole
                        // scan instead of being skipped.
                        if (string.IsNullOrWhiteSpace(element.Identifier))
                        {
                            forceReject = true;
                            return;
                        }

                        foreach (var ex in element.Exceptions)
                        {
                            Console.WriteLine(
                                $"GS1 AI {element.Identifier}: " +
                                $"Error={ex.ErrorNumber}, " +
                                $"Fatal={ex.IsFatal}, " +
                                $"Value=[{element.Value}], " +
                                $"Message={ex.Message}");

                            // Non-fatal errors, and fatal ones whose number IsToleratedValueError
                            // accepts, are only logged, and the element is still stored below.
                            if (ex.IsFatal && !IsToleratedValueError(ex.ErrorNumber))
                            {
                                // Structural problem -> whole parse is not trustworthy.
                                forceReject = true;
                                return;
                            }
                        }

                        // Indexer assignment: a repeated identifier overwrites the earlier value
                        // instead of throwing.
                        result[element.Identifier] =
                            element.Value;
                    });

                // The result is all or nothing: one rejected element clears everything collected
                // so far.
                if (forceReject)
                    result.Clear();

                return await Task.FromResult(result);
            }
            catch (Exception ex)
            {
                Console.WriteLine(
                    $"GS1 parse exception: {ex}");

                // Parse may have added entries before it threw; clearing them keeps the result all
                // or nothing.
                result.Clear();
                return await Task.FromResult(result);
            }
        }

    private static bool IsToleratedValueError(int errorNumber)
    {
        // Only these two error numbers count as tolerated; any other fatal error rejects the scan.
        return errorNumber == 2006 || errorNumber == 2100;
    }

    private static string NormalizeInput(string input)
    {
        var normalized = input.Trim();

        // Drop a leading FNC1 marker; remaining markers become GS separators
        if (normalized.Length > 0 && normalized[0] == '^')
        {
            normalized = normalized.Substring(1);
        }

        // Example: "  ^ABC^DEF " is trimmed, loses its first '^' and becomes "ABC" + GS + "DEF".
        return normalized.Replace('^', GS);
    }
}
