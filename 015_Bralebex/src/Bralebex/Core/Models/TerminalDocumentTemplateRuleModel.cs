/*
 * Wraps a TerminalDocumentTemplateRule entity for editing: each property reads from the entity and
 * writes back through SetProperty. Setting an object reference also writes its matching id, so the
 * two stay in step. Assigning a TerminalPrinter fans out to the entity's printer terminal, its id
 * and the printer name.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

public class TerminalDocumentTemplateRuleModel : BaseEntityModel<TerminalDocumentTemplateRule>
{
	/// <summary>
	/// Kept only on the model, not on the entity, and stays null until TerminalPrinter is assigned.
	/// </summary>
	private TerminalPrinter? _terminalPrinter;

	public TerminalDocumentTemplateRuleModel() : this(new TerminalDocumentTemplateRule())
	{
	}

	public TerminalDocumentTemplateRuleModel(TerminalDocumentTemplateRule entity) : base(entity)
	{
	}

	public Guid? Id => _entity.Id;

	public Guid? TerminalId { get => _entity.TerminalId; private set => SetProperty(_entity.TerminalId, value, _entity, (u, n) => u.TerminalId = n); }

	public Guid? DocumentTypeId { get => _entity.DocumentTypeId; private set => SetProperty(_entity.DocumentTypeId, value, _entity, (u, n) => u.DocumentTypeId = n); }

	public string Report { get => _entity.Report; set => SetProperty(_entity.Report, value, _entity, (u, n) => u.Report = n); }

	public string Printer { get => _entity.Printer; set => SetProperty(_entity.Printer, value, _entity, (u, n) => u.Printer = n); }

	/// <summary>
	/// Only the PrinterTerminal and TerminalPrinter setters change this id.
	/// </summary>
	public Guid? PrinterTerminalId { get => _entity.PrinterTerminalId; private set => SetProperty(_entity.PrinterTerminalId, value, _entity, (u, n) => u.PrinterTerminalId = n); }

	public int NumCopies { get => _entity.NumCopies; set => SetProperty(_entity.NumCopies, value, _entity, (u, n) => u.NumCopies = n); }

	public DocumentType DocumentType { get => _entity.DocumentType; set { SetProperty(_entity.DocumentType, value, _entity, (u, n) => u.DocumentType = n); DocumentTypeId = value?.Id; } }

	public Terminal PrinterTerminal
	{
		get => _entity.PrinterTerminal;
		set
		{
			SetProperty(_entity.PrinterTerminal, value, _entity, (u, n) => u.PrinterTerminal = n);
			PrinterTerminalId = value?.Id;
		}
	}

	public TerminalPrinter TerminalPrinter
	{
		// Yields null until the setter has run.
		get => _terminalPrinter!;
		set
		{
			SetProperty(ref _terminalPrinter, value);
			SetProperty(_entity.PrinterTerminal, value?.Terminal, _entity, (u, n) => u.PrinterTerminal = n);
			// A printer with no terminal leaves this id null.
			PrinterTerminalId = value?.Terminal?.Id;
			// A null printer, or one with a null name, stores an empty string rather than null.
			SetProperty(_entity.Printer, value?.Name ?? string.Empty, _entity, (u, n) => u.Printer = n);
		}
	}
}
