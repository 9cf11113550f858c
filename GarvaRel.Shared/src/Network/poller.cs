/*
 * Base for pollers that fetch changes for each organization on a timer. Subclasses supply GetAsync
 * to request data since a checkpoint, HandleResponseAsync to apply it and return the next
 * checkpoint, and HandleError. Timers, intervals, checkpoints and the lock are static, and so are
 * shared by every instance of the same closed generic type; each instance has its own cancellation
 * source. The constructor registers the org, StartAsync picks the first delay and arms the timer,
 * and each tick runs PollAsync under the lock, so polls of one poller type never overlap.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Network;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;


namespace GarvaRel.Shared.Network
{
    public abstract class Poller<TRemoteResult> : IPoller, IDisposable
    {
        /// <summary>
        /// With these values, a launch from kill waits at least 180 seconds, plus a random part
        /// drawn with an upper bound of 300.
        /// </summary>
        private const int MIN_DELAY_AFTER_LAUNCH_FROM_KILL_SEC = 3 * 60;
        private const int MAX_RANDOM_DELAY_AFTER_LAUNCH_FROM_KILL_SEC = 5 * 60;
        private const int MAX_RANDOM_DELAY_SEC = 45;

        protected enum InitResult
        {
            RefreshSynchronously,
            WaitRandomTime,
            RefreshNow,
            RefreshAfterLaunchFromKill
        }

        /// <summary>
        /// Last checkpoint HandleResponseAsync returned for each org. It is passed to GetAsync on
        /// the next poll and reset to 0 whenever a poller is constructed for that org.
        /// </summary>
        private static Dictionary<int, long> Checkpoints { get; set; }
        protected void SetCheckpoint(int orgId, long lastCheckpoint)
        {
			if (!Checkpoints.ContainsKey(orgId))
				Checkpoints.Add(orgId, lastCheckpoint);
			else
				Checkpoints[orgId] = lastCheckpoint;
		}
        private static Dictionary<int, System.Threading.Timer> Timers { get; set; }
        private static Dictionary<int, TimeSpan> Intervals { get; set; }
        /// <summary>
        /// Registering an org again replaces its interval and timer and resets its checkpoint to 0.
        /// A Timer made with only a callback stays unarmed until Change is called by StartAsync,
        /// RefreshAsync or ChangeInterval.
        /// </summary>
        protected Poller(TimeSpan interval, int orgId)
        {
			if (Intervals is null)
				Intervals = new Dictionary<int, TimeSpan>();
			if (!Intervals.ContainsKey(orgId))
				Intervals.Add(orgId, interval);
			else
				Intervals[orgId] = interval;
			tokenSource = new CancellationTokenSource();

			// The lambda captures orgId so the shared callback knows which org it is polling.
			var timer = new Timer(x => TimerCallback(x, orgId));

			if (Timers is null)
				Timers = new Dictionary<int, Timer>();
			if (!Timers.ContainsKey(orgId))
				Timers.Add(orgId, timer);
			else
				Timers[orgId] = timer;

			if (Checkpoints is null)
				Checkpoints = new Dictionary<int, long>();
			if (!Checkpoints.ContainsKey(orgId))
				Checkpoints.Add(orgId, 0L);
			else
				Checkpoints[orgId] = 0L;
		}

		#region implement the poller

		protected virtual Task<InitResult> InitAsync(int orgId)
		{
			return Task.FromResult(InitResult.RefreshSynchronously);
		}
		private static Utils.AsyncLock locker = new Utils.AsyncLock();

		public async Task StartAsync(int orgId)
		{
			var random = new Utils.RandomGenerator();
			var initResult = await InitAsync(orgId);            

			// Throws KeyNotFoundException if the org was never registered or TimerDispose has
			// removed it.
			var startDelay = Intervals[orgId];            

			// The delay defaults to the interval. WaitRandomTime waits less than 45 seconds,
			// RefreshNow fires at once, and RefreshAfterLaunchFromKill waits the longer random
			// delay. RefreshSynchronously polls before arming and then waits a full interval.
			switch (initResult)
			{
				case InitResult.WaitRandomTime:
					startDelay = TimeSpan.FromSeconds(random.Next(0, MAX_RANDOM_DELAY_SEC));
					break;
				case InitResult.RefreshSynchronously:
					await PollAsync(orgId);
					break;
				case InitResult.RefreshNow:
					startDelay = TimeSpan.Zero;
					break;
				case InitResult.RefreshAfterLaunchFromKill:
					startDelay = TimeSpan.FromSeconds(MIN_DELAY_AFTER_LAUNCH_FROM_KILL_SEC + random.Next(0, MAX_RANDOM_DELAY_AFTER_LAUNCH_FROM_KILL_SEC));
					break;
				default:
					throw new InvalidOperationException("Unhandled init status code");
			}

			Logger.Verbose($"Init status code {initResult}, delay call for {startDelay}");
			if (Timers.ContainsKey(orgId) && Timers[orgId] != null)
				Timers[orgId].Change(startDelay, Intervals[orgId]);

		}

		public async Task RefreshAsync(int orgId)
		{
			// While the security dialog is showing, both the poll and the timer reset are skipped.
			if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity) return;
			await PollAsync(orgId);
			// Restarting the timer after a manual refresh pushes the next automatic poll a full
			// interval away.
			if (Timers.ContainsKey(orgId) && Timers[orgId] != null)
				Timers[orgId].Change(Intervals[orgId], Intervals[orgId]);

			DiContainer.Default.Resolve<IAppShortcut>().CreateAppShortcuts();
		}



		protected async Task PollAsync(int orgId)
		{
			try
			{
				// During the security dialog the poller disposes itself, which stops every org's
				// timer for this poller type.
				if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
				{
					this.Dispose();
					return;
				}

				using (await locker.Lock())
				{
					Model.Organization orgDetails = null;
					// An org with no configuration is skipped silently, and its checkpoint is
					// kept.
					if (!OrganizationConnection.Configurations.TryGetValue(orgId, out orgDetails))
					{
						return;
					}
					var authorizedPssServer = new AuthorizedPssServer(orgDetails.RemotePssUrl, orgDetails.User, orgDetails.Id);
					var remoteResponse = await GetAsync(authorizedPssServer, Checkpoints[orgId], orgId, tokenSource.Token);
					if (remoteResponse == null)
					{
						return;
					}

					// A non-OK status becomes an exception so it reaches HandleError below; the
					// checkpoint is left unchanged.
					if (!remoteResponse.IsOkResponse())
						throw new RemoteReturnedNotOkException(remoteResponse.StatusCode);

					var newCheckpoint = await HandleResponseAsync(orgId, remoteResponse, tokenSource.Token);
					// The checkpoint advances only after the handler succeeds, so after a failure
					// the next poll asks again from the old checkpoint.
					SetCheckpoint(orgId, newCheckpoint);
				}
			}
			catch (Exception e)
			{
				HandleError(e);
			}
		}

		/// <summary>
		/// async void because Timer callbacks return void, so every exception must be caught here.
		/// A TaskCanceledException is dropped only once this instance's token is cancelled;
		/// otherwise it goes to HandleError.
		/// </summary>
		private async void TimerCallback(object state, int orgId)
		{
			try
			{
				await OnTimerEvent(orgId);
			}
			catch (TaskCanceledException) when (tokenSource.IsCancellationRequested)
			{

			}
			catch (Exception e)
			{
				HandleError(e);
			}
		}

		protected virtual async Task OnTimerEvent(int orgId)
		{
			await PollAsync(orgId);
		}

		/// <summary>
		/// Cancels this instance's token, which also stops any in-flight poll for other
		/// organizations that uses it; their later polls run with a fresh token.
		/// </summary>
		public void TimerDispose(int orgId)
        {
            // After this removal, StartAsync and ChangeInterval throw for this org until a
            // constructor registers it again.
            tokenSource.Cancel();
            tokenSource = new CancellationTokenSource();
            if (Timers.ContainsKey(orgId) && Timers[orgId] != null)
            {
                //Dispose the timer if it exists so as to avoid multiple timers. start timer is called when restore and connection, so timer has to be killed first 
				Timers[orgId].Dispose();
				Timers.Remove(orgId);
			}

			if (Intervals.ContainsKey(orgId))
				Intervals.Remove(orgId);

			if (Checkpoints.ContainsKey(orgId))
				Checkpoints.Remove(orgId);

		}
		#endregion

		public void Dispose()
		{
			// Nulling the shared dictionaries means a new poller must be constructed before any
			// other member is used again.
			tokenSource.Cancel();

			foreach (var timer in Timers.Values)
			{
				if(timer !=null)
					timer.Dispose();
			}

			Timers.Clear();
			Timers = null;

			Intervals.Clear();
			Intervals = null;

			Checkpoints.Clear();
			Checkpoints = null;
		}

		public virtual void ChangeInterval(int orgId, TimeSpan newInterval)
        {
   
			// Indexing throws for an org that is not registered. An unchanged interval leaves the
			// timer alone; otherwise both the next due time and the period become the new
			// interval.
			if(Intervals[orgId] == newInterval)
            {
                return;
            }

          
            Intervals[orgId] = newInterval;
            if (Timers.ContainsKey(orgId) && Timers[orgId] != null)
                Timers[orgId].Change(newInterval, newInterval);
        }


        #region poller
        private CancellationTokenSource tokenSource;

		/// <summary>
		/// The returned value is stored as the org's checkpoint and sent with the next GetAsync.
		/// </summary>
		protected abstract Task<long> HandleResponseAsync(int orgId, RemoteResponse<TRemoteResult> response, CancellationToken token);

		protected abstract Task<RemoteResponse<TRemoteResult>> GetAsync(AuthorizedPssServer server, long checkpoint, int orgId, CancellationToken token);
		protected abstract void HandleError(Exception e);

		#endregion

	}
}
