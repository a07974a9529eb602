/*
 * Works out the application's version, environment, instance id and directory layout, all in the
 * constructor. It then creates the writable data folders. Every path comes from the executable's
 * base directory. When installed, the permanent root is that directory's parent; otherwise it is
 * the base directory itself. Properties are init-only, so after construction they change only
 * through an object initializer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Velopack;

namespace Bralebex.Core.Services;

public class AppHelperService : IAppHelperService
{
    public ApplicationType ApplicationType { get; init; }
    public SemanticVersion RuntimeVersion { get; init; }
    
    public Guid InstanceId { get; init; }

    public RuntimeEnvironment Environment { get; init; }

    public bool IsInstalled { get; init; }
    public SemanticVersion? InstalledVersion { get; init; }
    
    public string BaseDirectory { get; init; }
    public string BaseDataDirectory { get; init; }
    
    public string PermanentDirectory { get; init; }
    public string PermanentDataDirectory { get; init; }
    
    public string LogsDirectory { get; init; }
    public string TerminalLogsDirectory { get; init; }
    
    public string BaseReportsDirectory { get; init; }
    public string PermanentReportsDirectory { get; init; }
    
    public string UpdatesDirectory { get; init; }
    public string TempDirectory { get; init; }

    public AppHelperService(ApplicationType applicationType, bool isInstalled, SemanticVersion? installedVersion = null)
    {
        var assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version!;
        // ASPNETCORE_ENVIRONMENT is checked first, then DOTNET_ENVIRONMENT, then "Production" is
        // used.
        var environmentName = System.Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") ?? 
                              System.Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT")    ?? 
                              "Production";

        ApplicationType = applicationType;
        RuntimeVersion = new SemanticVersion(assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build, "", "");
        InstanceId = Guid.NewGuid();
        // The match is exact and case-sensitive, so "development" or "Staging" both map to
        // Production.
        Environment = environmentName is "Development" ? RuntimeEnvironment.Development : RuntimeEnvironment.Production;
        IsInstalled = isInstalled;
        InstalledVersion = installedVersion;

        BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        BaseDataDirectory = Path.Join(BaseDirectory, "data");

        // For example, base "C:\App\current\" joins to "C:\App\current\.." and resolves to
        // "C:\App".
        PermanentDirectory = IsInstalled ? Path.GetFullPath(Path.Join(BaseDirectory, "..")) : BaseDirectory;
        PermanentDataDirectory = Path.Join(PermanentDirectory, "data");

        LogsDirectory = Path.Join(PermanentDataDirectory, "Logs");
        TerminalLogsDirectory = Path.Join(PermanentDataDirectory, "TerminalLogs");

        // This folder sits beside the executable, not under data, and EnsureDirectoriesExist does
        // not create it. BaseDataDirectory and TerminalLogsDirectory are not created either.
        BaseReportsDirectory = Path.Join(BaseDirectory, "Reports");
        PermanentReportsDirectory = Path.Join(PermanentDataDirectory, "Reports");

        UpdatesDirectory = Path.Join(PermanentDataDirectory, "Updates");
        TempDirectory = Path.Join(PermanentDataDirectory, "Temp");

        EnsureDirectoriesExist();
    }

    
    /// <summary>
    /// Directory.CreateDirectory also creates missing parents, so LogsDirectory works even if the
    /// data folder is absent. An IO or permission error is thrown out of the constructor.
    /// </summary>
    private void EnsureDirectoriesExist()
    {
        if (!Directory.Exists(PermanentDataDirectory)) { Directory.CreateDirectory(PermanentDataDirectory); }
        if (!Directory.Exists(LogsDirectory)) { Directory.CreateDirectory(LogsDirectory); }
        if (!Directory.Exists(PermanentReportsDirectory)) { Directory.CreateDirectory(PermanentReportsDirectory); }
        if (!Directory.Exists(UpdatesDirectory)) { Directory.CreateDirectory(UpdatesDirectory); }
        if (!Directory.Exists(TempDirectory)) { Directory.CreateDirectory(TempDirectory); }
    }
}
