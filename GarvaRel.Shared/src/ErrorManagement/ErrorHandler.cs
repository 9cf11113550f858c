/*
 * Logs errors and forwards them as ErrorInfo to the single OnError callback given at construction.
 * The HandleAsync overloads turn an Error, an exception or an operation name into ErrorInfo, log
 * it, then return the callback's task. The Handle overloads are fire-and-forget async void
 * wrappers around them. Exceptions pass through GetErrorInfo, which may return null to suppress
 * both logging and the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using GarvaRel.Shared.Network;

namespace GarvaRel.Shared.ErrorManagement
{
    public class ErrorHandler
    {
        private readonly OnError onError;

        public delegate Task OnError(ErrorInfo errorInfo);

        /// <summary>
        /// Its callback completes at once and does nothing, so this instance only logs.
        /// </summary>
        public static readonly ErrorHandler LoggingErrorHandler = new ErrorHandler(a => Task.FromResult(0));

        public ErrorHandler(OnError onError)
        {
            this.onError = onError;
        }

        public Task HandleAsync(ErrorInfo errorInfo)
        {
            Log(errorInfo.ToString());
            return onError(errorInfo);
        }

        public Task HandleAsync(Exception exception)
        {
            return HandleAsync(exception, Error.UnknownGeneric);
        }

        public Task HandleAsync(string operation, Exception exception)
        {
            Log(operation, exception);
            // Only the operation name reaches Errors.UnknownError for the callback; the exception
            // itself goes only to the log.
            return onError(Errors.UnknownError(operation));
        }

        public Task HandleAsync(Exception exception, Error error)
        {
            // Thrown again synchronously, before any logging. When called from the async void
            // Handle overloads, it is therefore raised on the synchronization context rather than
            // carried in a returned task.
            if (exception is CrashTheAppException)
            {
                Logger.Info("App crash initiated by alert");
                throw exception;
            }
                
            var info = GetErrorInfo(exception, error);
            // Null means an expired-application response or a cancelled request; nothing is logged
            // and the callback is not called.
            if (info == null)
            {
                return Task.FromResult(1);
            }
            Log(info.ToString(), exception);
            return onError(info);
        }

        public Task HandleAsync(Error error)
        {
            var info = Errors.ByStatusCode(error);
            Log(info.ToString());
            return onError(info);
        }

        /// <summary>
        /// Being async void, callers cannot await this or observe failures, and an exception from
        /// the callback is raised on the synchronization context.
        /// </summary>
        public async void Handle(Error error)
        {
            await HandleAsync(error);
        }

        public async void Handle(Exception e)
        {
            await HandleAsync(e);
        }

        public async void Handle(string operation, Exception e)
        {
            await HandleAsync(operation, e);
        }

        public async void Handle(Exception e, Error error)
        {
            await HandleAsync(e, error);
        }

        public async void Handle(ErrorInfo errorInfo)
        {
            await HandleAsync(errorInfo);
        }

        /// <summary>
        /// Matched with IsAssignableFrom in Log, so subclasses count too. These types are logged by
        /// message only, without the stack trace.
        /// </summary>
        private static readonly List<Type> recurringExceptions =
            new List<Type> {typeof(GarvaRelException), typeof(WebException), typeof(HttpRequestException)};

        private static ErrorInfo TranslateWebError(Error error)
        {
            // Only the generic default is replaced and a specific error passed by the caller is
            // kept. For example, a WebException with status Timeout plus UnknownGeneric yields
            // CannotConnect.
            if (error == Error.UnknownGeneric)
            {
                error = Error.CannotConnect;
            }
            return Errors.ByStatusCode(error);
        }

        private static ErrorInfo GetErrorInfo(Exception e, Error error)
        {
            // Order matters here. The expired-application check must run before the
            // GarvaRelException branch would handle the same exception.
            if (e is RemoteReturnedNotOkException && ((RemoteReturnedNotOkException) e).Error == Error.ApplicationExpired)
            {
                return null; // will be handled by the caller
            }
            if (e is OperationCanceledException)
            {
                return null; // request is cancelled
            }
            if (e is GarvaRelException)
            {
                return ((GarvaRelException) e).ErrorInfo;
            }
            if (e is WebException)
            {
                WebExceptionStatus status = ((WebException) e).Status;
                // Connect and TLS failures override whatever error the caller passed, giving
                // IwsNotLiveOrNotResponsive.
                if (status == WebExceptionStatus.ConnectFailure || status == WebExceptionStatus.SecureChannelFailure)
                {
                    error = Error.IwsNotLiveOrNotResponsive;
                }
                return TranslateWebError(error);
            }
            // Any other exception type falls back to the caller's error, which is UnknownGeneric
            // when the single-argument overload was used.
            return Errors.ByStatusCode(error);
        }

        private static void Log(string message, Exception e = null)
        {
            var par = new LoggerParams().WithMessage(message);
            if (e != null)
            {
                var eType = e.GetType();

                if (recurringExceptions.Any(t => t.IsAssignableFrom(eType)))
                {
                    par.WithParam("error", e.Message);
                }
                else
                {
                    par.WithExcpetion(e);
                }
            }

            Logger.Error(par);
        }
    }
}
