/*
 * Exception carrying the error code of a remote response that was not OK. FromResponse copies the
 * response's status code into a new instance.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Network.DataTransfer;
namespace GarvaRel.Shared.Network
{
	public class RemoteReturnedNotOkException : GarvaRelException
	{
		public RemoteReturnedNotOkException(Error statusCode) : base(statusCode)
		{
		}

		public static RemoteReturnedNotOkException FromResponse<T>(RemoteResponse<T> response)
		{
			return new RemoteReturnedNotOkException(response.StatusCode);
		}
	}
}
