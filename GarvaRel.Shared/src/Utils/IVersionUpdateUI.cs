/*
 * Shows the version update screen, given an expiry time.
 */
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Utils
{
    public interface IVersionUpdateUI
    {
        Task Show(DateTime expiryTime);
    }
}
