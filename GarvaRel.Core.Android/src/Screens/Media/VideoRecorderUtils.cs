/*
 * Builds a CamcorderProfile for recording by taking the device's low-quality profile and
 * overwriting its fields with one of two fixed sets, chosen by the caller's isHighQuality flag.
 * The high-quality audio settings are not fixed: SetupAudio fills them on every call, using higher
 * settings from SDK level 10 up and copying the low-quality audio values below that. Both sets
 * share the 3GPP container, H.264 video and a 61-second duration.
 */
using Android.Media;

namespace GarvaRel.Core.Android.Source.Screens.Media
{
    public static class VideoRecorderUtils
    {
        /// <summary>
        /// Left unset here and assigned by SetupAudio, which GenerateDefaultCamcorderProfile runs
        /// before reading these fields.
        /// </summary>
        static int HQ_DEFAULT_AUDIO_BITRATE;
        static int HQ_DEFAULT_AUDIO_CHANNELS = 1;
        static AudioEncoder HQ_DEFAULT_AUDIO_CODEC;
        static int HQ_DEFAULT_AUDIO_SAMPLERATE;
        static int HQ_DEFAULT_VIDEO_FRAME_RATE = 30;
        static int HQ_DEFAULT_VIDEO_FRAME_HEIGHT = 480;
        static int HQ_DEFAULT_VIDEO_FRAME_WIDTH = 640;
        /// <summary>
        /// The two video bitrates are public, while every other setting stays private to this
        /// class.
        /// </summary>
        public static int HQ_DEFAULT_VIDEO_BITRATE = 808960;

        static int LQ_DEFAULT_AUDIO_BITRATE = 11264;
        static int LQ_DEFAULT_AUDIO_CHANNELS = 1;
        static AudioEncoder LQ_DEFAULT_AUDIO_CODEC = AudioEncoder.AmrNb;
        static int LQ_DEFAULT_AUDIO_SAMPLERATE = 8000;
        static int LQ_DEFAULT_VIDEO_FRAME_RATE = 15;
        static int LQ_DEFAULT_VIDEO_FRAME_HEIGHT = 240;
        static int LQ_DEFAULT_VIDEO_FRAME_WIDTH = 320;
        public static int LQ_DEFAULT_VIDEO_BITRATE = 148480;

        /// <summary>
        /// Shared by both quality levels, as are the file format and video codec below.
        /// </summary>
        static int DEFAULT_DURATION = 61; //60 seconds as system default and a second extra so we can check for it being > 60 seconds
        static OutputFormat DEFAULT_FILE_FORMAT = OutputFormat.ThreeGpp;
        static VideoEncoder DEFAULT_VIDEO_CODEC = VideoEncoder.H264;

        static void SetupAudio()
        {
            // SdkInt is compared as a number, so levels 9 and below take the low-quality branch
            // and 10 and up get AAC at 44100 Hz.
            bool capableToRecordHQAudio = ((int)global::Android.OS.Build.VERSION.SdkInt > 9);  // Gingerbread 2.3.3 && above fully hardware accelerated our codec so we can go with a good quality one if possible
            if (capableToRecordHQAudio)
            {
                HQ_DEFAULT_AUDIO_BITRATE = 95232;
                HQ_DEFAULT_AUDIO_CODEC = AudioEncoder.Aac;
                HQ_DEFAULT_AUDIO_SAMPLERATE = 44100;
            }
            else
            {
                // On these older versions the high-quality profile records audio exactly like the
                // low-quality one, and only its video settings differ.
                HQ_DEFAULT_AUDIO_BITRATE = LQ_DEFAULT_AUDIO_BITRATE;
                HQ_DEFAULT_AUDIO_CODEC = LQ_DEFAULT_AUDIO_CODEC;
                HQ_DEFAULT_AUDIO_SAMPLERATE = LQ_DEFAULT_AUDIO_SAMPLERATE;
            }
        }

        public static CamcorderProfile GenerateDefaultCamcorderProfile(bool isHighQuality)
        {
            // Refreshes the high-quality audio fields first, since they hold no chosen values
            // until SetupAudio has run.
            SetupAudio();
            CamcorderProfile profile;
            // Both branches pass CamcorderQuality.Low as the quality, so the profile reports Low
            // whichever set is picked. The sets differ in bitrates, frame size and frame rate, and
            // from SDK 10 also in audio codec and sample rate.
            if (isHighQuality)
            {
                profile = SetupCamrecorderProfile(HQ_DEFAULT_AUDIO_BITRATE, // actual profile.audioBitRate; bps
                                                    HQ_DEFAULT_AUDIO_CHANNELS, // actual profile.audioChannels;  // channels
                                                    HQ_DEFAULT_AUDIO_CODEC, // actual profile.audioCodec;
                                                    HQ_DEFAULT_AUDIO_SAMPLERATE, // actual profile.audioSampleRate; hz
                                                    DEFAULT_DURATION, // actual profile.duration; seconds
                                                    DEFAULT_FILE_FORMAT, // actual profile.fileFormat;
                                                    CamcorderQuality.Low, // actual profile.quality;
                                                    HQ_DEFAULT_VIDEO_BITRATE, // actual profile.videoBitRate;
                                                    DEFAULT_VIDEO_CODEC, // actual profile.videoCodec;
                                                    HQ_DEFAULT_VIDEO_FRAME_HEIGHT, // actual profile.videoFrameHeight;
                                                    HQ_DEFAULT_VIDEO_FRAME_RATE, // actual profile.videoFrameRate;
                                                    HQ_DEFAULT_VIDEO_FRAME_WIDTH); // actual profile.videoFrameWidth;
            }
            else
            {
                profile = SetupCamrecorderProfile(LQ_DEFAULT_AUDIO_BITRATE, // actual profile.audioBitRate; bps
                                                   LQ_DEFAULT_AUDIO_CHANNELS, // actual profile.audioChannels;  // channels
                                                   LQ_DEFAULT_AUDIO_CODEC, // actual profile.audioCodec;
                                                   LQ_DEFAULT_AUDIO_SAMPLERATE, // actual profile.audioSampleRate; hz
                                                   DEFAULT_DURATION, // actual profile.duration; seconds
                                                   DEFAULT_FILE_FORMAT, // actual profile.fileFormat;
                                                   CamcorderQuality.Low, // actual profile.quality;
                                                   LQ_DEFAULT_VIDEO_BITRATE, // actual profile.videoBitRate;
                                                   DEFAULT_VIDEO_CODEC, // actual profile.videoCodec;
                                                   LQ_DEFAULT_VIDEO_FRAME_HEIGHT, // actual profile.videoFrameHeight;
                                                   LQ_DEFAULT_VIDEO_FRAME_RATE, // actual profile.videoFrameRate;
                                                   LQ_DEFAULT_VIDEO_FRAME_WIDTH); // actual profile.videoFrameWidth;
            }

            return profile;
        }

        static CamcorderProfile SetupCamrecorderProfile(int audioBitRate, int audioChannels, AudioEncoder audioCodec, int audioSampleRate, int duration, OutputFormat fileFormat, CamcorderQuality quality, int videoBitRate, VideoEncoder videoCodec, int videoFrameHeight, int videoFrameRate, int videoFrameWidth)
        {
            // The device's low profile supplies the value for any argument passed as -1.
            CamcorderProfile profile = CamcorderProfile.Get(CamcorderQuality.Low);
            if (audioBitRate != -1)
            {
                profile.AudioBitRate = audioBitRate;
            }

            if (audioChannels != -1)
            {
                profile.AudioChannels = audioChannels;
            }

            // Enum arguments are cast to int so the same -1 marker can skip them. With the values
            // this class passes, no argument is -1, so every field set here is overwritten.
            if ((int)audioCodec != -1)
            {
                profile.AudioCodec = audioCodec;
            }

            if (audioSampleRate != -1)
            {
                profile.AudioSampleRate = audioSampleRate;
            }

            if (duration != -1)
            {
                profile.Duration = duration;
            }

            if ((int)fileFormat != -1)
            {
                profile.FileFormat = fileFormat;
            }

            if ((int)quality != -1)
            {
                profile.Quality = quality;
            }

            if (videoBitRate != -1)
            {
                profile.VideoBitRate = videoBitRate;
            }

            if ((int)videoCodec != -1)
            {
                profile.VideoCodec = videoCodec;
            }

            if (videoFrameHeight != -1)
            {
                profile.VideoFrameHeight = videoFrameHeight;
            }

            if (videoFrameRate != -1)
            {
                profile.VideoFrameRate = videoFrameRate;
            }

            if (videoFrameWidth != -1)
            {
                profile.VideoFrameWidth = videoFrameWidth;
            }

            // Example: GenerateDefaultCamcorderProfile(false) gives 320x240 at 15 fps with video
            // bitrate 148480, and mono AMR-NB audio at 8000 Hz with bitrate 11264, as H.264 in
            // 3GPP with duration 61.
            return profile;
        }
    }
}
