/*
 * Thrown by EmailVerifier when a non-empty PssUrl is not an absolute URI.
 */
using System;

namespace GarvaRel.Shared.Registration
{
    public class InvalidPssUrlException : Exception
    {
        public InvalidPssUrlException(string message)
            : base(message)
        {

        }
    }
}
