/*
 * Trims a report's video to the start and end times in its ProcessingInfo and writes the result as
 * a new MP4 file in the working folder. Start runs the trim on a thread-pool task. It then points
 * the ReportMediaInfo at the new file, marks it processed and reports 100 through a ReplaySubject
 * that observers reach via Subscribe. The trim snaps its bounds to sync samples with
 * CorrectTimeToSyncSample, crops every track to the samples covering those bounds and saves the
 * rebuilt movie with WriteMovieInFile.
 */
using System;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Java.IO;
using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using Com.Googlecode.Mp4parser.Authoring.Container.Mp4;
using Com.Googlecode.Mp4parser.Authoring.Tracks;
using System.Collections.Generic;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Shared.Interface;

namespace GarvaRel.Core.Android.Source.Media
{
    public class VideoEncodingMediaTask : IMediaTask
	{
		private readonly double startTimeMs;
		private readonly double endTimeMs;
		private readonly string srcFilePath;
		private readonly string destFilePath;
        /// <summary>
        /// Held from the caller; Start updates its Path and IsProcessed in place.
        /// </summary>
        private ReportMediaInfo mediaInfo;

        /// <summary>
        /// Ends (100, then completion, or the trim's error) when the trim has ended; later subscribers get the same.
        /// </summary>
        private readonly ReplaySubject<int> subject = new ReplaySubject<int>();

		public VideoEncodingMediaTask(ReportMediaInfo mediaInfo)
		{
            this.mediaInfo = mediaInfo;
			startTimeMs = mediaInfo.ProcessingInfo.StartTime.TotalMilliseconds;
			endTimeMs = mediaInfo.ProcessingInfo.EndTime.TotalMilliseconds;
			srcFilePath = mediaInfo.Path;
			// The output name is fixed once here, so every Start on this instance writes to the
			// same path.
			destFilePath = GetDestFileName(srcFilePath);
		}

		public void Cancel()
		{
		}

		public async Task Start(CancellationToken token = default(CancellationToken))
		{
			try
			{
				await Task.Run(() => {
					TrimVideo(srcFilePath, destFilePath, startTimeMs, endTimeMs);
				});
			}
			catch (Exception e)
			{
				// Observers get the error before it is rethrown to the awaiting caller.
				subject.OnError(e);
				throw;
			}
			// The media info is updated before OnNext, so an observer reacting to 100 already sees
			// the new path.
			mediaInfo.IsProcessed = true;

			mediaInfo.Path = destFilePath;
			subject.OnNext(100);
			subject.OnCompleted();
		}        

		private void TrimVideo(string srcmovie, string destmovie, double startms, double endms)
		{
			RandomAccessFile movieFile = new RandomAccessFile(srcmovie, "r");

			Movie movie = MovieCreator.Build(srcmovie);

			IList<ITrack> tracks = movie.Tracks;
			movie.Tracks = new List<ITrack>();
			// Bounds are converted to seconds to match the sample times, which are durations
			// divided by the track timescale.
			double startTime = (double)startms / 1000;
			double endTime = (double)endms / 1000;

			bool timeCorrected = false;

			// Only one track may carry sync samples: its bounds move start back to the previous
			// sync sample and end forward to the next, and a second such track throws. Example:
			// sync samples at 0, 2 and 4 s with start 3.1 and end 3.5 give start 2 and end 4.
			foreach(var track in tracks) {
				if (track.GetSyncSamples() != null && track.GetSyncSamples().Length > 0)
				{
					if (timeCorrected)
					{
						throw new Exception("The startTime has already been corrected by another track with SyncSample. Not Supported.");
					}
					startTime = CorrectTimeToSyncSample(track, startTime, false);
					endTime = CorrectTimeToSyncSample(track, endTime, true);
					timeCorrected = true;
				}
			}

			// For each track, startSample ends as the last sample starting at or before startTime
			// and endSample as the last starting at or before endTime. Example: samples of 500
			// units at timescale 1000 start at 0, 0.5, 1.0, 1.5, 2.0 and 2.5 s; with start 1.2 and
			// end 2.0 the loop sets startSample 2 and endSample 4, then breaks at 2.5.
			foreach(var track in tracks) {
				long currentSample = 0;
				double currentTime = 0;
				long startSample = -1;
				long endSample = -1;

				for (int i = 0; i < track.GetSampleDurations().Length; i++)
				{
					long delta = track.GetSampleDurations()[i];

					if (currentTime <= startTime)
					{
						// current sample is still before the new starttime
						startSample = currentSample;
					}
					if (currentTime <= endTime)
					{
						// current sample is after the new start time and still before the new endtime
						endSample = currentSample;
					}
					else
					{
						// current sample is after the end of the cropped video
						break;
					}
					// Duration over timescale gives seconds; for example, 3000 units at timescale
					// 90000 is 1/30 s.
					currentTime += (double)delta / (double)track.TrackMetaData.Timescale;
					currentSample++;
				}
				movie.AddTrack(new CroppedTrack(track, startSample, endSample));
			}

			WriteMovieInFile(destmovie, movie);
		}        

		public IDisposable Subscribe(IObserver<int> observer)
		{
			return subject.Subscribe(observer);
        }

		private string GetDestFileName(string filePath)
		{
			var fileName = Path.GetFileNameWithoutExtension(filePath);
			var extension = Path.GetExtension(filePath);

			// Only ".3gpp" is changed to ".mp4", so "clip.3gpp" becomes
			// "clip_processed_<ticks>.mp4", while other extensions are kept; the UTC ticks keep
			// names made at different moments apart.
			if (extension == ".3gpp")
				extension = ".mp4";

			return Path.Combine(DiContainer.Default.Resolve<IEnvironment>().WorkingFolderPath(), $"{fileName}_processed_{DateTime.UtcNow.Ticks}{extension}");
		}

		/// <summary>
		/// Records the time of each sync sample by walking the sample durations, which needs the
		/// sync-sample numbers sorted ascending for Array.BinarySearch. With next set it returns
		/// the first sync time later than the given time; otherwise it returns the sync time just
		/// before that one, or 0 if the first sync time is already later. If no sync time is later,
		/// it returns the last one.
		/// </summary>
		private double CorrectTimeToSyncSample(ITrack track, double startTime, bool next)
		{
			double[] timeOfSyncSamples = new double[track.GetSyncSamples().Length];
			long cnt = 0;
			double time = 0;
			while (true)
			{
				for (int i = 0; i < track.GetSampleDurations().Length; i++)
				{
					long delta = track.GetSampleDurations()[i];

					if (Array.BinarySearch(track.GetSyncSamples(), cnt + 1) >= 0)
					{
						// samples always start with 1 but we start with zero therefore +1
						timeOfSyncSamples[Array.BinarySearch(track.GetSyncSamples(), cnt + 1)] = time;
					}
					time += (double)delta / (double)track.TrackMetaData.Timescale;
					cnt++;
				}
				double previous = 0;
				foreach (double timeOfSyncSample in timeOfSyncSamples)
				{
					if (timeOfSyncSample > startTime)
					{
						if (next)
						{
							return timeOfSyncSample;
						}
						else
						{
							return previous;
						}
					}
					previous = timeOfSyncSample;
				}
				return timeOfSyncSamples[timeOfSyncSamples.Length - 1];
			}
		}

		private void WriteMovieInFile(String destfile, Movie movie)
		{
			Java.IO.File destFile = new Java.IO.File(destfile);
			if (!destFile.Exists())
			{
				destFile.CreateNewFile();
			}
			// DefaultMp4Builder assembles the cropped tracks into an MP4 container, which is then
			// written through the output stream's file channel.
			IContainer outMovieFileChannel = new DefaultMp4Builder().Build(movie);
			var output = new FileOutputStream((destfile));
			var fileChannel = output.Channel;
			outMovieFileChannel.WriteContainer(fileChannel);
			fileChannel.Close();
		}
	}
}
