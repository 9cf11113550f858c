/*
 * Publishes an alert for a scenario. Each call wraps the scenario in a new
 * SimplePublishAlertUserTask, together with the organization connection and the caller's error
 * callback. The task then runs through one UserTaskRunner, which the publisher creates once and
 * reuses for every call.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using DSoft.Messaging;
using Plugin.Connectivity.Abstractions;

namespace GarvaRel.Shared.UserTasks
{
    public class AlertPublisher
    {
        readonly OrganizationConnection orgConnection;
        readonly UserTaskRunner runner;

        /// <summary>
        /// Passed unchanged to every publish task; the publisher never calls it itself.
        /// </summary>
        readonly Func<Error, Task<bool>> executeOnError;

        public AlertPublisher(OrganizationConnection orgConnection, Func<Error, Task<bool>> executeOnError)
        {
            this.orgConnection = orgConnection;
            this.executeOnError = executeOnError;
            this.runner = new UserTaskRunner(orgConnection);
        }

        public async Task PublishAsync(Scenario scenario)
        {
            var publishAlertUserTask = new SimplePublishAlertUserTask(orgConnection, scenario, executeOnError);
            await runner.ExecuteAsync(publishAlertUserTask);
        }
    } 
}
