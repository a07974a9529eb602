/*
 * Configures an egg grader with code, name, machine number, import and export paths, an optional
 * log path, protocol version and exchange intervals.
 */
using Bralebex.Core.Models;
using System;

namespace Bralebex.Core.Entities;

public class EggGrader : BaseEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;

    #region FTP Properties

    public ulong MachineNumber { get; set; }
    public string ImportPath { get; set; } = "/IMPORT";
    public string ExportPath { get; set; } = "/EXPORT";
    public string? LocalLogEntryPath { get; set; }

    public ushort ActiveProtocolVersion { get; set; }

    /// <summary>
    /// Both intervals are held as TimeOnly values.
    /// </summary>
    public TimeOnly ImportInterval { get; set; }
    public TimeOnly ExportInterval { get; set; }

    #endregion
}
