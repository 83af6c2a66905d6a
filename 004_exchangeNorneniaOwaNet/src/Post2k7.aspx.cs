/*
 * Creates a Render2k7 on each page load, renders the message without checking the layout, and
 * gives the renderer to MyPost2k7 before making it visible. X lets other code read or replace the
 * renderer. Exceptions are only traced; unlike Message2k7, no error message is stored and the
 * control's visibility is not reset.
 */
using System;
using System.Collections;                   // ArrayList
using System.ComponentModel;                // Required for IContainer 
using System.Configuration;                 // AppSettingsReader = ConfigurationSettings
using System.Data;                          // Need System.Data to use GetString
using System.IO;                            // StreamReader, DirectoryInfo, 
using System.Net.Mail;
using System.Runtime.InteropServices;       // Marshal
using System.Threading;                     // Thread
using System.Text;                          // Encoding
using System.Web;                           // HttpUtility, HttpRuntime,
using System.Web.SessionState;              // HttpSessionState 
using System.Web.UI;
using System.Web.UI.HtmlControls;           // HtmlGenericControl, 
using System.Web.UI.WebControls;            // BoundColumn
using System.Web.Services;
using System.Xml;                           // XmlDocument,  XmlNodeList,
using Cryptography;
using exchangeNorneniaOwaNet.Controls;			// Note.ascx + Post.ascx 
using EXCHANGEPAMATTACHMENTLib;
using com = System.ComponentModel;
using ms  = Microsoft.Win32;
using gc  = System.Globalization;
using System.Windows.Forms;


namespace exchangeNorneniaOwaNet
{
	public class Post2k7 : System.Web.UI.Page
	{
		protected Render2k7 _renderer;

		public Render2k7 X     
		{
			get {return _renderer;}
			set {_renderer = value;}
		}

		protected exchangeNorneniaOwaNet.Controls.Post2k7 MyPost2k7;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try 
			{
				_renderer = new Render2k7();
				_renderer.RenderMessage();
				// Assigned before Visible so the control already holds the rendered renderer when
				// it is shown.
				MyPost2k7.X = _renderer; 
				MyPost2k7.Visible=true;
			} 
			catch (Exception ee)
			{
				// A failure in RenderMessage skips both the hand-off and the Visible assignment
				// above.
				TraceWriter.Error(this, "Page_Load", ee);
			}
		}
	}
}
