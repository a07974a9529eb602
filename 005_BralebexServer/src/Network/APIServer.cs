using System.Net.WebSockets;
using Microsoft.Extensions.Hosting;

namespace Bralebex.Server.Network;

public class APIServer
{
    public APIServer()
    {
    }
}
