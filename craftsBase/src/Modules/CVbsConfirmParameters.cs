/*
 * Carries the actions, message and info for a confirm dialog run by CVbsFormModule.Confirm2, which
 * reads m_Result back afterwards and compares it with "Yes".
 */
namespace craftsBase.Modules
{
	public class CVbsConfirmParameters
	{
		public string m_Result { get; set; } = "";
		public string m_Actions { get; set; } = "OK";
		public string m_Message { get; set; } = "Meldung";
		public string m_Info { get; set; } = "";


		public CVbsConfirmParameters(string Actions, string Message, string Info)
		{
			this.m_Actions = Actions;
			this.m_Message = Message;
			this.m_Info = Info;
		}
	}
}
