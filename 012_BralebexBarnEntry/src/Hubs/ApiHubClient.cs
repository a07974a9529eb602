using Bralebex.Client.Hubs;
using Bralebex.Events.Interfaces;

namespace Bralebex.BarnEntry.Hubs;

/// <summary>
/// Adds no members; the barn entry app registers its own hub client type over the shared base.
/// </summary>
public class ApiHubClient(IEntityEventStore entityEventStore) : BaseApiHubClient(entityEventStore);
