/*
 * Exception type that ErrorHandler rethrows instead of reporting.
 */
using System;
namespace GarvaRel.Shared.ErrorManagement
{
    public class CrashTheAppException : Exception
    {
        public CrashTheAppException(String message) : base(message)
        {
        }
    }
}
