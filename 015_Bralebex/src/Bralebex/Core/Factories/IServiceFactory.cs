namespace Bralebex.Core.Factories;

/// <summary>
/// Factory of the services that API methods run against; held by <c>ApiRuntimeContext</c>.
/// </summary>
public interface IServiceFactory
{
}
