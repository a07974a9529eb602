// A small replacement for package CodeBeam.MudBlazor.Extensions, which no registry serves; only the
// members this project calls. Service registration for the components in this library.
using Microsoft.Extensions.DependencyInjection;

namespace MudExtensions.Services;

public static class ExtensionServiceCollectionExtensions
{
    /// <summary>
    /// The components here are built on MudBlazor's and use only the services that AddMudServices
    /// registers, so there is nothing more to add; the call stays chainable.
    /// </summary>
    public static IServiceCollection AddMudExtensions(this IServiceCollection services)
    {
        return services;
    }
}
