/*
 * CheckOut is 0, so default(CheckinCheckoutStatus) reads as CheckOut.
 */
using SQLite;
using System.Linq.Expressions;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Shared.Model
{
    public enum CheckinCheckoutStatus
    {
        CheckOut,
        CheckIn
    }
}
