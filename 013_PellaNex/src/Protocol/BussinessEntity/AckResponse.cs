namespace Protocol.BussinessEntity
{
	/// <summary>
	/// Summary description for AckResponse.
	/// </summary>
	public class AckResponse: BaseResponse
	{
		/// <summary>
		/// Adds nothing to BaseResponse. All parsing comes from the base class.
		/// </summary>
		public AckResponse()
		{
		}

	}
}
