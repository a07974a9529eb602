using Bralebex.Core.Factories;
using PolyType;
using System.Net.Http.Json;

namespace Bralebex.Core.Api.Common;

/// <summary>
/// Runtime context that holds the service factory used by API methods.
/// </summary>
internal class ApiRuntimeContext
{
    /// <summary>
    /// Parameterless constructor that leaves _factory null.
    /// </summary>
    public ApiRuntimeContext() { }

#pragma warning disable CS8618 // Non-nullable property must contain a value when exiting constructor
    public ApiRuntimeContext(IServiceFactory factory)
    {
        _factory = factory;
    }

    private IServiceFactory _factory;
}
