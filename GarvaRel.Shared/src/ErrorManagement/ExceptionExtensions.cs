/*
 * Wraps any exception as a generic unknown error whose text is the exception message.
 */
using System;

namespace GarvaRel.Shared.ErrorManagement
{
    public static class ExceptionExtensions
    {
        public static ErrorInfo GetErrorInfo(this Exception e)
        {
            return Errors.UnknownError(e.Message);
        }
    }
}
