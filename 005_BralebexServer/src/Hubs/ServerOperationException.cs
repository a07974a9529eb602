/*
 * Declares a plain Exception subclass that is built from a message alone.
 */
using System;

namespace Bralebex.Server.Hubs
{
    public class ServerOperationException : Exception
    {
        /// <summary>
        /// This is the only constructor, so no inner exception can be attached.
        /// </summary>
        public ServerOperationException(string message) : base(message)
        {

        }
    }
}
