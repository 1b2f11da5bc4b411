using System;

namespace PelleRix.Exceptions
{
    /// <summary>
    /// An error meant for the user, shown as it is and never sent to error reporting.
    /// </summary>
    public class BxException : Exception
    {
        public BxException(string message) : base(message)
        {
        }
    }
}
