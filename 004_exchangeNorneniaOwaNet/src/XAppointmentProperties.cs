/*
 * Holds one appointment's properties as public fields, with preset defaults for an untouched
 * instance.
 */
namespace exchangeNorneniaOwaNet
{
	/// <summary>
	/// Appointment Properties
	/// </summary>
	public class XAppointmentProperties
	{
		#region member properties and values

		public bool IsPrivate = false; 
		/// <summary>
		/// DTStart, DTEnd and When have no initializer and start as null, unlike the other strings,
		/// which start empty or with a preset status text.
		/// </summary>
		public string DTStart; 
		public string DTEnd; 
		public string When; 
		public int InstanceType = 0; // default is single instance 
		public bool RequestResponses = false; 
      
		public string MeetingStatus = "TENTATIVE";
		public string Location = string.Empty; 
		public string Required = string.Empty; 
		public string Optional = string.Empty; 
		public string Resources = string.Empty; 
		public string Contact = string.Empty; 
		public string CreationDate = string.Empty; 
		public bool AllDayEvent = false; 
		public string ReminderNextTime = string.Empty; 
		public long ReminderOffset = 0; 
		public bool IsReminder = false; 
		public string BusyStatus = "FREE";

		#endregion
		
		public XAppointmentProperties(){}


	} // end class

}
