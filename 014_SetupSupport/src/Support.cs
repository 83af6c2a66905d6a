/*
 * Manages IIS web sites, virtual directories and application pools through the ADSI IIS metabase
 * provider, and adds setup helpers for ending processes, checking Windows credentials and
 * Administrators membership, decrypting a stored password and running license checks. The class is
 * marked COM-visible. Most public IIS methods first call getIISVersion and store the result in the
 * IISVersion field, and that value picks the branch: IIS 6 paths work per site and with
 * application pools, the IIS 5 path works only under site 1's Root, and other versions change
 * nothing. Sites are found by their ServerComment, matched without regard to case, and a site's
 * numeric entry name is its id. Values are staged with Put or Properties and persisted with
 * SetInfo or CommitChanges.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.DirectoryServices;					//to access active directory

using System.Security.Principal;
using exchangeNORNENIA.Managers;

namespace SetupSupport
{
	[ComVisible(true)]
	public class Support : IDisposable
	{

		/// <summary>
		/// Logon type and provider values passed to LogonUserA by both credential methods.
		/// </summary>
		public const int LOGON32_LOGON_INTERACTIVE = 2;
		public const int LOGON32_PROVIDER_DEFAULT = 0;
		/// <summary>
		/// Cached major IIS version, where -1 means not yet known; the constructor sets -1, and the
		/// public IIS methods overwrite it with getIISVersion's result.
		/// </summary>
		int IISVersion;
		/// <summary>
		/// Set by the credential methods from WindowsIdentity.Impersonate, and undone again before
		/// those methods return on success.
		/// </summary>
		System.Security.Principal.WindowsImpersonationContext impersonationContext;

		/// <summary>
		/// Releases the token handles that LogonUserA and DuplicateToken return.
		/// </summary>
		[DllImport( "Kernel32.dll" , EntryPoint = "CloseHandle" , SetLastError = true  )]
		private static extern bool CloseHandle(IntPtr hObject);


		/// <summary>
		/// The ANSI entry point, so the user name, domain and password are marshalled as ANSI
		/// strings; a nonzero result means the logon succeeded.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint="LogonUserA")]
		public static extern int LogonUserA(string lpszUserName, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

		/// <summary>
		/// Makes a second token from the logon token, and the WindowsIdentity is built from that
		/// copy; nonzero means success.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint="DuplicateToken", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern int DuplicateToken(IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);

		/// <summary>
		/// Called before each logon so that the thread drops any impersonation it already has and
		/// LogonUserA runs under the process identity.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint="RevertToSelf", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool RevertToSelf();


		/// <summary>
		/// The 8-byte key and IV that DecryptUserPassword hands to the DES decryptor; DES needs
		/// exactly 8 bytes for each.
		/// </summary>
		private byte[] secretKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		private byte[] initVector = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

		public Support()
		{
			// -1 makes the first getIISVersion call do a real lookup.
			this.IISVersion = -1;
		}

		private  DirectoryEntry getDirectoryEntry( string  path )
		{
			return new DirectoryEntry( path  );
		}

		/// <summary>
		/// Collects the display name (ServerComment) of each IIsWebServer child of W3SVC; other
		/// schema classes under W3SVC, such as IIsWebInfo, are skipped.
		/// </summary>
		private string[] enumerateSites( string Server )
		{
			ArrayList SitesList;

			SitesList = new ArrayList();

			//Directory entry
			DirectoryEntry objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC" );

			foreach(DirectoryEntry dsSite in objVDir.Children)
			{

				if(dsSite.SchemaClassName == "IIsWebServer" )
				{
					SitesList.Add(dsSite.Properties["ServerComment"].Value.ToString());
				}
			}

			return (string[])SitesList.ToArray(typeof(string));
		}

		/// <summary>
		/// Replaces the whole ServerBindings value with ":port:", which means all addresses and no
		/// host header; for Port 8080 that is ":8080:". The loop does not stop at the first match,
		/// so every site with that name is rebound.
		/// </summary>
		private void setPortForSite( string Server , string WebSiteName ,int Port )
		{
			//Directory entry
			DirectoryEntry objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC" );

			foreach(DirectoryEntry dsSite in objVDir.Children)
			{
				if(dsSite.SchemaClassName == "IIsWebServer" )
				{
					if( String.Compare( dsSite.Properties["ServerComment"].Value.ToString() ,WebSiteName , true ) ==0 )
					{
						dsSite.Invoke("Put", new Object[] {  "ServerBindings", ":" + Port.ToString() + ":"  });
						dsSite.CommitChanges();
					}
				}
			}
		}
	
		/// <summary>
		/// Looks up the site id by name and sets AppPoolId on that site's Root entry; when the name
		/// is not found, the id is -1 and nothing is changed.
		/// </summary>
		private void assignAppPoolToSite(string Server, string SiteName, string ApplicationPool)
		{
			int siteId;
			DirectoryEntry virtDir;
			if( ( siteId = getWebSiteId(Server, SiteName) )  > -1 )
			{
				virtDir = getDirectoryEntry("IIS://" + Server + "/W3SVC/" + siteId.ToString() + "/Root");
				virtDir.Invoke("Put", new Object[] {  "AppPoolId", ApplicationPool  });
				virtDir.CommitChanges();
			}
		}

		[ComVisible(true)]
		public int getIISVersion(string Server)
		{
			// A value stored earlier by a public IIS method is returned without reading the
			// registry or the metabase again; this method itself never writes the field.
			if( this.IISVersion != -1)
			{
				return this.IISVersion;
			}

			// The InetStp MajorVersion registry value is tried first and unboxed as an int, since
			// the registry returns a DWORD as Int32.
			using (Microsoft.Win32.RegistryKey inetStp = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp"))
			{
				if (inetStp != null && inetStp.GetValue("MajorVersion") != null)
					return (int)inetStp.GetValue("MajorVersion");
			}

			// Fallback when the registry has no version: the IIsWebInfo child of W3SVC carries
			// MajorIIsVersionNumber.
			DirectoryEntry objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC" );

			foreach(DirectoryEntry dsSite in objVDir.Children)
			{
				if( dsSite.SchemaClassName == "IIsWebInfo"  && dsSite.Properties["MajorIIsVersionNumber"].Value != null )
				{
					return (int)dsSite.Properties["MajorIIsVersionNumber"].Value;
				}
			}

			// Reached only when neither source gives a version, so such servers take the IIS 5
			// branches.
			return 5;	//Default to IIS 5

		}
		
		/// <summary>
		/// Site ids are the numeric names of the IIsWebServer entries under W3SVC. The loop runs
		/// over all sites, so when several share the name, the last one enumerated wins; -1 means
		/// no match.
		/// </summary>
		[ComVisible(true)]
		public int getWebSiteId(string Server, string WebSiteName)
		{
			//Directory entry
			DirectoryEntry objVDir = new DirectoryEntry("IIS://" + Server + "/W3SVC" );
			int localId = -1;

			foreach(DirectoryEntry dsSite in objVDir.Children)
			{
				if(dsSite.SchemaClassName == "IIsWebServer" )
				{
					if( String.Compare( dsSite.Properties["ServerComment"].Value.ToString() ,WebSiteName , true ) ==0 )
					{
						localId = Convert.ToInt32( dsSite.Name );
					}
				}
			}
			return localId;
		}


		/// <summary>
		/// Only acts on IIS 6; for any other version it returns without creating a pool.
		/// </summary>
		[ComVisible(true)]
		public void createAppPool( string Server , string AppPoolName )
		{
			this.IISVersion = this.getIISVersion(Server);

			if( this.IISVersion != 6 )
				return;

			DirectoryEntry object1 =  new DirectoryEntry("IIS://" + Server +"/W3SVC/AppPools");
			// Children.Add creates the IIsApplicationPool entry named AppPoolName; Put then stages
			// the identity type, SetInfo writes it, and CommitChanges saves the entry.
			DirectoryEntry newVDir = object1.Children.Add( AppPoolName, "IIsApplicationPool");
			newVDir.Invoke("Put",new object[] {"AppPoolIdentityType", 0 });
			newVDir.Invoke("SetInfo", null);
			newVDir.CommitChanges();



		}

		

		/// <summary>
		/// Returns the id of the site named WebSiteName. An existing site with that name (compared
		/// without regard to case) is returned unchanged, and -1 means the server is not IIS 6 and
		/// nothing was done. Port is a string and goes straight into the ":port:" binding.
		/// </summary>
		[ComVisible(true)]
		public int createWebSite( string Server , string WebSiteName , string Port , string HomeDir , string FriendlyName , string ApplicationPool)
		{
			this.IISVersion = this.getIISVersion(Server);

			int iMaxId = -1;

			if( this.IISVersion == 6 )
			{

				//Directory entry
				DirectoryEntry objVDir = new DirectoryEntry("IIS://" + Server + "/W3SVC" );

				iMaxId = -1;

				foreach(DirectoryEntry dsSite in objVDir.Children)
				{
					if(dsSite.SchemaClassName == "IIsWebServer" )
					{
						//Verify that the site name is not already used. If yes, return with the id
						if( String.Compare( dsSite.Properties["ServerComment"].Value.ToString() ,WebSiteName , true ) ==0 )
						{
							iMaxId = Convert.ToInt32( dsSite.Name );
							return iMaxId;
						}


						//To create a new web site, we need its id
						//It will be the max of existing ones +1

						int iTmp = Convert.ToInt32( dsSite.Name );
						// iMaxId stays one above the highest id seen, whatever the order: for ids
						// 3 then 1, 3 gives 4 and 1 is skipped; for ids 1 then 2, it goes to 2 and
						// then 3. With no existing site the loop leaves -1, and that value goes to
						// Create unchanged.
						if( iTmp >= iMaxId )
						{
							iMaxId = iTmp+1;
						}
					}
				}

				//Ok we have our ID, so lets create the new web site
				DirectoryEntry tmpEntry =  (DirectoryEntry)objVDir.Invoke( "Create", new object[] { "IIsWebServer", iMaxId } );

				//Setting variables for website
				tmpEntry.Invoke("Put", new Object[] {  "ServerComment", WebSiteName  });

				// Each Put only stages a value on the new entry; none of them reaches the metabase
				// until the SetInfo call below.
				tmpEntry.Invoke("Put", new Object[] {  "KeyType","IIsWebServer"}  );
				
				//Port for web site
				tmpEntry.Invoke("Put", new Object[] {  "ServerBindings", ":" + Port + ":"  });

				//Server state for web site
				tmpEntry.Invoke("Put", new Object[]{"ServerState", 2});


				//Allows you to specify whether to Enable or Disable Front Page Server extensions for this site
				tmpEntry.Invoke("Put", new Object[] {  "FrontPageWeb", 1  });

				//The default document for a website
				tmpEntry.Invoke("Put", new Object[]{"DefaultDoc", "Default.aspx"});

				//Whether to Start or Stop website after creation
				tmpEntry.Invoke("Put", new Object[]{"ServerAutoStart", 1});



				tmpEntry.Invoke("Put", new Object[]{"ServerSize", 1});

				// A blank or whitespace-only pool name leaves AppPoolId unset on the site.
				if(ApplicationPool.Trim() != string.Empty)
				{
					tmpEntry.Invoke("Put", new Object[] {  "AppPoolId", ApplicationPool  });
				}

				//Saving the setting
				tmpEntry.Invoke("SetInfo", null);

				//Create oVVar  - this creates a sub-directory called Root.
				DirectoryEntry oVVar =tmpEntry.Children.Add("Root" , "IISWebVirtualDir");

				//Setting the relevant paramters to create the virtual directory

				oVVar.Properties["AppIsolated"][0] = 2;
				oVVar.Properties["Path"][0] = HomeDir;
				oVVar.Properties["AccessFlags"][0] = 513;

				oVVar.Properties["FrontPageWeb"][0] = 1;

				// The site's application root is its own Root entry, e.g. LM/W3SVC/4/Root for id
				// 4, so the home directory runs as one application.
				oVVar.Properties["AppRoot"][0] = "LM/W3SVC/" + iMaxId + "/Root";

				oVVar.Properties["AppFriendlyName"][0] = FriendlyName;

				oVVar.CommitChanges();	//Saving the information

				// The child Root is committed before the parent site entry.
				tmpEntry.CommitChanges();	//Saving all the changes
			}

			return iMaxId;
		}

		/// <summary>
		/// Adds virtual directory VDirName under a site's Root. On IIS 5 it always uses site 1 and
		/// ignores WebSiteName and ApplicationPool. On IIS 6 a blank WebSiteName means site 1, and
		/// an unknown name makes the call do nothing. Any other version falls through the switch
		/// and nothing is created.
		/// </summary>
		[ComVisible(true)]
		public void createVDir(string Server, string WebSiteName ,string HomeDir, string VDirName, string FriendlyName, string ApplicationPool)
		{
			Trace.WriteLine("createVDir Entered");

			IISVersion = getIISVersion(Server);

			DirectoryEntry objVDir = null;
			DirectoryEntry oVVar = null;

			switch( this.IISVersion )
			{
				case 5:
				{
					Trace.WriteLine("createVDir > IIS 5 or smaller");
					objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC/1/Root");
					oVVar = objVDir.Children.Add( VDirName, "IISWebVirtualDir");

					oVVar.Properties["AppIsolated"][0] = 2;
					oVVar.Properties["Path"][0] = HomeDir;
					oVVar.Properties["AccessFlags"][0] = 513;
				
					oVVar.Properties["FrontPageWeb"][0] = 1;

					// The application root is built from FriendlyName, not VDirName; for
					// FriendlyName "App" it is /LM/W3SVC/1/Root/App.
					oVVar.Properties["AppRoot"][0] = "/LM/W3SVC/1/Root/" + FriendlyName;
						
					oVVar.Properties["AppFriendlyName"][0] = FriendlyName;

					oVVar.Invoke("SetInfo", null);
					oVVar.CommitChanges();

					objVDir.CommitChanges();

					break;
				}

				case 6:
				{
					Trace.WriteLine("createVDir > IIS 6");
					int webId = -1;
					if( WebSiteName.Trim() == string.Empty)
					{
						webId = 1;	//Default web site
					}
					else
					{
						webId = getWebSiteId(Server, WebSiteName);
					}

					// getWebSiteId returns -1 for an unknown name, so this test skips creation
					// instead of binding to a site path that does not exist.
					if( webId > 0 )
					{
						objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC/" + webId.ToString() + "/Root" );
						oVVar = objVDir.Children.Add( VDirName, "IISWebVirtualDir");

						oVVar.Properties["AppIsolated"][0] = 2;
						oVVar.Properties["Path"][0] = HomeDir;
						oVVar.Properties["AccessFlags"][0] = 513;

						oVVar.Properties["FrontPageWeb"][0] = 1;

						// Same rule as the IIS 5 branch, but with the resolved site id, e.g.
						// /LM/W3SVC/2/Root/App for site 2.
						oVVar.Properties["AppRoot"][0] = "/LM/W3SVC/" + webId.ToString() + "/Root/" + FriendlyName;
						
						oVVar.Properties["AppFriendlyName"][0] = FriendlyName;

						if(ApplicationPool.Trim() != string.Empty)
						{
							oVVar.Invoke("Put", new Object[] {  "AppPoolId", ApplicationPool  });
						}
						oVVar.CommitChanges();
						objVDir.CommitChanges();
					}
					break;
				}
			}

			Trace.WriteLine("createVDir > left");

		}


		/// <summary>
		/// Removes the first child of the chosen site's Root whose schema class is IISWebVirtualDir
		/// and whose name equals VDirName, both compared without regard to case. The site is chosen
		/// the same way createVDir chooses it, and a missing directory is a silent no-op.
		/// </summary>
		[ComVisible(true)]
		public void removeVDir(string Server, string WebSiteName, string VDirName)
		{
			Trace.WriteLine("createVDir Entered");

			IISVersion = getIISVersion(Server);

			DirectoryEntry objVDir = null;

			switch( this.IISVersion )
			{
				case 5:
				{
					Trace.WriteLine("createVDir > IIS 5 or smaller");
					objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC/1/Root");

					foreach( DirectoryEntry item in objVDir.Children )
					{
						if( String.Compare( item.SchemaClassName , "IISWebVirtualDir" , true ) == 0 && string.Compare( item.Name , VDirName , true ) == 0 )
						{
							objVDir.Children.Remove( item );
							objVDir.CommitChanges();
							// The loop breaks right after the removal, so the enumeration does not
							// go on over the collection it just changed.
							break;
						}
					}

					break;
				}

				case 6:
				{
					Trace.WriteLine("createVDir > IIS 6");
					
					int webId = -1;
					if( WebSiteName.Trim() == string.Empty)
					{
						webId = 1;	//Default web site
					}
					else
					{
						webId = getWebSiteId(Server, WebSiteName);
					}

					if( webId > 0 )
					{
						objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC/" + webId.ToString() + "/Root" );
						foreach( DirectoryEntry item in objVDir.Children )
						{
							if( String.Compare( item.SchemaClassName , "IISWebVirtualDir" , true ) == 0 && String.Compare( item.Name , VDirName , true ) == 0 )
							{
								objVDir.Children.Remove( item );
								objVDir.CommitChanges();
								break;
							}
						}
					}
					break;
				}
			}

			Trace.WriteLine("createVDir > left");

		}


		/// <summary>
		/// Only on IIS 6: it deletes the first site whose ServerComment matches WebSiteName without
		/// regard to case, and it does nothing if there is no match.
		/// </summary>
		[ComVisible(true)]
		public void removeWebSite(string Server, string WebSiteName)
		{
			IISVersion = getIISVersion(Server);

			DirectoryEntry objVDir = null;

			if( this.IISVersion != 6)
				return;

			//Directory entry
			objVDir = new DirectoryEntry("IIS://" + Server + "/W3SVC" );

			foreach(DirectoryEntry dsSite in objVDir.Children)
			{
				if(dsSite.SchemaClassName == "IIsWebServer" )
				{
					if( String.Compare( dsSite.Properties["ServerComment"].Value.ToString() ,WebSiteName , true ) ==0 )
					{
						objVDir.Children.Remove(dsSite);
						objVDir.CommitChanges();
						break;
					}
				}
			}

		}


		/// <summary>
		/// Returns in SiteNames the names of sites whose ServerComment starts with "SharePoint"
		/// (case-sensitive) and that have a binding on port 80, joined with ';'. Their ids are
		/// appended to SiteIDs the same way. Outside IIS 6, SiteNames comes back empty.
		/// </summary>
		[ComVisible(true)]
		public void getSharepointSites( string Server , ref string SiteNames,ref string SiteIDs)
		{
			// Captures the port between the first two colons of a binding; for ":80:" group 1 is
			// "80".
			System.Text.RegularExpressions.Regex rxtp= new System.Text.RegularExpressions.Regex("\\:(\\d+)\\:", System.Text.RegularExpressions.RegexOptions.Singleline);

			string tmp;
			string RetVal = string.Empty;
			// SiteNames is cleared, but SiteIDs is not, so the ids are appended to whatever the
			// caller passed in.
			SiteNames = string.Empty;
			//Directory entry
			IISVersion = getIISVersion(Server);
			DirectoryEntry objVDir = null;

			if( this.IISVersion == 6 )
			{
				objVDir = new DirectoryEntry("IIS://" + Server + "/W3SVC" );

				foreach(DirectoryEntry dsSite in objVDir.Children)
				{
					if(dsSite.SchemaClassName == "IIsWebServer" )
					{
						tmp = dsSite.Properties["ServerComment"].Value.ToString();
						Trace.WriteLine("Site name = " + tmp);
						if( tmp.StartsWith("SharePoint"))
						{
							Trace.WriteLine("Site name starts with SharePoint");
							for( int loop = 0 ; loop < dsSite.Properties["ServerBindings"].Count ; loop++)
							{
								
								Trace.WriteLine("Value = " + dsSite.Properties["ServerBindings"][loop].ToString() );
								System.Text.RegularExpressions.Match m = rxtp.Match(dsSite.Properties["ServerBindings"][loop].ToString());
								if( m != null && m.Success)
								{
									// The port is compared as text, so ":8080:" gives "8080" and
									// does not count as 80.
									if( m.Groups[1].Value == "80" )
									{
										Trace.WriteLine("Site using port 80");
										// The separator is decided by RetVal alone. For sites
										// "SharePoint A" (id 3) and "SharePoint B" (id 5), this
										// gives SiteNames "SharePoint A;SharePoint B" and SiteIDs
										// "3;5", provided SiteIDs starts empty.
										if( RetVal.Length > 0 )
										{
											RetVal += ";";
											SiteIDs = SiteIDs + ";";
										}
										RetVal += tmp;
										SiteIDs = SiteIDs + dsSite.Name;
										break;	//Breakout from for (getting out of the port list since the sharepoint website is using port 80)
									}
								}								
							}//for
						}//if
					}//if
				}//foreach
			}

			Trace.WriteLine("SharePoint sites using port 80 : " + RetVal);

			SiteNames = RetVal;
		}


		/// <summary>
		/// Only on IIS 6: it deletes the first pool under W3SVC/AppPools whose name matches
		/// AppPoolName without regard to case, and it traces each pool it checks.
		/// </summary>
		[ComVisible(true)]
		public void removeAppPool(string Server, string AppPoolName)
		{
			IISVersion = getIISVersion(Server);
			Trace.WriteLine("removeAppPool > Parameters: Server = " + Server + " AppPoolName = " + AppPoolName);
			Trace.WriteLine("removeAppPool > IISVersion = " + IISVersion.ToString());
			DirectoryEntry objVDir = null;

			if( this.IISVersion == 6)
			{
				//Directory entry
				Trace.WriteLine("removeAppPool > Case 6 entered");
				objVDir = new DirectoryEntry("IIS://" + Server + "/W3SVC/AppPools" );

				foreach(DirectoryEntry dsSite in objVDir.Children)
				{
					Trace.WriteLine("removeAppPool > AppPool name = " + dsSite.Name);
					if( String.Compare( dsSite.Name , AppPoolName , true ) ==0 )
					{
						Trace.WriteLine("removeAppPool > Removing AppPool: " + dsSite.Name);
						objVDir.Children.Remove(dsSite);
						Trace.WriteLine("removeAppPool > Removed");
						objVDir.CommitChanges();
						Trace.WriteLine("removeAppPool > Commited");
						break;
					}
				}//for
			}

			Trace.WriteLine("removeAppPool > Left");
		}

		/// <summary>
		/// Like removeVDir, but on IIS 6 it visits the Root of every site and removes a matching
		/// virtual directory from each one; IIS 5 still checks only site 1.
		/// </summary>
		[ComVisible(true)]
		public void removeVDirAll(string Server, string VDirName)
		{

			IISVersion = getIISVersion(Server);
			DirectoryEntry objVDir = null;

			switch( this.IISVersion )
			{
				case 5:
				{
					Trace.WriteLine("removeVDirAll > IIS 5 or smaller");
					objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC/1/Root");

					foreach( DirectoryEntry item in objVDir.Children )
					{
						if( String.Compare( item.SchemaClassName , "IISWebVirtualDir" , true ) == 0 && string.Compare( item.Name , VDirName , true ) == 0 )
						{
							objVDir.Children.Remove( item );
							objVDir.CommitChanges();
							break;
						}
					}

					break;
				}
				case 6:
				{
					Trace.WriteLine("removeVDirAll > IIS 6");
					
					//Cycle through all web sites
					DirectoryEntry webSvc = new DirectoryEntry("IIS://" + Server + "/W3SVC" );	
					// A fresh Root entry is bound for each site, so the break only ends the search
					// within that site and the outer loop goes on to the next site.
					foreach( DirectoryEntry checkItem in webSvc.Children )
					{
						if( checkItem.SchemaClassName == "IIsWebServer" )
						{
							objVDir = getDirectoryEntry("IIS://" + Server + "/W3SVC/" + checkItem.Name +  "/Root" );
							foreach( DirectoryEntry item in objVDir.Children )
							{
								if( String.Compare( item.SchemaClassName , "IISWebVirtualDir" , true ) == 0 && String.Compare( item.Name , VDirName , true ) == 0 )
								{
									objVDir.Children.Remove( item );
									objVDir.CommitChanges();
									break;
								}
							}
						}
					}
					break;
				}
			}



		}


		/// <summary>
		/// GetProcessesByName matches the process name without its extension; if nothing matches,
		/// the array is empty and nothing happens.
		/// </summary>
		[ComVisible(true)]
		public void killProcess( string ProcessName )
		{
			Process[] Procs = Process.GetProcessesByName(ProcessName);
			foreach( Process oProc in Procs)
			{
				try
				{
				// Each process has its own try block, so a process that has already exited or is
				// denied to us only logs, and the others are still ended.
				oProc.Kill();
				Trace.WriteLine("killProcess > Process " + oProc.ToString() + " Kill called");
				// Waits at most 10000 ms, that is 10 seconds, for each process before going on to
				// the next.
				oProc.WaitForExit(10000);
				Trace.WriteLine("killProcess > Process "+ oProc.ToString() + " WaitForExit finished");
				}
				catch(System.Exception e)
				{
					Trace.WriteLine("killProcess > Exception > Process " + oProc.ToString() + " Error message: " + e.Message);
				}

			}//foreach

		}//killprocess


		/// <summary>
		/// Nothing is released here; both credential methods undo their impersonation themselves
		/// before returning.
		/// </summary>
		public void Dispose()
		{
			//	We assume that impersonation context has been released (undone)
		}

		//http://support.microsoft.com/default.aspx?scid=kb;EN-US;889424&spid=8509&sid=29
		//dwLogonType = 2 (Logon32LogonInteractive)
		//dwLogonProvider = 0 (Logon32ProviderDefault)
		[ComVisible(true)]
		public bool impersonateValidUser(string userName, string domain, string password)
		{

			Trace.WriteLine("impersonateValidUser > domain " + domain);
			Trace.WriteLine("impersonateValidUser > user " + userName);

			WindowsIdentity tempWindowsIdentity;

			IntPtr token = IntPtr.Zero;
			IntPtr tokenDuplicate = IntPtr.Zero;

			// The steps are RevertToSelf, then logon, then duplicate the token, then impersonate;
			// a failure at any step skips to the cleanup below and returns false.
			if(RevertToSelf())
			{
				if(LogonUserA(userName, domain, password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, ref token) != 0)
				{
	
					if(DuplicateToken(token, 2, ref tokenDuplicate) != 0)
					{
						tempWindowsIdentity = new WindowsIdentity(tokenDuplicate);
						impersonationContext = tempWindowsIdentity.Impersonate();
						if(impersonationContext != null)
						{
							// The handles are closed and the impersonation is undone before
							// returning, so true only means the credentials could be logged on and
							// impersonated; the thread keeps its own identity afterwards.
							CloseHandle(token);
							CloseHandle(tokenDuplicate);
							
							//Undo back out
							impersonationContext.Undo();
							return true;			//Successfull
						}
					}
				}
			}

			//Failed
			if (token!=IntPtr.Zero)
				CloseHandle(token);
			if (tokenDuplicate!=IntPtr.Zero)
				CloseHandle(tokenDuplicate);

			return false;
		}

		private void undoImpersonation()
		{
			impersonationContext.Undo();
		}


		/// <summary>
		/// Logs on and impersonates as impersonateValidUser does, then checks whether the account
		/// is in the built-in Administrators role. Every failure, including a failed logon, comes
		/// back as false rather than as an exception.
		/// </summary>
		[ComVisible(true)]
		public bool isUserAdministrator( string userName, string domain, string password)
		{
			bool admin = false;
			try
			{
				Trace.WriteLine("isUserAdministrator > domain " + domain);
				Trace.WriteLine("isUserAdministrator > user " + userName);

				WindowsIdentity tempWindowsIdentity;

				IntPtr token = IntPtr.Zero;
				IntPtr tokenDuplicate = IntPtr.Zero;

				if(RevertToSelf())
				{
					if(LogonUserA(userName, domain, password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, ref token) != 0)
					{
	
						if(DuplicateToken(token, 2, ref tokenDuplicate) != 0)
						{
							tempWindowsIdentity = new WindowsIdentity(tokenDuplicate);
							impersonationContext = tempWindowsIdentity.Impersonate();
							if(impersonationContext != null)
							{
								try
								{
									// The identity is built from a user principal name,
									// userName@domain; for user "u" in domain "d" that is "u@d".
									WindowsIdentity identity = new WindowsIdentity(userName + "@" + domain);
									WindowsPrincipal principal = new WindowsPrincipal(identity);
									admin = principal.IsInRole(WindowsBuiltInRole.Administrator);
								}
								catch(UnauthorizedAccessException ex)
								{
									Trace.WriteLine("isUserAdministrator > error: " + ex.ToString() );
									admin = false;
								}
								catch(Exception e)
								{
									Trace.WriteLine("isUserAdministrator > error: " + e.ToString() );
									admin = false;
								}

								// Handles are zeroed after closing so that the cleanup below does
								// not close them a second time.
								CloseHandle(token);
								token = IntPtr.Zero;
								CloseHandle(tokenDuplicate);
								tokenDuplicate = IntPtr.Zero;
							
								//Undo back out
								impersonationContext.Undo();
							}
						}
					}
				}

				//Release handles still open
				if (token!=IntPtr.Zero)
					CloseHandle(token);
				if (tokenDuplicate!=IntPtr.Zero)
					CloseHandle(tokenDuplicate);
			}
			catch(Exception en)
			{
				Trace.WriteLine("isUserAdministrator >> Exception: " + en.ToString());
			}

			Trace.WriteLine("isUserAdministrator >> isAdmin: " + admin.ToString());

			return admin;
		}


		/// <summary>
		/// Decodes CryptedPassword from Base64, decrypts it with DES using the class key and IV,
		/// and reads the plaintext as UTF-16 text. Any failure, such as bad Base64 or a padding
		/// error, is logged and returns "".
		/// </summary>
		[ComVisible(true)]
		public string DecryptUserPassword(string CryptedPassword)
		{
				
			string RetVal = string.Empty;
			try
			{
				byte[] inputByteArray = Convert.FromBase64String(CryptedPassword);

				// An empty string decodes to zero bytes; the exception is caught below, so the
				// result is "".
				if (inputByteArray.Length == 0)
				{
					RetVal = "";
					throw (new System.ArgumentException("Invalid string input"));
				}

				System.Security.Cryptography.DES dsCryptoService; 
								
				dsCryptoService = System.Security.Cryptography.DES.Create();  

				MemoryStream memoryStream = new MemoryStream(inputByteArray);

				// instantiate a new Cryptostream to decrypt our stream
				System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, dsCryptoService.CreateDecryptor(secretKey, initVector), System.Security.Cryptography.CryptoStreamMode.Read);

				// The buffer is as long as the ciphertext, and with block padding the plaintext is
				// never longer, so one Read call can hold all of it.
				byte[] outputByteArray = new byte[inputByteArray.Length];

				// read the decrypted value in the stream to the output array
				cryptoStream.Read(outputByteArray, 0, inputByteArray.Length);

				cryptoStream.Close();
				memoryStream.Close();

				// Encoding.Unicode is UTF-16 little-endian, two bytes per character.
				RetVal = System.Text.Encoding.Unicode.GetString(outputByteArray);


				return RetVal;
			}
			catch( Exception e)
			{
				Trace.WriteLine( "DecryptUserPassword >> error: " + e.Message );
				return "";
			}

		}


		/// <summary>
		/// Runs the licensing library's setup check and returns its answer; any exception is logged
		/// and the result is false.
		/// </summary>
		[ComVisible(true)]
		public bool CheckLicense( string setupVersion, bool startWizard , int iHandle)
		{
			bool result = false;
			try
			{
				Brabefen.Licensing.Archive.SetupLicenseManager lManager = new Brabefen.Licensing.Archive.SetupLicenseManager(System.Convert.ToInt32(465) , ResourceHandling.LicenseUser , ResourceHandling.LicenseUserPass , ResourceHandling.LicenseURL , true , setupVersion , ResourceHandling.LicenseOfflineActivationURL , Brabefen.Licensing.Archive.GUI.DialogStyle.Legacy , Brabefen.Licensing.Archive.StorageSettings.Exchange , "mailboxes");
				IntPtr hWnd;
				DateTime expirationDate = default(DateTime);
				// A handle below 1 is passed as IntPtr.Zero, so any dialog opens without an owner
				// window.
				if( iHandle >= 1 )
				{
					hWnd = new IntPtr(iHandle);
				}
				else
				{
					hWnd = IntPtr.Zero;
				}
				// The expiration date that the license manager fills in is not used.
				result = lManager.CheckLicenseForSetup(startWizard, hWnd , ref expirationDate );

			}
			catch(Exception e)
			{
				Trace.WriteLine("CheckLicense >> Error: " + e );
			}

			return result;
		}

		/// <summary>
		/// Same flow as CheckLicense, but with a different product number, dialog style, storage
		/// setting and unit string.
		/// </summary>
		[ComVisible(true)]
		public bool CheckLicenseFiles( string setupVersion, bool startWizard , int iHandle)
		{
			bool result = false;
			try
			{
				Brabefen.Licensing.Archive.SetupLicenseManager lManager = new Brabefen.Licensing.Archive.SetupLicenseManager(System.Convert.ToInt32(466) , ResourceHandling.LicenseUser , ResourceHandling.LicenseUserPass , ResourceHandling.LicenseURL , true , setupVersion , ResourceHandling.LicenseOfflineActivationURL , Brabefen.Licensing.Archive.GUI.DialogStyle.Standard , Brabefen.Licensing.Archive.StorageSettings.File64Bit , "GB");
				IntPtr hWnd;
				DateTime expirationDate = default(DateTime);
				if( iHandle >= 1 )
				{
					hWnd = new IntPtr(iHandle);
				}
				else
				{
					hWnd = IntPtr.Zero;
				}
				result = lManager.CheckLicenseForSetup(startWizard, hWnd , ref expirationDate );

			}
			catch(Exception e)
			{
				Trace.WriteLine("CheckLicense >> Error: " + e );
			}

			return result;
		}

	}
}
