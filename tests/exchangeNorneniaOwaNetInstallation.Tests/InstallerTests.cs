using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace exchangeNorneniaOwaNetInstallation.Tests
{
	/// <summary>
	/// All tests share this process's environment variables and registry. Seed resets both for each
	/// test.
	/// </summary>
	public class InstallerTests
	{
		const string Admin = "admin", Password = "Secret1";

		/// <summary>A registry of this test process only; the installer's payload ("src") is beside its exe.</summary>
		static InstallerTests()
		{
			// The static constructor runs before any test touches Registry, so every LocalMachine
			// write lands in a fresh temporary folder.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "registry"));
			// The current directory is the installer's build output, where its "src" payload sits.
			Environment.CurrentDirectory = XspHost.RepositoryPath("005_exchangeNorneniaOwaNetInstallati/bin/Debug/net48");
		}

		/// <summary>A machine with IIS's default site, an Exchange with one administrator and the product installed
		/// in a new folder, not yet the add-in; returns the folder the add-in's web applications go to.</summary>
		static string Seed()
		{
			string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(root);
			// Only the default site with id 1 exists, with no application pool and no
			// applications.
			File.WriteAllText(Path.Combine(root, "applicationHost.config"), "<configuration><system.applicationHost><sites><site name='Default Web Site' id='1' /></sites></system.applicationHost></configuration>");
			File.WriteAllText(Path.Combine(root, "shell.xml"), "<ExchangeShell Domain='CORP'><User Name='Exchange Admin' Alias='" + Admin + "' Password='" + Password + "' /></ExchangeShell>");
			// App() and the IIS assertions read these files back through the same variables.
			Environment.SetEnvironmentVariable("APPLICATIONHOST_CONFIG", Path.Combine(root, "applicationHost.config"));
			Environment.SetEnvironmentVariable("EXCHANGE_SHELL_DATA", Path.Combine(root, "shell.xml"));
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ExchProperty2k13.RegistryBase64))
			{
				key.SetValue("InstallFolder", root);
				// With false, DeleteValue throws nothing when the value is absent. Every test
				// starts with the add-in not installed.
				key.DeleteValue("OWAInstalled", false);
			}
			return Directory.CreateDirectory(Path.Combine(root, "Web", "exchangeNorneniaOwaNet")).FullName;
		}

		/// <summary>Runs the wizard's steps with xsp4 serving the add-in's folder (IIS's part); returns the manifest URL.</summary>
		static string Install(string web, ExchangeInstallationType type)
		{
			Directory.CreateDirectory(Path.Combine(web, "exchangeNorneniaOwaNetWeb"));
			// xsp4 serves the add-in's web folder, so the manifest URL returned below can be
			// fetched during registration.
			using (var host = new XspHost("/exchangeNorneniaOwaNetWeb:" + Path.Combine(web, "exchangeNorneniaOwaNetWeb"), "/"))
			{
				var handler = new InstallationHandler(Environment.MachineName, Admin, Password, ExchProperty2k13.ApplicationName, "Default Web Site", 80, ExchProperty2k13.RelativePhysicalPathInIss, type, host.Url);
				handler.HandeFiles();
				handler.HandleWebApp();
				// on premises a failed New-App ends in a message box
				Assert.True(Task.Run(handler.HandlePowerShell).Wait(60000));
				handler.SetOwaInstalledRegistry();
				return host.Url + "/exchangeNorneniaOwaNetWeb/exchangeNorneniaOwaNet.xml";
			}
		}

		static XElement App()
		{
			// This is null when no App element was written, which the failed-registration test
			// relies on.
			return XElement.Load(Environment.GetEnvironmentVariable("EXCHANGE_SHELL_DATA")).Element("App");
		}

		[Fact]
		public void InstallsOnPremises()
		{
			string web = Seed();
			string url = Install(web, ExchangeInstallationType.LocalExchange);

			Assert.True(File.Exists(Path.Combine(web, "exchangeNorneniaOwaNetMvc", "bin", "exchangeNorneniaOwaNetMvc.dll")));
			Assert.True(File.Exists(Path.Combine(web, "exchangeNorneniaOwaNetMvc", "Web.config")));
			XElement iis = XElement.Load(Environment.GetEnvironmentVariable("APPLICATIONHOST_CONFIG"));
			XElement pool = iis.Descendants("applicationPools").Elements().Single(p => (string)p.Attribute("name") == ExchProperty2k13.AppPoolName);
			Assert.Equal("LocalSystem", (string)pool.Element("processModel").Attribute("identityType"));
			foreach (string app in new[] { "exchangeNorneniaOwaNetMvc", "exchangeNorneniaOwaNetWeb" })
			{
				XElement application = iis.Descendants("site").Single().Elements("application").Single(a => (string)a.Attribute("path") == "/" + app);
				Assert.Equal(ExchProperty2k13.AppPoolName, (string)application.Attribute("applicationPool"));
				// Backslashes are turned into slashes so the stored path compares equal to
				// Path.Combine's result.
				Assert.Equal(Path.Combine(web, app), ((string)application.Element("virtualDirectory").Attribute("physicalPath")).Replace('\\', '/'));
			}
			Assert.Equal(url, (string)App().Attribute("Url"));
			Assert.Equal("Brabefen Archive Manager", (string)App().Attribute("DisplayName"));
			Assert.True(InstallationHandler.IsOWAInstalled());
		}

		[Fact]
		public void FailedRegistrationOnPremisesReachesTheWizard()
		{
			Seed();
			// Port 0 takes a free port. The listener is stopped at once, so nothing answers at the
			// alias and fetching the manifest fails.
			var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			free.Start();
			string alias = "http://127.0.0.1:" + ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			var handler = new InstallationHandler(Environment.MachineName, Admin, Password, ExchProperty2k13.ApplicationName, "Default Web Site", 80, ExchProperty2k13.RelativePhysicalPathInIss, ExchangeInstallationType.LocalExchange, alias);
			handler.HandeFiles();

			// New-App cannot read the manifest: the wizard must get the exception, not go on to report success
			Task<Exception> install = Task.Run(() => Record.Exception(handler.HandlePowerShell));
			Assert.True(install.Wait(60000));
			Assert.IsType<System.Net.WebException>(install.Result);
			Assert.Null(App());
		}

		[Fact]
		public void CreatesTheSiteWhereIisHasNone()
		{
			Seed();
			// An empty configuration, so HandleWebApp has to create the site with its root
			// application.
			File.WriteAllText(Environment.GetEnvironmentVariable("APPLICATIONHOST_CONFIG"), "<configuration />");
			new InstallationHandler(Environment.MachineName, Admin, Password, ExchProperty2k13.ApplicationName, "Default Web Site", 80, ExchProperty2k13.RelativePhysicalPathInIss, ExchangeInstallationType.LocalExchange, null).HandleWebApp();

			XElement site = XElement.Load(Environment.GetEnvironmentVariable("APPLICATIONHOST_CONFIG")).Descendants("site").Single();
			Assert.Equal("Default Web Site", (string)site.Attribute("name"));
			Assert.Equal(new[] { "/", "/exchangeNorneniaOwaNetMvc", "/exchangeNorneniaOwaNetWeb" }, site.Elements("application").Select(a => (string)a.Attribute("path")));
		}

		[Fact]
		public void WizardSaysWhetherItIsInstalled()
		{
			Seed();
			Func<bool> saysInstalled = () =>
			{
				// A new wizard is made for each check, so the label reflects the registry at the
				// time it is built.
				using (var wizard = new OWAWizard2k13())
					return wizard.Controls.OfType<Label>().Any(l => l.Text == "The OWA add-in is already installed.");
			};
			Assert.False(saysInstalled());
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ExchProperty2k13.RegistryBase64))
				key.SetValue("OWAInstalled", 1);
			Assert.True(saysInstalled());
		}

		[Fact]
		public void RefusesAWrongPassword()
		{
			Seed();
			Assert.False(new ExchangeCredentials(Admin, "wrong").IsValid());
			// The name qualified by Domain='CORP' from shell.xml is accepted as well as the bare
			// alias.
			Assert.True(new ExchangeCredentials(@"CORP\" + Admin, Password).IsValid());
			Assert.False(new CredentialO365(Admin, "wrong").IsValid());
			Assert.True(new CredentialO365(Admin, Password).IsValid());
		}

		[Fact]
		public void InstallsForOffice365()
		{
			string url = Install(Seed(), ExchangeInstallationType.Office365);

			Assert.Equal(url, (string)App().Attribute("Url"));
			Assert.Equal("Everyone", (string)App().Attribute("ProvidedTo"));
		}
	}
}
