/*
 * Result wrapper for IWS API calls, holding the typed result, an error code, a list of API errors
 * and an exception.
 */
using System.Collections.Generic;
using GarvaRel.Shared.ErrorManagement;

namespace GarvaRel.Shared.Network.IWSAPI
{
	public class RemoteIWSAPIResponse<TResult>
	{
		public TResult Result { get; set; }

		public Error ErrorStatusCode { get; set; }

		public List<IWSAPIError> APIErrorsList { get; set; }

		private IWSAPIException _iWSAPIException;
		public IWSAPIException IWSAPIError
		{
			get
			{
				return _iWSAPIException;
			}
			set
			{
				_iWSAPIException = value;
				// Setting the exception also copies its Error into ErrorStatusCode, so
				// IsResponseSuccess then reflects that error.
				ErrorStatusCode = value.Error;
			}
		}

		public bool IsResponseSuccess()
		{
			return ErrorStatusCode.Equals(Error.IWSAPIResponseSuccess);
		}
	}
}
