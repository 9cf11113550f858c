/*
 * Thrown by EmailVerifier before sending when the address fails validation.
 */
using System;

namespace GarvaRel.Shared.Registration
{
    public class InvalidEmailException : Exception
    {
        public InvalidEmailException(string message)
            : base(message)
        {

        }
    }
}
