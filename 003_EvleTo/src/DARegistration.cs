/*
 * Creates, finds, lists and deletes hidden OnSave event-registration items in mail store folders
 * through the ExOLEDB provider, and locates the store URLs a mailbox answers on. Each public
 * method except the constructor clears LastError, does its work directly or through a private
 * helper, and on an exception stores the message in LastError and returns false or null, so
 * callers check the result first and then read LastError. Every store operation opens its own
 * ADODB connection for that call and closes records and connections in finally blocks that swallow
 * close errors. Folder and registration lists come back as one string with each URL followed by
 * "|". LastError is the only state kept between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Diagnostics;
using System.Security.Principal;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using ADODB;

namespace EvleTo
{
	/// <summary>
	/// The fixed Guid keeps the COM class identifier the same across builds, so registered COM
	/// clients keep resolving this class.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("7469D7BE-284D-4222-A23D-C11340068757")]
	public class DARegistration
	{
		/// <summary>
		/// Message of the most recent failure; it is empty after a successful public call because
		/// each one resets it before doing any work.
		/// </summary>
		private string _lastError = "";
		public string LastError {
			get {
				return _lastError;
			}
		}
		
		public DARegistration()
		{
		}

		/// <summary>
		/// Returns true when the registration item was written, or false with LastError holding the
		/// exception message.
		/// </summary>
		public bool RegisterDirectArchiveForFolder(string server, string alias, string email, int mbxid, string folderURL)
		{
			try {
				_lastError = "";
				Trace.WriteLine("DARegistration::RegisterDirectArchiveForFolder >> Registering folder: " + folderURL);
				return CreateRegistrationItem(server, alias, email, mbxid, folderURL);
			} catch (Exception ex) {
				_lastError = ex.Message;
				Trace.WriteLine("DARegistration::RegisterDirectArchiveForFolder >> Exception >> " + ex.ToString());
				return false;
			}
		}
		
		/// <summary>
		/// Exceptions are not caught here, so any provider error propagates to
		/// RegisterDirectArchiveForFolder.
		/// </summary>
		private bool CreateRegistrationItem(string server, string alias, string email, int mbxid, string folderURL)
		{
			ADODB.Connection oConn = null;
			ADODB.Record oRecord = null;
			try {
				
				// Strip any trailing "/" chars from URL
				string folderRoot = folderURL.TrimEnd('/');
				// For example, ".../Inbox/" and ".../Inbox" both give ".../Inbox/EPDirectArchive",
				// because trailing slashes are trimmed before the name is added.
				string registerUri = folderURL.TrimEnd('/') + @"/EPDirectArchive";
				
				// Open oConn to folder
				oConn = new ADODB.Connection();
				oConn.Provider = "ExOLEDB.DataSource";
				// The folder URL is the connection string, so the provider binds the connection to
				// that store location.
				oConn.Open(folderRoot, null, null, 0);
				
				// Create our event registration record
				oConn.BeginTrans();
				// The record is created inside the transaction, so the item and its fields become
				// visible together at CommitTrans.
				oRecord = new ADODB.Record();
				// adCreateOverwrite replaces any item already at registerUri, so registering the
				// same folder twice leaves a single registration.
				oRecord.Open(registerUri, oConn, ADODB.ConnectModeEnum.adModeReadWrite, ADODB.RecordCreateOptionsEnum.adCreateOverwrite, ADODB.RecordOpenOptionsEnum.adOpenSource, null, null);
				// The storeeventreg content class marks the item as an event registration;
				// EventMethod, SinkClass and Enabled make the named sink run on OnSave, and
				// ishidden keeps the item out of normal folder views.
				oRecord.Fields["DAV:contentclass"].Value = "urn:content-class:storeeventreg";
				oRecord.Fields["http://schemas.microsoft.com/exchange/events/EventMethod"].Value = "OnSave";
				oRecord.Fields["http://schemas.microsoft.com/exchange/events/SinkClass"].Value = "EPEventSink.ManagedEventSink";
				oRecord.Fields["http://schemas.microsoft.com/exchange/events/Enabled"].Value = true;
				oRecord.Fields["DAV:ishidden"].Value = true;
				// The appended custom fields carry the mailbox server, alias, SMTP address and id
				// on the registration item; each adVarChar size is set to the length of the string
				// it holds.
				oRecord.Fields.Append("http://www.lormezo.com/NorneniaExchange/MailboxServer", ADODB.DataTypeEnum.adVarChar, server.Length, ADODB.FieldAttributeEnum.adFldUnspecified, server);
				oRecord.Fields.Append("http://www.lormezo.com/NorneniaExchange/MailboxAlias", ADODB.DataTypeEnum.adVarChar, alias.Length, ADODB.FieldAttributeEnum.adFldUnspecified, alias);
				oRecord.Fields.Append("http://www.lormezo.com/NorneniaExchange/MailboxSMTP", ADODB.DataTypeEnum.adVarChar, email.Length, ADODB.FieldAttributeEnum.adFldUnspecified, email);
				// adInteger is fixed width, so its defined size is passed as 0.
				oRecord.Fields.Append("http://www.lormezo.com/NorneniaExchange/MailboxID", ADODB.DataTypeEnum.adInteger, 0, ADODB.FieldAttributeEnum.adFldUnspecified, mbxid);
				// Field values are persisted here, and the record is closed before the transaction
				// is committed.
				oRecord.Fields.Update();
				oRecord.Close();
				oRecord = null;
				oConn.CommitTrans();
				
				// Close oConn
				oConn.Close();
				// Nulling each object after a normal close stops the finally block from closing it
				// a second time.
				oConn = null;
				return true;
			} finally {
				// On an exception, whatever is still open is closed here, and close errors are
				// swallowed so that the original exception is the one that reaches the caller.
				try {
					if (oRecord != null) {
						oRecord.Close();
						oRecord = null;
					}
				} catch {
				}
				try {
					if (oConn != null) {
						oConn.Close();
						oConn = null;
					}
				} catch {
				}
			}
		}
		
		/// <summary>
		/// Returns the folder hrefs as "url1|url2|", an empty string when the query finds nothing,
		/// or null on failure.
		/// </summary>
		public string ListFolders(string baseURL)
		{
			try {
				_lastError = "";
				Trace.WriteLine("DARegistration::ListFolders >> Listing folders in: " + baseURL);
				ArrayList folders = ListFoldersInternal(baseURL) ?? new ArrayList();
				string fs = "";
				// ListFoldersInternal returns null when there are no folders, which is treated
				// as an empty list so the caller gets an empty string.
				foreach (string folder in folders) {
					fs += folder + "|";
				}
				return fs;
			} catch (Exception ex) {
				_lastError = ex.Message;
				Trace.WriteLine("DARegistration::ListFolders >> Exception >> " + ex.ToString());
				return null;
			}
		}
		
		/// <summary>
		/// The query has no deep-traversal SCOPE, unlike the registration queries, and keeps only
		/// folders that are not hidden; it returns null when RecordCount is 0.
		/// </summary>
		private ArrayList ListFoldersInternal(string baseURL)
		{
			ADODB.Connection oConn = null;
			ADODB.Recordset oRecordSet = null;
			try {
				
				// Strip any trailing "/" chars from URL
				string folderRoot = baseURL.TrimEnd('/');
				
				// Open oConn to folder
				oConn = new ADODB.Connection();
				oConn.Provider = "ExOLEDB.DataSource";
				oConn.Open(folderRoot, null, null, 0);
				
				// Create our search SQL to find all folder records
				string eSQL = "SELECT \"DAV:href\", \"DAV:displayname\" FROM \"";
				eSQL += folderRoot;
				eSQL += "\" WHERE \"DAV:isfolder\" = True and \"DAV:ishidden\" = False";
				Trace.WriteLine("DARegistration::ListFoldersInternal >> Query >> " + eSQL);
				
				// Execute the query and see how many folders we found
				oRecordSet = new ADODB.Recordset();
				// A forward-only cursor is enough because the rows are read once, in order.
				oRecordSet.Open(eSQL, oConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockUnspecified, 0);
				if (oRecordSet.RecordCount == 0) {
					return null;
				}
				
				// Process all the folders we've found
				ArrayList folders = new ArrayList();
				// Only DAV:href goes into the result; the display name is used just for tracing.
				oRecordSet.MoveFirst();
				do {
					string fName = oRecordSet.Fields["DAV:displayname"].Value.ToString();
					string fUrl = oRecordSet.Fields["DAV:href"].Value.ToString();
					Trace.WriteLine("DARegistration::ListFoldersInternal >> Folder >> " + fName);
					Trace.WriteLine("DARegistration::ListFoldersInternal >> FolderURL >> " + fUrl);
					folders.Add(fUrl);
					oRecordSet.MoveNext();
				} while(!(oRecordSet.EOF || oRecordSet.BOF));
				return folders;
			} finally {
				try {
					if (oRecordSet != null) {
						oRecordSet.Close();
						oRecordSet = null;
					}
				} catch {
				}
				try {
					if (oConn != null) {
						oConn.Close();
						oConn = null;
					}
				} catch {
				}
			}
		}
		
		/// <summary>
		/// Returns the inbox URL read from the mailbox root, or null with LastError set.
		/// </summary>
		public string FindInboxFolder(string baseURL)
		{
			try {
				_lastError = "";
				Trace.WriteLine("DARegistration::FindInboxFolder >> Looking for inbox in: " + baseURL);
				return FindInboxFolderInternal(baseURL);
			} catch (Exception ex) {
				_lastError = ex.Message;
				Trace.WriteLine("DARegistration::FindInboxFolder >> Exception >> " + ex.ToString());
				return null;
			}
		}
		
		private string FindInboxFolderInternal(string baseURL)
		{
			ADODB.Connection oConn = null;
			ADODB.Record oRecord = null;
			try {
				
				// Strip any trailing "/" chars from URL
				string folderRoot = baseURL.TrimEnd('/');
				
				// Open oConn to folder
				oConn = new ADODB.Connection();
				oConn.Provider = "ExOLEDB.DataSource";
				oConn.Open(folderRoot, null, null, 0);							
				
				// Open a record level oConn to the mailbox root and get the important paths
				oRecord = new ADODB.Record();
				// adFailIfNotExists makes a wrong root URL throw instead of creating an item
				// there.
				oRecord.Open(folderRoot, oConn, ADODB.ConnectModeEnum.adModeRead, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenSource, null, null);
				return oRecord.Fields["urn:schemas:httpmail:inbox"].Value.ToString();
			} finally {
				try {
					if (oRecord != null) {
						oRecord.Close();
						oRecord = null;
					}
				} catch {
				}
				try {
					if (oConn != null) {
						oConn.Close();
						oConn = null;
					}
				} catch {
				}
			}
		}
		
		/// <summary>
		/// Output format matches ListFolders; a mailbox with no folders also gives an empty string.
		/// </summary>
		public string FindUserFolders(string baseURL)
		{
			try {
				_lastError = "";
				Trace.WriteLine("DARegistration::FindUserFolders >> Looking for user folders in: " + baseURL);
				// A null from the helper means no folders were found and becomes an empty string,
				// as in ListFolders.
				ArrayList folders = FindUserFoldersInternal(baseURL) ?? new ArrayList();
				string fs = "";
				foreach (string folder in folders) {
					fs += folder + "|";
				}
				return fs;
			} catch (Exception ex) {
				_lastError = ex.Message;
				Trace.WriteLine("DARegistration::FindUserFolders >> Exception >> " + ex.ToString());
				return null;
			}
		}
		
		/// <summary>
		/// ListFoldersInternal opens and closes its own connection first; a second connection is
		/// then opened here to read the root's standard-folder properties. Returns null when there
		/// are no folders at all.
		/// </summary>
		private ArrayList FindUserFoldersInternal(string baseURL)
		{
			ADODB.Connection oConn = null;
			ADODB.Record oRecord = null;
			try {
				
				// Strip any trailing "/" chars from URL
				string folderRoot = baseURL.TrimEnd('/');

				// Get a list of all the folders for this mailbox
				ArrayList allFolders = ListFoldersInternal(folderRoot);
				if (allFolders == null) {
					return null;
				}
				
				// Open oConn to the folder we were sent
				oConn = new ADODB.Connection();
				oConn.Provider = "ExOLEDB.DataSource";
				oConn.Open(folderRoot, null, null, 0);
				
				// Open the mailbox root
				oRecord = new ADODB.Record();
				oRecord.Open(folderRoot, oConn, ADODB.ConnectModeEnum.adModeRead, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenSource, null, null);
				
				// Determine standard folders
				ArrayList userFolders = new ArrayList();
				ArrayList specialFolders = new ArrayList();
				// The mailbox root exposes the URLs of its standard folders as httpmail
				// properties; these twelve URLs form the exclusion list.
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:calendar"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:contacts"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:deleteditems"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:drafts"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:inbox"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:journal"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:notes"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:outbox"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:sentitems"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:tasks"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:sendmsg"].Value.ToString());
				specialFolders.Add(oRecord.Fields["urn:schemas:httpmail:msgfolderroot"].Value.ToString());
				
				// Find the user folders by substracting the special folders
				foreach (string folder in allFolders) {
					bool special = false;
					foreach (string sfolder in specialFolders) {
						if (sfolder == folder) {
							special = true;
							break;
						}
					}
					if (!special) {
						Trace.WriteLine("# User folder: " + folder);
						userFolders.Add(folder);
					}
				}
				
				// Return the list
				return userFolders;
			} finally {
				try {
					if (oRecord != null) {
						oRecord.Close();
						oRecord = null;
					}
				} catch {
				}
				try {
					if (oConn != null) {
						oConn.Close();
						oConn = null;
					}
				} catch {
				}
			}
		}
		
		/// <summary>
		/// Deletes every registration item below baseURL, at any depth, whose display name is
		/// either of the two queried names. It returns true even when none are found.
		/// </summary>
		public bool DeleteAllRegistrations(string baseURL)
		{
			ADODB.Connection oConn = null;
			ADODB.Recordset oRecordSet = null;
			try {
				_lastError = "";
				Trace.WriteLine("DARegistration::DeleteAllRegistrations >> Entered >> " + baseURL);
				
				// Strip any trailing "/" chars from URL
				string folderRoot = baseURL.TrimEnd('/');
				
				// Create our search SQL to find our registration record
				string eSQL = "SELECT \"DAV:href\" FROM SCOPE ('deep traversal of \"" + folderRoot + "\" ') ";
				// Each display name alternative carries the folder and content class terms, so only
				// non-folder registrations match.
				eSQL += "WHERE \"DAV:isfolder\" = False AND \"DAV:contentclass\" = 'urn:content-class:storeeventreg' AND \"DAV:displayname\" = 'exchangeNORNENIADirectArchive' ";
				eSQL += "OR \"DAV:isfolder\" = False AND \"DAV:contentclass\" = 'urn:content-class:storeeventreg' AND \"DAV:displayname\" = 'EPDirectArchive'";
				
				// Open oConn to folder
				oConn = new ADODB.Connection();
				oConn.Provider = "ExOLEDB.DataSource";
				oConn.Open(folderRoot, null, null, 0);				
				
				// Execute search SQL
				oRecordSet = new ADODB.Recordset();
				// A static cursor over the result rows is used while the items are deleted through
				// separate connections.
				oRecordSet.Open(eSQL, oConn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockUnspecified, 0);
				while (!(oRecordSet.EOF || oRecordSet.BOF)) {
					string itemURL = oRecordSet.Fields["DAV:href"].Value.ToString();
					
					// Delete it using a record object
					DeleteRegistrationItem(itemURL);
					oRecordSet.MoveNext();
				}
				// Close oRecordSet
				oRecordSet.Close();
				oRecordSet = null;
				
				// Close oConn
				oConn.Close();
				oConn = null;
				Trace.WriteLine("DARegistration::DeleteAllRegistrations >> Finished >> " + baseURL);
				return true;
			} catch (Exception ex) {
				_lastError = ex.Message;
				Trace.WriteLine("DARegistration::DeleteAllRegistrations >> Exception >> " + ex.ToString());
				return false;
			} finally {
				try {
					if (oRecordSet != null) {
						oRecordSet.Close();
						oRecordSet = null;
					}
				} catch {
				}
				try {
					if (oConn != null) {
						oConn.Close();
						oConn = null;
					}
				} catch {
				}
			}
		}
		
		/// <summary>
		/// Removes only the item named EPDirectArchive directly under folderURL; a missing item
		/// makes the helper throw, giving false.
		/// </summary>
		public bool DeleteRegistration(string folderURL)
		{
			try {
				_lastError = "";
				
				// Strip any trailing "/" chars from URL
				string itemURL = folderURL.TrimEnd('/') + "/EPDirectArchive";
				return DeleteRegistrationItem(itemURL);
			} catch (Exception ex) {
				_lastError = ex.Message;
				Trace.WriteLine("DARegistration::DeleteRegistration >> Exception >> " + ex.ToString());
				return false;
			}
		}
		
		/// <summary>
		/// The connection is opened on the item URL itself, and the item is deleted inside a
		/// transaction that commits after the record is closed.
		/// </summary>
		private bool DeleteRegistrationItem(string itemURL)
		{
			ADODB.Connection oConn = null;
			ADODB.Record oRecord = null;
			try {
				
				// Open oConn to folder
				oConn = new ADODB.Connection();
				oConn.Provider = "ExOLEDB.DataSource";
				oConn.Open(itemURL, null, null, 0);
				
				// Delete it using a record object
				oConn.BeginTrans();
				oRecord = new ADODB.Record();
				// adFailIfNotExists makes a missing item throw here rather than being created and
				// then deleted.
				oRecord.Open(itemURL, oConn, ADODB.ConnectModeEnum.adModeReadWrite, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenSource, null, null);
				oRecord.DeleteRecord(itemURL, false);
				oRecord.Close();
				oRecord = null;
				oConn.CommitTrans();
				
				// Close oConn
				oConn.Close();
				oConn = null;
				return true;
			} finally {
				try {
					if (oRecord != null) {
						oRecord.Close();
						oRecord = null;
					}
				} catch {
				}
				try {
					if (oConn != null) {
						oConn.Close();
						oConn = null;
					}
				} catch {
				}
			}
		}
		
		/// <summary>
		/// Runs the same deep search as DeleteAllRegistrations but only collects the hrefs,
		/// returning "href1|href2|", an empty string when none match, or null on failure.
		/// </summary>
		public string ListAllRegistrations(string baseURL)
		{
			ADODB.Connection oConn = null;
			ADODB.Recordset oRecordSet = null;
			try {
				_lastError = "";
				string folders = "";
				
				// Strip any trailing "/" chars from URL
				string folderRoot = baseURL.TrimEnd('/');
				
				// Create our search SQL to find our registration record
				string eSQL = "SELECT \"DAV:href\" FROM SCOPE ('deep traversal of \"" + folderRoot + "\" ') ";
				eSQL += "WHERE \"DAV:isfolder\" = False AND \"DAV:contentclass\" = 'urn:content-class:storeeventreg' AND \"DAV:displayname\" = 'exchangeNORNENIADirectArchive' ";
				eSQL += "OR \"DAV:isfolder\" = False AND \"DAV:contentclass\" = 'urn:content-class:storeeventreg' AND \"DAV:displayname\" = 'EPDirectArchive'";
				
				// Open oConn to folder
				oConn = new ADODB.Connection();
				oConn.Provider = "ExOLEDB.DataSource";
				oConn.Open(folderRoot, null, null, 0);
				
				// Execute search SQL
				oRecordSet = new ADODB.Recordset();
				oRecordSet.Open(eSQL, oConn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockUnspecified, 0);
				// The loop guard treats both EOF and BOF as "no more rows", so an empty result
				// skips the loop.
				while (!(oRecordSet.EOF || oRecordSet.BOF)) {
					string itemURL = oRecordSet.Fields["DAV:href"].Value.ToString();
					folders += itemURL + "|";
					oRecordSet.MoveNext();
				}
				// Close oRecordSet
				oRecordSet.Close();
				oRecordSet = null;
				
				// Close oConn
				oConn.Close();
				oConn = null;
				return folders;
			} catch (Exception ex) {
				_lastError = ex.Message;
				Trace.WriteLine("DARegistration::ListAllRegistrations >> Exception >> " + ex.ToString());
				return null;
			} finally {
				try {
					if (oRecordSet != null) {
						oRecordSet.Close();
						oRecordSet = null;
					}
				} catch {
				}
				try {
					if (oConn != null) {
						oConn.Close();
						oConn = null;
					}
				} catch {
				}
			}
		}

		/// <summary>
		/// Tries four base URLs in order (http with alias, http with email, https with alias, https
		/// with email) and returns the first one that opens, or null when all four fail.
		/// </summary>
		public string FindUserBaseURL(string server, string alias, string email)
		{
			try {
				_lastError = "";
				string baseURL = ("http://" + server + "/exchange/" + alias);
				Trace.WriteLine("DARegistration::FindUserBaseURL >> " + baseURL);
				try {
					OpenURL(baseURL);
				} catch (Exception) {
					baseURL = ("http://" + server + "/exchange/" + email);
                    try {
                        OpenURL(baseURL);
                    } catch (Exception) {
                        baseURL = ("https://" + server + "/exchange/" + alias);
                        try {
	                        OpenURL(baseURL);
	                    } catch (Exception) {
	                        baseURL = ("https://" + server + "/exchange/" + email);
	                        // The last attempt is not wrapped, so its exception goes to the outer
	                        // catch and LastError holds the https-by-email failure message.
	                        OpenURL(baseURL);
	                        // rethrow if any fail
	                    }
	                }
				}
				return baseURL;
			} catch (Exception ex) {
				_lastError = ex.Message;
				Trace.WriteLine("DARegistration::FindUserBaseURL >> Exception >> " + ex.ToString());
				return null;
			}
		}
		
		/// <summary>
		/// Succeeds quietly when both a connection and a read-only record can be opened on url, and
		/// throws otherwise; tracing is its only side effect.
		/// </summary>
		private void OpenURL(string url)
		{
			ADODB.Connection oConn = null;
			ADODB.Record oRecord = null;
			try {
				Trace.WriteLine("DARegistration::OpenURL >> Open URL = " + url);
				// Open oConn to folder
				oConn = new ADODB.Connection();
				oConn.Provider = "ExOLEDB.DataSource";
				oConn.Open(url, null, null, 0);
				Trace.WriteLine("DARegistration::OpenURL >> Connection State = " + oConn.State.ToString());
				// Open a record level oConn to the mailbox root and get the important paths
				oRecord = new ADODB.Record();
				oRecord.Open(url, oConn, ADODB.ConnectModeEnum.adModeRead, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenSource, null, null);
			} finally {
				try {
					if (oRecord != null) {
						oRecord.Close();
						oRecord = null;
					}
				} catch {
				}
				try {
					if (oConn != null) {
						oConn.Close();
						oConn = null;
					}
				} catch {
				}
			}
		}
	}
}
