/*
 * Builds a new Render2k7 on each page load and, only when its layout is Message, renders the
 * message and shows MyNote2k7 with that renderer attached. The note control is hidden first, so
 * any other layout or an exception leaves it invisible. Failures are traced, and their text is
 * stored as the renderer's error message.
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
	public class Message2k7 : System.Web.UI.Page
	{
		protected Render2k7 _renderer;
		protected Controls.Note2k7 MyNote2k7 = new exchangeNorneniaOwaNet.Controls.Note2k7();

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Hidden first so the note shows only after a successful message render.
				MyNote2k7.Visible = false;
				
				TraceWriter.Info(this,"Page_Load","Started");
				_renderer = new Render2k7();

				if (_renderer.Layout == Render2k7.EnLayouts.Message)
				{
					_renderer.RenderMessage();
					// The control receives the same renderer that has just rendered the message.
					MyNote2k7.X = _renderer; 
					MyNote2k7.Visible =true;
				}


			}
			catch (Exception ee)
			{
				TraceWriter.Error(this, "Page_Load", ee);
				_renderer.ErrorMessage = ee.Message;
			}
		}
	}
}
