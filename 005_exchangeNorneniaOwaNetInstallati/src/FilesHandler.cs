using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;

namespace exchangeNorneniaOwaNetInstallation
{
    /// <summary>
    /// This class copies files and folders from the source of the Instalator to the Web folder of the install folder
    /// </summary>
    class FilesHandler
    {
        string ApplicationName;
        String RelativePhysicalpathInIIS;
        String FullPath;

        public FilesHandler(string ApplicationName, String RelativePath)
        {
            this.ApplicationName = ApplicationName;


            this.RelativePhysicalpathInIIS = RelativePath;
            // Puts RelativePath on the root of the system drive, e.g. "C:\" + "inetpub\x\" gives
            // "C:\inetpub\x\". RelativePath must end with a separator for DeleteFiles to work.
            this.FullPath = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar) + RelativePath;
        }


        /// <summary>
        /// Get All Files and folders from install dir and copy to the Web folder
        /// </summary>
        public void CopyAllFiles(String RelativePhysicalPathInIIS)
        {

            String[] CurrentFilesSearch = Directory.GetFiles(RelativePhysicalPathInIIS);
            String[] CurrentDirs = Directory.GetDirectories(RelativePhysicalPathInIIS);

            foreach (String element in CurrentDirs)
            {
                CopyAllFiles(element);
            }


            foreach (String elementFile in CurrentFilesSearch)
            {
                Copy(elementFile);
            }
        }


        public void CopyWebConfig()
        {
            // Copies the top-level Web.config into the MVC subfolder, replacing any existing file.
            File.Copy(Settings.Instance.InstallFolder + "\\Web\\exchangeNorneniaOwaNet\\Web.config", Settings.Instance.InstallFolder + "\\Web\\exchangeNorneniaOwaNet\\exchangeNorneniaOwaNetMvc\\Web.config", true);
        }



        private void Copy(string path)
        {


            String DestiniyPath = Settings.Instance.InstallFolder + "\\Web\\" + ApplicationName;



            if (!Directory.Exists(DestiniyPath))
                // the folder will receive the File
                Directory.CreateDirectory(DestiniyPath);

            // Drops the first three characters, the "src" folder the installer copies from, so the
            // rest of the source path, which starts with a separator, is rebuilt under
            // Web\ApplicationName.
            String DestiniyFullPathWithFile = DestiniyPath + path.Remove(0, 3);



            DestiniyPath = Path.GetDirectoryName(DestiniyFullPathWithFile);




            // Creates the file's own subfolder, which can be deeper than the application folder
            // created above.
            if (!Directory.Exists(DestiniyPath))
                // the folder will receive the File
                Directory.CreateDirectory(DestiniyPath);



            try
            {
                bool OverWrite = true;

                File.Copy(path, DestiniyFullPathWithFile, OverWrite);
            }
            catch (UnauthorizedAccessException)
            {

                throw;

            }
            catch (IOException)
            {
                // The message always says Web.config, whatever file failed; any IOException lands
                // here, not only an existing file.
                Trace.WriteLine("Skip copy of'" + path + "\\Web.config' bacause it already exists");
            }

        }

        public void DeleteFiles()
        {
            // FullPath and ApplicationName are joined with no separator, and everything under the
            // folder is removed recursively.
            Directory.Delete(FullPath + ApplicationName, true);
        }
    }
}
