using System;

namespace EvleTo
{
	/// <summary>
	/// Start of the remoting server (the Windows service that hosted it is not in this repository): publishes the
	/// objects on the port and protocol of EvleTo.exe.config, runs until a line or the end of standard input, then
	/// shuts the server down.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (!CommunicationManager.GetInstance.PublishServer()) return 1;
			Console.ReadLine();
			CommunicationManager.GetInstance.ShutdownServer();
			return 0;
		}
	}
}
