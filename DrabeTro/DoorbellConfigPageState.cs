namespace DrabeTro
{
	/// <summary>
	/// Completion state of a doorbell configuration page.
	/// </summary>
	public enum DoorbellConfigPageState
	{
		Incomplete, 	// missing some compulsory fields
		Complete,		// all fields are complete
		Confirmed,		// all fields are complete and the data was confirmed
		Unkown
	}
}
