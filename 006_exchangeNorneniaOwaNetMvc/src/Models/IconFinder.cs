/*
 * Maps attachment file names to icon image file names by extension, with a fallback icon when
 * nothing matches. A static table of lower-case extensions without the dot is filled once, when
 * the type is first used; the only entry that depends on configuration is "msg".
 * FindIconForAttachment reads IsAnySPInstalled on each call to choose the default icon. It then
 * normalises the extension and looks it up, returning the default for a missing extension, an
 * unknown one or any error.
 */
#region References
using System;
using System.Web;
using System.Collections.Generic;
#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
	public class IconFinder
	{
		/// <summary>
		/// Keys are lower-case extensions without the leading dot, and several extensions can share
		/// one image, as mdb and accdb do.
		/// </summary>
		private static readonly Dictionary<string, string> iconRegister;

		static IconFinder()
		{
			// Each key may be added only once: Dictionary.Add throws on a duplicate, and an
			// exception here fails type initialization, so every later call to
			// FindIconForAttachment would fail too.
			iconRegister = new Dictionary<string,string>();
			iconRegister.Add("mdb", "dc-accdb.gif");
			iconRegister.Add("accdb", "dc-accdb.gif");
			iconRegister.Add("accde", "dc-accde.gif");
			iconRegister.Add("acs", "dc-acs.gif");
			iconRegister.Add("ascx", "dc-ascx.gif");
			iconRegister.Add("asf", "dc-asf.gif");
			iconRegister.Add("asp", "dc-asp.gif");
			iconRegister.Add("aspc", "dc-aspc.gif");
			iconRegister.Add("aspx", "dc-aspx.gif");
			iconRegister.Add("avi", "dc-avi.gif");
			iconRegister.Add("bmp", "dc-bmp.gif");
			iconRegister.Add("cab", "dc-cab.gif");
			iconRegister.Add("chm", "dc-chm.gif");
			iconRegister.Add("cpp", "dc-cpp.gif");
			iconRegister.Add("cs", "dc-cs.gif");
			iconRegister.Add("css", "dc-css.gif");
			iconRegister.Add("dll", "dc-dll.gif");
			iconRegister.Add("doc", "dc-wrd.gif");
			iconRegister.Add("docx", "dc-docx.gif");
			iconRegister.Add("dot", "dc-dot.gif");
			iconRegister.Add("dotx", "dc-dotx.gif");
			iconRegister.Add("dwt", "dc-dwt.gif");
			iconRegister.Add("exe", "dc-exe.gif");
			iconRegister.Add("gif", "dc-gif.gif");
			iconRegister.Add("htc", "dc-htc.gif");
			iconRegister.Add("htm", "dc-html.gif");
			iconRegister.Add("html", "dc-html.gif");
			iconRegister.Add("htt", "dc-htt.gif");
			iconRegister.Add("hxx", "dc-hxx.gif");
			iconRegister.Add("ini", "dc-ini.gif");
			iconRegister.Add("jpg", "dc-jpg.gif");
			iconRegister.Add("js", "dc-js.gif");
			iconRegister.Add("master", "dc-master.gif");
			iconRegister.Add("mht", "dc-mht.gif");
			iconRegister.Add("mov", "dc-mov.gif");
			iconRegister.Add("mp3", "dc-mp3.gif");
			iconRegister.Add("mpg", "dc-mpg.gif");
			iconRegister.Add("mpnt", "dc-mpnt.gif");
			iconRegister.Add("mpt", "dc-mpt.gif");
			iconRegister.Add("mpw", "dc-mpw.gif");
			iconRegister.Add("mpx", "dc-mpx.gif");
			iconRegister.Add("odc", "dc-odc.gif");
			iconRegister.Add("one", "dc-one.gif");
			iconRegister.Add("onp", "dc-onp.gif");
			iconRegister.Add("pblsh", "dc-pblsh.gif");
			iconRegister.Add("png", "dc-png.gif");
			iconRegister.Add("pot", "dc-pot.gif");
			iconRegister.Add("potx", "dc-potx.gif");
			iconRegister.Add("pps", "dc-pps.gif");
			iconRegister.Add("ppt", "dc-ppt.gif");
			iconRegister.Add("pptx", "dc-pptx.gif");
			iconRegister.Add("prj", "dc-prj.gif");
			iconRegister.Add("ptm", "dc-ptm.gif");
			iconRegister.Add("rpmsg", "dc-rpmsg.gif");
			iconRegister.Add("rtf", "dc-rtf.gif");
			iconRegister.Add("tif", "dc-tif.gif");
			iconRegister.Add("txt", "dc-txt.gif");
			iconRegister.Add("url", "dc-url.gif");
			iconRegister.Add("vbs", "dc-vbs.gif");
			iconRegister.Add("vxd", "dc-vxd.gif");
			iconRegister.Add("vsd", "dc-vsd.gif");
			iconRegister.Add("vsl", "dc-vsl.gif");
			iconRegister.Add("vss", "dc-vss.gif");
			iconRegister.Add("vst", "dc-vst.gif");
			iconRegister.Add("vsu", "dc-vsu.gif");
			iconRegister.Add("vsw", "dc-vsw.gif");
			iconRegister.Add("vsx", "dc-vsx.gif");
			iconRegister.Add("vtx", "dc-vtx.gif");
			iconRegister.Add("wma", "dc-wma.gif");
			iconRegister.Add("wmd", "dc-wmd.gif");
			iconRegister.Add("wms", "dc-wms.gif");
			iconRegister.Add("wmv", "dc-wmv.gif");
			iconRegister.Add("wmz", "dc-wmz.gif");
			iconRegister.Add("wrd", "dc-wrd.gif");
			iconRegister.Add("wv", "dc-wv.gif");
			iconRegister.Add("xcl", "dc-xcl.gif");
			iconRegister.Add("xls", "dc-xlsx.gif");
			iconRegister.Add("xlsx", "dc-xlsx.gif");
			iconRegister.Add("xlt", "dc-xlt.gif");
			iconRegister.Add("xltx", "dc-xltx.gif");
			iconRegister.Add("xml", "dc-xml.gif");
			iconRegister.Add("xsd", "dc-xsd.gif");
			iconRegister.Add("xsl", "dc-xsl.gif");
			iconRegister.Add("xslt", "dc-xslt.gif");
			iconRegister.Add("xsn", "dc-xsn.gif");
			iconRegister.Add("zip", "dc-zip.gif");

            // The msg entry is fixed by the configuration at the moment the static constructor
            // runs. Later changes to IsAnySPInstalled do not alter it, though they do alter the
            // default icon chosen per call below.
            if (Config.GetInstance.IsAnySPInstalled)
            {
                iconRegister.Add("msg", "dc-msg-unrd.gif");
            }
            else
            {
                iconRegister.Add("msg", "dc-msg.gif");
            }
		}

        public static string FindIconForAttachment(string fileName)
        {
            string strDefaultIcon = string.Empty;

            // The default icon is read on every call, unlike the table, so it always follows the
            // current configuration.
            if (Config.GetInstance.IsAnySPInstalled == true)
            {
                strDefaultIcon = "doc.gif";
            }
            else
            {
                strDefaultIcon = "dc.gif";
            }

			try
			{
				string extension = System.IO.Path.GetExtension(fileName);
				TraceWriter.Info(typeof(IconFinder), "FindIconForAttachment", extension);
				// Path.GetExtension returns null for a null name and an empty string for a name
				// without an extension, so both cases end here with the default icon.
				if (String.IsNullOrEmpty(extension))
					return strDefaultIcon;
				// Example: "Report.DOCX" gives ".DOCX", which becomes "docx" and maps to
				// "dc-docx.gif". An unlisted extension makes the indexer throw
				// KeyNotFoundException, which is handled below.
				string iconName = iconRegister[extension.ToLower().Trim(new char[] { '.' })];
				return String.IsNullOrEmpty(iconName) ? strDefaultIcon : iconName;
			}
			catch(KeyNotFoundException)
			{
                TraceWriter.Info(typeof(IconFinder), "FindIconForAttachment", "The given key was not present in the dictionary.");
				return strDefaultIcon;
			}
			catch(Exception ex)
			{
				// Other exceptions, such as one from a name GetExtension rejects, are logged as
				// errors and still yield the default icon.
				TraceWriter.Error(typeof(IconFinder), "FindIconForAttachment", ex);
				return strDefaultIcon;
			}
        }
	}
}
