/*
 * Implicit values follow declaration order, so AlertPriority.High is 5 and Severe is 4, while
 * Unknown (2) compares above Informational (1).
 */
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Shared.Model
{
    public enum AlertPriority
    {
        Low,
        Informational,
        Unknown,
        Moderate,
        Severe,
        High
    }

    public enum AlertCategory
    {
        CBRNE,
        Env,
        Fire,
        Geo,
        Health,
        Infra,
        Met,
        Rescue,
        Safety,
        Security,
        Transport,
        Exercise,
        Other
    }
}
