/*
 * Names a terminal template and holds its screen entries.
 */
using System.Collections.Generic;

namespace Bralebex.Core.Entities;

public class TerminalTemplate : BaseDbEntity {

	public List<TerminalTemplateScreen>? TerminalTemplateScreens { get; set; }
	public string Name { get; set; } = string.Empty;

}
