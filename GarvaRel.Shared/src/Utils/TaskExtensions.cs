/*
 * Extension whose empty body leaves the given task unawaited and unobserved.
 */
using System.Threading.Tasks;

namespace GarvaRel.Shared.Utils
{
    public static class TaskExtensions
    {
        public static void DoNotAwait(this Task task)
        { 
        } 
    }
}
