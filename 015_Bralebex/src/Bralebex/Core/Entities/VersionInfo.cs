/*
 * Records a version number, description, release date and whether it was applied.
 */
using System;

namespace Bralebex.Core.Entities;

public class VersionInfo : BaseDbEntity {

	public string VersionNumber { get; set; } = string.Empty;
	public string Description { get; set; } = string.Empty;
	public DateOnly ReleaseDate { get; set; }
	public bool Applied { get; set; }

}
