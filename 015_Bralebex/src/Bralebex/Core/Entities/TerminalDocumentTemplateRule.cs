/*
 * Holds, for one terminal and document type, the same printer-terminal id, report, printer and
 * copy count that Terminal keeps per setup; NumCopies defaults to 1.
 */
namespace Bralebex.Core.Entities;
public class TerminalDocumentTemplateRule : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
    public Guid? DocumentTypeId { get; set; }
    public Guid? PrinterTerminalId { get; set; }
    public string Report { get; set; } = string.Empty;
    public string Printer { get; set; } = string.Empty;
    public int NumCopies { get; set; } = 1;

    public DocumentType DocumentType { get; set; }
    public Terminal PrinterTerminal { get; set; }
}
