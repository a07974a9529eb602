/*
 * Builds WPF windows by resolving them from the dependency injection container, which supplies
 * their constructor dependencies.
 */
using System.Windows;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Backoffice.Factories;

public class WindowFactory : IWindowFactory
{
    private readonly IServiceProvider _serviceProvider;

    public WindowFactory(IServiceProvider serviceProvider) => _serviceProvider = serviceProvider;

    /// <summary>
    /// Throws when T isn't registered, rather than returning null.
    /// </summary>
    public T CreateWindow<T>()
            where T : Window =>
        _serviceProvider.GetRequiredService<T>();
}
