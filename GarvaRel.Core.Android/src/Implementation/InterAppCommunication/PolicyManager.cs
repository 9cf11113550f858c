/*
 * Reports every policy as enabled, whatever context or policy type is passed.
 */
using GarvaRel.Shared;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Core.Android.Source.Implementation.InterAppCommunication
{
    class PolicyManager : IPolicyManager
    {
        bool IPolicyManager.isPolicyEnabled(object context, string policyType)
        {
            return true;
        }
    }
}
