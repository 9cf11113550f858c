/*
 * Exception carrying an Error value. Its message is the enum name, and ErrorInfo is looked up
 * afresh on every read.
 */
using System;

namespace GarvaRel.Shared.ErrorManagement
{
    public class GarvaRelException : Exception
    {
        protected readonly Error error;

        public Error Error => error;

        public GarvaRelException(Error error, Exception e = null) : base(error.ToString(), e)
        {
            this.error = error;
        }

        public ErrorInfo ErrorInfo => Errors.ByStatusCode(error);
    }
}
