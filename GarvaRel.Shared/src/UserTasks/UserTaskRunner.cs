/*
 * Runs a user task while publishing its state as an event in the shared Events collection. Both
 * entry points mark the event InProgress, attach a new cancellation source, add it, then run the
 * task with a progress callback. ExecuteAsync also stores or removes the final event itself, while
 * UserTaskExecuteAsync leaves that to the task through the callback's remove flag.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.UserTasks
{
	public class UserTaskRunner
	{
		readonly Events events;
		public UserTaskRunner(OrganizationConnection orgConn)
		{
			// Events come from the singleton instance rather than the constructor argument.
			events = OrganizationConnection.Instance.Events;
		}

		async Task InitEvent(EventWithStatus userEvent, CancellationTokenSource tokenSource)
		{
			userEvent.Status = UserEventStatus.InProgress;
			userEvent.TokenSource = tokenSource;
			await events.AddEvent(userEvent);
		}

		async Task UpdateEventAsync(EventWithStatus userEvent)
		{
			await events.AddEvent(userEvent);
		}

		public async Task ExecuteAsync(IUserTask userTask)
		{
			var tokenSource = new CancellationTokenSource();
			var userEvent = userTask.Event;

			await InitEvent(userEvent, tokenSource);
			Logger.Info($"{userTask.Name} - started");
			// Each progress callback re-adds the same event object so listeners see its current
			// state.
			await userTask.ExecuteAsync(async () => await UpdateEventAsync(userEvent), tokenSource.Token);
			Logger.Info($"{userTask.Name} - finished");

			// Only cancelled events that opt in are removed; every other outcome is stored again
			// with its final state.
			if (userEvent.ShouldRemoveOnCancel && userEvent.Status == UserEventStatus.Cancelled)
			{
				await events.RemoveEvent(userEvent);
			}
			else
			{
				await events.AddEvent(userEvent);
			}
		}

		async Task UpdateEventAsync(EventWithStatus userEvent, bool shouldRemove)
		{
			if (shouldRemove)
			{
				await events.RemoveEvent(userEvent);
			}
			else
			{
				await events.AddEvent(userEvent);
			}
		}

		public async Task UserTaskExecuteAsync(IUserTask userTask)
		{
			var tokenSource = new CancellationTokenSource();
			var userEvent = userTask.Event;

			await InitEvent(userEvent, tokenSource);
			Logger.Info($"{userTask.Name} - started");
			await userTask.ExecuteAsync(async (shouldRemove) => await UpdateEventAsync(userEvent, shouldRemove), tokenSource.Token);
			Logger.Info($"{userTask.Name} - finished");
		}
	}
}
