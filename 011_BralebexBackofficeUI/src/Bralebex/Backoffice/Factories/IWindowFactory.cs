using System.Windows;

namespace Bralebex.Backoffice.Factories;

/// <summary>
/// Makes windows through the service container, so their dependencies are injected.
/// </summary>
public interface IWindowFactory
{
    T CreateWindow<T>() where T : Window;
}
