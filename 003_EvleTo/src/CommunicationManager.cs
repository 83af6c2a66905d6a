/*
 * Runs a process-wide remoting server: one shared instance opens a single TCP or HTTP channel and
 * exposes two service types as well-known singletons over it. PublishServer reads the port and
 * protocol from configuration, opens the channel through InitializeRemoting, then registers each
 * type through Publish. The channel fields and the initialized flag are shared state guarded by
 * one lock, and ShutdownServer clears them so that a later start can open a new channel.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;

namespace EvleTo
{
	public sealed class CommunicationManager : MarshalByRefObject
	{
		/// <summary>
		/// Volatile so that the unlocked null check in GetInstance sees a fully built instance;
		/// creation itself is serialized on syncRoot.
		/// </summary>
		private static volatile CommunicationManager instance;
		private static object syncRoot = new object();
		private object _lock = new object();
		private bool _initialized = false;

		private TcpChannel _tcpchannel;
		private HttpChannel _httpchannel;

		public static CommunicationManager GetInstance
		{
			get {
			   if (instance == null)
			   {
				  lock (syncRoot)
				  {
					 if (instance == null)
					 {
						instance = new CommunicationManager();
					 }
				  }
			   }
           
			   return instance;
			}
		}
		private CommunicationManager() {}
		~CommunicationManager() {}
		public bool PublishServer()
		{
			try
			{
				Int32 serverPort = 0;
				// A non-numeric setting makes Convert throw, which the catch below turns into a
				// false result.
				serverPort = Convert.ToInt32(ConfigurationFileManager.getNorneniaSetting("serverPort", ""));
				string remotingProtocol = ConfigurationFileManager.getNorneniaSetting("remotingprotocol", "tcp");

				this.InitializeRemoting(remotingProtocol, serverPort);

				TraceWriter.Write(this, "PublishServer", "== SelsaRix will listen on port: " + serverPort);
                // Publish logs and swallows its own failures, so a true result means only that the
                // channel step did not throw.
                Publish(typeof(DirectArchiveConfig), "exchangeNORNENIAExchangeSv_DAConfig", WellKnownObjectMode.Singleton);
                Publish(typeof(ExchangePermissions), "exchangeNORNENIAExchangeSv_ExPermissions", WellKnownObjectMode.Singleton);

				TraceWriter.Write(this, "PublishServer", "server published on port " + serverPort);
				return true;
			}
			catch (Exception ex)
			{
				TraceWriter.Write(this, "PublishServer", ex);
				return false;				
			}
    
		}

		/// <summary>
		/// A null lease keeps this remoted object alive for as long as the process runs.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
		public void ShutdownServer()
		{
			try
			{
				TraceWriter.Write(this, "ShutdownServer", "Server shutting down... (at " + System.DateTime.Now + ")");

				lock (this._lock)
				{
					if (this._tcpchannel != null)
					{
						ChannelServices.UnregisterChannel(_tcpchannel);
					}
					this._tcpchannel = null;

					if (this._httpchannel != null)
					{
						ChannelServices.UnregisterChannel(_httpchannel);
					}
					this._httpchannel = null;
					

					// Clearing the flag lets the next InitializeRemoting open a channel again.
					_initialized = false;
				}

				TraceWriter.Write(this, "ShutdownServer", "Server shutdown completed. (at " + System.DateTime.Now + ")");
			}
			catch (Exception ex)
			{
				TraceWriter.Write(this, "ShutdownServer", ex);
			}
		}

        public void InitializeRemoting(string remotingProtocol, int port)
		{
			lock (this._lock)
			{
				if (!_initialized)
				{
					try
					{	
						// The comparison is exact and case-sensitive, so any other value, such as
						// "HTTP" or "tcp", selects TCP.
						if (remotingProtocol == "http")
						{
							_httpchannel = new HttpChannel(port);
							// True asks for a secured channel.
							ChannelServices.RegisterChannel(_httpchannel, true);
						}
						else
						{
							_tcpchannel = new TcpChannel(port);
							ChannelServices.RegisterChannel(_tcpchannel, true);
						}
					}
					catch (Exception ex)
					{
						TraceWriter.Write(this, "InitializeRemoting >> Cannot register channel" , ex);
						TraceWriter.Write(this, "InitializeRemoting" , "Registered channels:");
						foreach (System.Runtime.Remoting.Channels.IChannel chnl in ChannelServices.RegisteredChannels)
						{
							TraceWriter.Write(this, "InitializeRemoting" , chnl.ChannelName);
						}
						TraceWriter.Write(this, "InitializeRemoting" , "");
						// Only a channel that could not be created fails the start: Mono's channels can't be
						// secured, so there the secured registration throws while the created channel listens.
						if (_tcpchannel == null && _httpchannel == null) throw;
					}

					// Set even when the catch above did not rethrow, so repeated calls do nothing
					// until ShutdownServer resets the flag.
					_initialized = true;
				}
			}
		}
 		public void Publish(Type t, string name, WellKnownObjectMode mode)
		{
			try
			{
				TraceWriter.Write(this, "Publish", "Registering " + t.ToString() + " under name " + name);
				RemotingConfiguration.RegisterWellKnownServiceType(t, name, mode);
				TraceWriter.Write(this, "Publish", " ... ok");
			}
			catch (Exception ex)
			{
				TraceWriter.Write(this, "Publish", ex);
				TraceWriter.Write(this, "Publish >> Cannot register service type" , ex);
			}
		}
 
	}
}
