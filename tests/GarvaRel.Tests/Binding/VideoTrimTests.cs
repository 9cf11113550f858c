/*
 * Checks that cropping every track of the sample clip to the span between its 1 s and 3 s sample
 * boundaries, then writing the result with DefaultMp4Builder, gives a two-second video that starts
 * on a key frame plus roughly two seconds of audio. Clip locates the input file, SampleAt turns
 * times into sample indexes for CroppedTrack, and Seconds measures each track before and after the
 * crop. The output goes to a uniquely named temporary file, which is deleted whatever the outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using Com.Googlecode.Mp4parser.Authoring.Container.Mp4;
using Com.Googlecode.Mp4parser.Authoring.Tracks;
using Java.IO;
using Xunit;

namespace GarvaRel.Tests.Binding
{
    /// <summary>
    /// The video trim of a report (VideoEncodingMediaTask) through the mp4parser binding, run by Debian's isoparser jar in the JVM.
    /// clip.mp4: 4 s, H.264 32x32 at 10 fps with a key frame every second, and AAC mono (made with ffmpeg).
    /// </summary>
    public class VideoTrimTests
    {
        /// <summary>
        /// CallerFilePath fills source with this source file's path at compile time, so the clip is
        /// found beside the test source whatever the working directory is.
        /// </summary>
        static string Clip([CallerFilePath] string source = null) => Path.Combine(Path.GetDirectoryName(source), "clip.mp4");

        /// <summary>
        /// Adds up the sample durations in timescale units and divides by the timescale: durations
        /// totalling 40000 at a timescale of 10000 give 4.0.
        /// </summary>
        static double Seconds(ITrack track) => track.GetSampleDurations().Sum() / (double)track.TrackMetaData.Timescale;

        /// <summary>Index of the first sample that starts at or after the given time.</summary>
        static long SampleAt(ITrack track, double seconds)
        {
            long[] durations = track.GetSampleDurations();
            double time = 0;
            for (int i = 0; i < durations.Length; i++)
            {
                // The 1e-9 tolerance keeps a sample that starts at exactly the requested time
                // despite floating-point rounding. At 10 fps each sample lasts 0.1 s, so 1.0
                // returns index 10 and 3.0 returns 30.
                if (time >= seconds - 1e-9)
                    return i;
                time += durations[i] / (double)track.TrackMetaData.Timescale;
            }
            // No sample starts late enough, so the track length is returned and the crop runs to
            // the end of the track.
            return durations.Length;
        }

        [Fact]
        public void CroppingTheTracksBetweenTwoKeyFramesWritesTheShorterVideo()
        {
            var dest = Path.Combine(Path.GetTempPath(), $"trim_{Guid.NewGuid():N}.mp4");
            try
            {
                Movie movie = MovieCreator.Build(Clip());
                var tracks = movie.Tracks;
                // The original tracks are kept in a local variable and the movie's list is
                // emptied, so the cropped tracks replace them instead of being added alongside.
                movie.Tracks = new System.Collections.Generic.List<ITrack>();
                Assert.Equal(4.0, Seconds(tracks.Single(t => t.Handler == "vide")), 1);
                foreach (var track in tracks)
                    movie.AddTrack(new CroppedTrack(track, SampleAt(track, 1.0), SampleAt(track, 3.0)));

                var file = new Java.IO.File(dest);
                Assert.True(file.CreateNewFile());
                IContainer container = new DefaultMp4Builder().Build(movie);
                var channel = new FileOutputStream(dest).Channel;
                container.WriteContainer(channel);
                channel.Close();

                var trimmed = MovieCreator.Build(dest).Tracks;
                var video = trimmed.Single(t => t.Handler == "vide");
                Assert.Equal(2.0, Seconds(video), 1);
                // Sync sample numbers start at 1, so this confirms that the first trimmed frame is
                // a key frame.
                Assert.Equal(1L, video.GetSyncSamples()[0]);
                // The range is wider because audio frame boundaries do not fall exactly on 1 s and
                // 3 s.
                Assert.InRange(Seconds(trimmed.Single(t => t.Handler == "soun")), 1.8, 2.2);
            }
            finally
            {
                System.IO.File.Delete(dest);
            }
        }
    }
}
