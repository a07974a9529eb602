/*
 * Links a template to a screen, with SortOrder giving the screen's position.
 */
using System;

namespace Bralebex.Core.Entities;

public class TerminalTemplateScreen : BaseDbEntity {

	public Guid? TerminalTemplateId { get; set; }
	public Guid? TerminalScreenId { get; set; }
	public int SortOrder { get; set; }
	public TerminalScreen? TerminalScreen { get; set; }

}
