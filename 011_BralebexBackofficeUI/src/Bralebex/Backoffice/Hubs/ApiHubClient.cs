/*
 * Concrete hub client that hands the entity event store to its base class.
 */
using Bralebex.Client.Hubs;
using Bralebex.Events.Interfaces;

namespace Bralebex.Backoffice.Hubs
{
    public class ApiHubClient(IEntityEventStore entityEventStore) : BaseApiHubClient(entityEventStore);
}
