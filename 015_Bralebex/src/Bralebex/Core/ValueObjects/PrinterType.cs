/*
 * Distinguishes local from remote printers, with Description attributes giving display text.
 */
using System.ComponentModel;

namespace Bralebex.Core.ValueObjects;

public enum PrinterType
{
    [Description("Local")]
    Local = 0,
    [Description("Remote")]
    Remote = 1,
}
