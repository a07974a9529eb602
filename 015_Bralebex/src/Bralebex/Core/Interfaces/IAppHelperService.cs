/*
 * Read-only properties that describe the running application: its type, runtime and installed
 * Velopack versions, instance id, environment, and directory paths for data, logs, reports,
 * updates and temporary files.
 */
using Bralebex.Core.Enums;
using Velopack;

namespace Bralebex.Core.Interfaces;

public interface IAppHelperService
{
	ApplicationType ApplicationType { get; }
	SemanticVersion RuntimeVersion { get; }
	Guid InstanceId { get; }
	RuntimeEnvironment Environment { get; }

	bool IsInstalled { get; }
	/// <summary>
	/// Nullable, unlike RuntimeVersion, so callers must handle a null value.
	/// </summary>
	SemanticVersion? InstalledVersion { get; }

	string BaseDirectory { get; }
	string BaseDataDirectory { get; }

	string PermanentDirectory { get; }
	string PermanentDataDirectory { get; }
	string LogsDirectory { get; }
	string TerminalLogsDirectory { get; }

	string BaseReportsDirectory { get; }
	string PermanentReportsDirectory { get; }

	string UpdatesDirectory { get; }
	string TempDirectory { get; }
}
