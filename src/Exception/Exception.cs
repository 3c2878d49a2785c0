namespace Bralerio.AppServices.Exception
{
	/// <summary>
	/// The application's exception: the MI bridges hand back any other failure wrapped in it, with
	/// the original kept as the inner exception.
	/// </summary>
	public class Exception : System.Exception
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public Exception(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
