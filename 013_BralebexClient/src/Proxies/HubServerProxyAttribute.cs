/*
 * A marker attribute that can be applied only to methods and carries no data or behavior.
 */
using System;

namespace Bralebex.Client.Proxies;

[AttributeUsage(AttributeTargets.Method)]
internal class HubServerProxyAttribute : Attribute;
