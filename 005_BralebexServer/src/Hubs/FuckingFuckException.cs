using System;

namespace Bralebex.Server.Hubs
{
    /// <summary>
    /// Thrown with a plain text message when a server operation fails.
    /// </summary>
    public class FuckingFuckException : Exception
    {
        /// <summary>
        /// The message becomes the exception's Message, passed unchanged to the base class.
        /// </summary>
        public FuckingFuckException(string message) : base(message)
        {

        }
    }
}
