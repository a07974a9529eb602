using System;

namespace Bralebex.Client.Proxies;

/// <summary>
/// Applies only to methods; marks methods that register client callbacks on a hub connection, carrying no data.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
internal class HubClientProxyAttribute : Attribute;
