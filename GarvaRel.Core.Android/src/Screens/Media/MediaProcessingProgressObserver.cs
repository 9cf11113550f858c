using GarvaRel.Shared;

namespace GarvaRel.Core.Android.Source.Screens.Media
{
    using System;

    /// <summary>
    /// Observes media processing.
    /// </summary>
    /// <seealso cref="System.IObserver&lt;System.Int32&gt;" />
    public class MediaProcessingProgressObserver : IObserver<int>
    {
        /// <summary>
        /// The name prefixes every log line, so output from several observers can be told apart.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaProcessingProgressObserver"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public MediaProcessingProgressObserver(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Provides the observer with new data.
        /// </summary>
        /// <param name="value">The current notification information.</param>
        public void OnNext(int value)
        {
            // Progress values are only written to the verbose log; nothing is stored.
            Logger.Verbose(string.Format("[{0}] OnNext: {1}", name, value));
        }

        /// <summary>
        /// Notifies the observer that the provider has experienced an error condition.
        /// </summary>
        /// <param name="error">An object that provides additional information about the error.</param>
        public void OnError(Exception error)
        {
            // Only the message is logged, not the stack trace. A null error throws here.
            Logger.Error(string.Format("[{0}] OnError: {1}", name, error.Message));
        }

        /// <summary>
        /// Notifies the observer that the provider has finished sending push-based notifications.
        /// </summary>
        public void OnCompleted()
        {
            Logger.Verbose(string.Format("[{0}] OnComplete", name));
        }
    }
}
