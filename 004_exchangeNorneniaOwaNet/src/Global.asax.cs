/*
 * The ASP.NET application class, in which only two handlers do work: Application_Error writes a
 * trace entry, and Session_End removes the per-session cache folder that
 * MessageRetrieval.PrepareDirectoryStructure records under Session["SessionDirectory"].
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

namespace exchangeNorneniaOwaNet
{
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Global()
		{
			InitializeComponent();
		}

		protected void Application_Start(Object sender, EventArgs e)
		{
		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{

		}
 
		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{
			TraceWriter.Info(this, "Application_Error", e.ToString());
		}
 
		protected void Session_End(Object sender, EventArgs e)
		{
			try 
			{
				TraceWriter.Info(this, "Session_End", "Clearing cache");
				if (Session != null 
					&& Session["SessionDirectory"] != null)
				{
					// Deletes recursively, so every file downloaded into that session folder goes
					// with it. A missing folder or a locked file throws; the catch below traces
					// it, and in that case Session.Clear is skipped.
					System.IO.Directory.Delete(Session["SessionDirectory"].ToString(),true);
				}
				Session.Clear();
			}
			catch(Exception ex)
			{
				TraceWriter.Error(this, "Session_End >> ClearOWAache Error", ex);			
			}
		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
			
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
