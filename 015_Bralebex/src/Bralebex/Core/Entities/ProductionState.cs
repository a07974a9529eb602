/*
 * Lists the production workflow states as string codes and matching fixed Ids, so callers can test
 * a state without loading it. Each row stores its Code, Name and Color.
 */
using System;

namespace Bralebex.Core.Entities;

/// <summary>
/// Lookup of workflow states, each identified by a code and a fixed Id.
/// </summary>
public class ProductionState : BaseDbEntity
{
    // ---------------------------------------------------------------------
    // Canonical state codes
    // ---------------------------------------------------------------------

    public const string ConfirmedCode = "confirmed";
    public const string DraftCode = "draft";
    public const string FinishedCode = "finished";
    /// <summary>
    /// The one camel-case code here. Ordinary string equality is case-sensitive, so "inprogress"
    /// would not match.
    /// </summary>
    public const string InProgressCode = "inProgress";
    public const string PendingCode = "pending";
    public const string PausedCode = "paused";
    public const string ReadyCode = "ready";
    public const string StoppedCode = "stopped";

    // ---------------------------------------------------------------------
    // Canonical state identifiers
    // ---------------------------------------------------------------------

    public static readonly Guid ConfirmedId =
        Guid.Parse("181ea5e8-6161-449d-abd2-e92a87bf876d");

    public static readonly Guid DraftId =
        Guid.Parse("8c5f1415-fd8c-41bf-afb4-01ab19cd724b");

    public static readonly Guid FinishedId =
        Guid.Parse("cc90888c-2ef0-4a16-800c-8d6bae50c74a");

    public static readonly Guid InProgressId =
        Guid.Parse("84b0b63b-0244-4228-bc82-4f4c7bec224d");

    public static readonly Guid PendingId =
        Guid.Parse("e0dab92f-c683-4016-9b1b-d4719e86207e");

    public static readonly Guid PausedId =
        Guid.Parse("fb27836c-0f0d-4be2-a23e-8f85db834cca");

    public static readonly Guid ReadyId =
        Guid.Parse("7df641f6-c58a-477c-bbbb-43585ec068b2");

    public static readonly Guid StoppedId =
        Guid.Parse("8536e131-0c24-40bd-84a4-2e6fd70246bc");

    /// <summary>
    /// Code, Name and Color are C# required members. An object initializer that omits any of them
    /// does not compile, so a state cannot be built without all three.
    /// </summary>
    public required string Code { get; set; }

    public required string Name { get; set; }

    public required string Color { get; set; }
}
