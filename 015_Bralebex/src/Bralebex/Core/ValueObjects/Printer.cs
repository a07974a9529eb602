/*
 * Holds a printer's required name and type, plus an optional terminal id.
 */
namespace Bralebex.Core.ValueObjects;

public class Printer
{
    public required string Name;
    public required PrinterType PrinterType;
    public Guid? TerminalId;
}
