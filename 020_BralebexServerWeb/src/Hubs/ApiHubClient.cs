using Bralebex.Client.Hubs;
using Bralebex.Events.Interfaces;

namespace Bralebex.Server.Web.Hubs;

/// <summary>
/// The scan terminal's receiver of server notices: the shared base raises each one in the event
/// store the pages listen to.
/// </summary>
public class ApiHubClient(IEntityEventStore entityEventStore) : BaseApiHubClient(entityEventStore);
