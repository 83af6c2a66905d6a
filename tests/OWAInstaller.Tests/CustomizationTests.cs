using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using OWAInstaller;
using Xunit;

namespace OWAInstaller.Tests
{
    public class CustomizationTests
    {
        const string ShortcutClass = "IPM.Note.NorneniaMessage";

        /// <summary>Seeds the Exchange 2010 install path in a registry of this test process only and writes
        /// sample customization files; returns the customization folder.</summary>
        static string SeedExchange()
        {
            // Each call gets a fresh temp root, so tests never see each other's files or registry
            // values.
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // MONO_REGISTRY_PATH sends Mono's managed registry to a folder under the root, so
            // LocalMachine writes stay out of the machine registry.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
            // GetCustomizationPath reads MsiInstallPath from this key and appends
            // ClientAccess\Owa\forms\Customization.
            using (RegistryKey setup = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\ExchangeServer\v14\Setup"))
                setup.SetValue("MsiInstallPath", Path.Combine(root, "Exchange"));
            string folder = Path.Combine(root, "Exchange", "ClientAccess", "Owa", "forms", "Customization");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "SmallIcons.xml"),
                "<SmallIconMappings><Mapping ItemClass='IPM.Note' SmallIcon='msg.gif' /></SmallIconMappings>");
            File.WriteAllText(Path.Combine(folder, "UIExtensions.xml"),
                "<UIExtensions><RightClickMenuExtensions /><SmallIconMappings /></UIExtensions>");
            return folder;
        }

        static XmlDocument Load(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        [Fact]
        public void InstallsAndRemovesTheShortcutCustomization()
        {
            string folder = SeedExchange();
            // The returned path uses backslashes. Converting the separators lets it compare with
            // the local path.
            Assert.Equal(Path.GetFullPath(folder), Path.GetFullPath(Tools.GetCustomizationPath().Replace('\\', Path.DirectorySeparatorChar)));
            string uiFile = Path.Combine(Tools.GetCustomizationPath(), "UIExtensions.xml");

            var icons = new SmallIconsXML(Tools.GetCustomizationPath());
            icons.AddMappingNode(ShortcutClass, "nornenia.gif");
            // The first save backs up the file as it was before the add, so that backup lacks the
            // new mapping.
            icons.Save();
            var ui = new UIExtensionsXML(uiFile);
            ui.AddMappingNode(ShortcutClass, "nornenia.gif");
            ui.SetParentNode("//RightClickMenuExtensions");
            ui.AddRightClickMenuEntryNode("restore", "restore.gif", "/owa/nornenia/restore.aspx", "IPM.Note", "Restore");
            // Save(true) leaves a "UIExtensionsXML backup by EP.xml". After Save(false) no such
            // backup remains.
            ui.Save(true);

            Assert.NotNull(Load(Path.Combine(folder, "SmallIcons.xml")).SelectSingleNode("SmallIconMappings/Mapping[@ItemClass='" + ShortcutClass + "'][@SmallIcon='nornenia.gif']"));
            Assert.Null(Load(Path.Combine(folder, "smallicons backup by EP.xml")).SelectSingleNode("//Mapping[@ItemClass='" + ShortcutClass + "']"));
            XmlDocument installed = Load(Path.Combine(folder, "UIExtensions.xml"));
            Assert.NotNull(installed.SelectSingleNode("//SmallIconMappings/Mapping[@ItemClass='" + ShortcutClass + "']"));
            Assert.Equal("Restore", installed.SelectSingleNode("//RightClickMenuExtensions/RightClickMenuEntry[@Id='restore'][@filter='IPM.Note']/string/@text").Value);
            Assert.True(File.Exists(Path.Combine(folder, "UIExtensionsXML backup by EP.xml")));

            // The second SmallIcons save takes the next free backup name, "smallicons backup by
            // EP1.xml". That backup still holds the shortcut mapping.
            icons = new SmallIconsXML(folder);
            icons.RemoveNode(ShortcutClass);
            icons.Save();
            ui = new UIExtensionsXML(uiFile);
            // RemoveNode takes an XPath relative to the current parent node. SetParentNode
            // switches to the menu section before the entry is removed.
            ui.RemoveNode("Mapping[@ItemClass='" + ShortcutClass + "']");
            ui.SetParentNode("//RightClickMenuExtensions");
            ui.RemoveNode("RightClickMenuEntry[@Id='restore']");
            ui.Save(false);

            XmlDocument removed = Load(Path.Combine(folder, "SmallIcons.xml"));
            Assert.Null(removed.SelectSingleNode("//Mapping[@ItemClass='" + ShortcutClass + "']"));
            Assert.NotNull(removed.SelectSingleNode("//Mapping[@ItemClass='IPM.Note']"));
            Assert.NotNull(Load(Path.Combine(folder, "smallicons backup by EP1.xml")).SelectSingleNode("//Mapping[@ItemClass='" + ShortcutClass + "']"));
            Assert.Null(Load(Path.Combine(folder, "UIExtensions.xml")).SelectSingleNode("//Mapping|//RightClickMenuEntry"));
            Assert.Empty(Directory.GetFiles(folder, "UIExtensionsXML backup by EP*"));
        }

        [Fact]
        public void RefusesMissingFilesAndNodes()
        {
            string folder = SeedExchange();
            Assert.Throws<Exception>(() => new SmallIconsXML(Path.Combine(folder, "none")));
            Assert.Throws<Exception>(() => new UIExtensionsXML(Path.Combine(folder, "none.xml")));
            // A file without SmallIconMappings is refused when it is opened. One without
            // RightClickMenuExtensions is refused only when that section is selected.
            File.WriteAllText(Path.Combine(folder, "UIExtensions.xml"), "<UIExtensions />");
            Assert.Throws<Exception>(() => new UIExtensionsXML(Path.Combine(folder, "UIExtensions.xml")));
            File.WriteAllText(Path.Combine(folder, "UIExtensions.xml"), "<UIExtensions><SmallIconMappings /></UIExtensions>");
            Assert.Throws<Exception>(() => new UIExtensionsXML(Path.Combine(folder, "UIExtensions.xml")).SetParentNode("//RightClickMenuExtensions"));
        }
    }
}
