/*
 * Names one printer tied to a terminal through nullable TerminalId.
 */
namespace Bralebex.Core.Entities;

public class TerminalPrinter : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
    public string Name { get; set; } = string.Empty;

    public Terminal Terminal { get; set; }
}
