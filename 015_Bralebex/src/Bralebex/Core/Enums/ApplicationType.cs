namespace Bralebex.Core.Enums;

/// <summary>
/// Values 0 to 5 follow position; inserting or reordering members renumbers them.
/// </summary>
public enum ApplicationType {
	Backoffice,
	BarnEntry,
	PrintServer,
	Server,
	Terminal,
	Client
}
