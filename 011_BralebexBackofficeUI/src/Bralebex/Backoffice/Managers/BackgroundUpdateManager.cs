/*
 * Declares a manager class with only a parameterless constructor, and no fields, state or
 * behaviour of its own.
 */
using System.Windows.Threading;
using Bralebex.Backoffice.Hubs;
using Bralebex.Events.Interfaces;
using Microsoft.Extensions.Logging;
using ThrottleDebounce;
using Velopack;

namespace Bralebex.Backoffice.Managers
{
    public class BackgroundUpdateManager
    {
        public  BackgroundUpdateManager() {
            
        }
    }
}
