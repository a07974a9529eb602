// A small replacement for the package Nerdbank.MessagePack.SignalR, which no registry serves; only
// the members this project calls. AddMessagePackProtocol registers the "messagepack" hub protocol
// on any SignalR builder: the server's ISignalRServerBuilder and the client's IHubConnectionBuilder
// both derive from ISignalRBuilder.

using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Protocol;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using PolyType;

namespace Nerdbank.MessagePack.SignalR;

public static class MessagePackProtocolDependencyInjectionExtensions
{
    /// <summary>
    /// Adds the MessagePack hub protocol, which serializes hub arguments and results with the
    /// shapes of <paramref name="typeShapeProvider"/> through <paramref name="serializer"/>
    /// (a plain <see cref="MessagePackSerializer"/> when none is given).
    /// </summary>
    public static TBuilder AddMessagePackProtocol<TBuilder>(this TBuilder builder, ITypeShapeProvider typeShapeProvider, MessagePackSerializer? serializer = null)
        where TBuilder : ISignalRBuilder
    {
        builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<IHubProtocol>(
            new MessagePackHubProtocol(typeShapeProvider, serializer ?? new MessagePackSerializer())));
        return builder;
    }
}
