/*
 * Defines an exception type adding nothing to the base Exception.
 */
using System;

namespace GarvaRel.Shared.ViewModel
{
    public class UserExistException : Exception
    {
        public UserExistException() : base()
        {
        }
    }

}
