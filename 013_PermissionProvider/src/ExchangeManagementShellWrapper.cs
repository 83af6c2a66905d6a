/*
 * Runs Exchange Management Shell commands in-process through one lazily built PowerShell runspace,
 * reached through the singleton Instance. The first RunspaceInvoke or PipelineInvoke call runs
 * InitializeRunspace, which hooks AssemblyResolver, loads the Exchange 2007 snap-in or falls back
 * to the 2010 one, and opens the runspace. RunspaceInvoke overloads go through a RunspaceInvoke
 * object layered on that runspace, while PipelineInvoke overloads build a new pipeline per call on
 * the same runspace. ReadInstallationPath finds the Exchange bin folder in the registry so
 * AssemblyResolver can load Exchange assemblies the runtime cannot find by itself. Dispose drops
 * the runspace, and the next call builds a new one.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Reflection;
using System.Security.Principal;

namespace PermissionProvider
{
    public sealed partial class ExchangeManagementShellWrapper : IDisposable
    {
        #region variables
        /// <summary>
        /// Registry keys under HKEY_LOCAL_MACHINE; ReadInstallationPath checks the 2010 key before
        /// this one.
        /// </summary>
        private const string Exchange2007RegistryBase = "SOFTWARE\\Microsoft\\Exchange\\Setup";
        private const string Exchange2010RegistryBase = "SOFTWARE\\Microsoft\\ExchangeServer\\v14\\Setup";

        /// <summary>
        /// Holds the loaded snap-in; the runspace is created from it.
        /// </summary>
        private RunspaceConfiguration _runspaceConfig = null;
        /// <summary>
        /// Null until the first command; both invoke styles share it.
        /// </summary>
        private Runspace _runspace = null;
        /// <summary>
        /// Built on top of _runspace, so it is only valid while that runspace is open.
        /// </summary>
        private RunspaceInvoke _runspaceInvoke = null;

        /// <summary>
        /// Volatile so the unlocked first check in Instance never sees a half-built object.
        /// </summary>
        private static volatile ExchangeManagementShellWrapper _instance;
        #endregion variables

        #region properties
        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both passed the outer check from each creating one.
        /// </summary>
        internal static ExchangeManagementShellWrapper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (typeof(ExchangeManagementShellWrapper))
                    {
                        if (_instance == null)
                        {
                            _instance = new ExchangeManagementShellWrapper();
                        }
                    }
                }

                return _instance;
            }
        }
        #endregion properties

        #region constructors
        /// <summary>
        /// Does no work, so getting Instance never touches PowerShell; the runspace is built on the
        /// first command.
        /// </summary>
        private ExchangeManagementShellWrapper()
        {
        }
        #endregion constructors

        #region methods
        /// <summary>
        /// Registers the resolver before adding the snap-in, so Exchange assemblies the snap-in
        /// pulls in can be found outside the probing path.
        /// </summary>
        private void InitializeRunspace()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver;

            _runspaceConfig = RunspaceConfiguration.Create();
            System.Management.Automation.Runspaces.PSSnapInException snapinException = null;
            PSSnapInInfo info = null;

            Trace.WriteLine("InitializeRunspace >> 2007 >> Add snapin Microsoft.Exchange.Management.PowerShell.Admin");
            // If the 2007 snap-in is not registered, AddPSSnapIn throws and the catch tries the
            // 2010 snap-in; if that throws too, the exception leaves this method with _runspace
            // still null.
            try
            {
                info = _runspaceConfig.AddPSSnapIn("Microsoft.Exchange.Management.PowerShell.Admin", out snapinException);
            }
            catch
            {
                Trace.WriteLine("InitializeRunspace >> 2010 >> Add snapin Microsoft.Exchange.Management.PowerShell.E2010");
                info = _runspaceConfig.AddPSSnapIn("Microsoft.Exchange.Management.PowerShell.E2010", out snapinException);
            }

            Trace.WriteLine("InitializeRunspace >> info == null: " + (info == null).ToString());

            // The snap-in is loaded even when it reports a warning, so the runspace is opened
            // after the warning is traced.
            if (snapinException != null)
            {
                Trace.WriteLine("InitializeRunspace >> Warning: " + snapinException.Message);   
            }

            _runspace = RunspaceFactory.CreateRunspace(_runspaceConfig);
            _runspace.Open();

            Trace.WriteLine("InitializeRunspace >> Runspace initialized");
        }

        /// <summary>
        /// If initialisation threw, the exception reaches the caller and nothing is wrapped.
        /// </summary>
        private void InitializeRunspaceInvoke()
        {
            // Reuses a runspace already opened by a PipelineInvoke call rather than creating a
            // second one.
            if (_runspace == null)
            {
                InitializeRunspace();
            }

            _runspaceInvoke = new RunspaceInvoke(_runspace);
            
        }

        /// <summary>
        /// The string is run as a script, so it may hold a whole command line with parameters.
        /// </summary>
        public ICollection<PSObject> RunspaceInvoke(string EMSCommand)
        {
            if (_runspaceInvoke == null)
            {
                InitializeRunspaceInvoke();
            }

            return _runspaceInvoke.Invoke(EMSCommand);
        }

        /// <summary>
        /// The input objects are piped into the command as its pipeline input.
        /// </summary>
        public ICollection<PSObject> RunspaceInvoke(string EMSCommand, IEnumerable input)
        {
            if (_runspaceInvoke == null)
            {
                InitializeRunspaceInvoke();
            }

            return _runspaceInvoke.Invoke(EMSCommand, input);
        }

        /// <summary>
        /// errors receives the error records written during the run, in addition to the returned
        /// output.
        /// </summary>
        public ICollection<PSObject> RunspaceInvoke(string EMSCommand, IEnumerable input, out IList errors)
        {
            if (_runspaceInvoke == null)
            {
                InitializeRunspaceInvoke();
            }

            return _runspaceInvoke.Invoke(EMSCommand, input, out errors);
        }

        public ICollection<PSObject> RunspaceInvoke(string EMSCommand, out IList errors)
        {
            // Passes no pipeline input and forwards to the three-argument overload.
            return RunspaceInvoke(EMSCommand, (IEnumerable)null, out errors);
        }

        /// <summary>
        /// Commands run as one pipeline in collection order, each one's output feeding the next.
        /// Errors is the pipeline's error reader, to be read after this returns.
        /// </summary>
        public ICollection<PSObject> PipelineInvoke(Collection<Command> EMSCommands, out PipelineReader<object> Errors)
        {
            if (_runspace == null)
            {
                InitializeRunspace();
            }

            var pipeline = _runspace.CreatePipeline();

            foreach (var CurrentCommand in EMSCommands)
            {
                pipeline.Commands.Add(CurrentCommand);
            }

            ICollection<PSObject> ReturnedPSObject = pipeline.Invoke();
            Errors = pipeline.Error;
            pipeline = null;

            return ReturnedPSObject;
        }

        /// <summary>
        /// Same as the overload above but drops the error stream.
        /// </summary>
        public ICollection<PSObject> PipelineInvoke(Collection<Command> EMSCommands)
        {
            if (_runspace == null)
            {
                InitializeRunspace();
            }

            var pipeline = _runspace.CreatePipeline();
            
            foreach (var CurrentCommand in EMSCommands)
            {
                pipeline.Commands.Add(CurrentCommand);
            }

            return pipeline.Invoke();
        }

        /// <summary>
        /// Single-command form; Errors is again the pipeline's error reader.
        /// </summary>
        public ICollection<PSObject> PipelineInvoke(Command EMSCommand, out PipelineReader<object> Errors)
        {
            if (_runspace == null)
            {
                InitializeRunspace();
            }

            var pipeline = _runspace.CreatePipeline();
            pipeline.Commands.Add(EMSCommand);
            ICollection<PSObject> ReturnedPSObject = pipeline.Invoke();
            Errors = pipeline.Error;
            pipeline = null;

            return ReturnedPSObject;
        }

        public ICollection<PSObject> PipelineInvoke(Command EMSCommand)
        {
            if (_runspace == null)
            {
                InitializeRunspace();
            }

            var pipeline = _runspace.CreatePipeline();
            pipeline.Commands.Add(EMSCommand);

            return pipeline.Invoke();
        }

        /// <summary>
        /// Nulling both fields makes the next invoke call rebuild the runspace through
        /// InitializeRunspace.
        /// </summary>
        public void Dispose()
        {
            _runspace.Close();
            _runspace.Dispose();
            _runspaceInvoke = null;
            _runspace = null;
        }
        #endregion methods

        /// <summary>
        /// Returns MsiInstallPath with "bin" appended, so a value of D:\Exchange gives
        /// D:\Exchange\bin. When the key exists but the value is missing, the empty default yields
        /// just "bin". Returns null when neither key exists or when reading the registry throws.
        /// </summary>
        public static string ReadInstallationPath()
        {
            try
            {
                // FIRST SCENARIO - EXCHANGE 2010
                using (var key = Registry.LocalMachine.OpenSubKey(Exchange2010RegistryBase))
                {
                    if (key != null)
                    {
                        string msiInstallPath = (string)key.GetValue("MsiInstallPath", "");
                        msiInstallPath = Path.Combine(msiInstallPath, "bin");
                        Trace.WriteLine("MsiInstallPath for Exchange 2010 >> " + msiInstallPath);
                        return msiInstallPath;
                    }
                }

                // SECOND SCENARIO - EXCHANGE 2007
                using (var key = Registry.LocalMachine.OpenSubKey(Exchange2007RegistryBase))
                {
                    if (key != null)
                    {
                        string msiInstallPath = (string)key.GetValue("MsiInstallPath", "");
                        msiInstallPath = Path.Combine(msiInstallPath, "bin");
                        Trace.WriteLine("MsiInstallPath for Exchange 2007 >> " + msiInstallPath);
                        return msiInstallPath;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Handles only assembly names containing "Microsoft.Exchange"; for any other name it
        /// returns null and the runtime's normal failure follows.
        /// </summary>
        private static Assembly AssemblyResolver(object p, ResolveEventArgs args)
        {
            if (args.Name.Contains("Microsoft.Exchange"))
            {
                string dllPath = null;
                string exchangePath = ReadInstallationPath();

                Trace.WriteLine(string.Format("Exchange installation path: {0}", exchangePath));
                if (exchangePath == null)
                {
                    // FIRST SCENARIO - EXCHANGE 2007
                    var assemblyPath = @"C:\Program Files\Microsoft\Exchange Server\bin\";
                    // The simple name is taken before the first comma of the display name, so
                    // "Microsoft.Exchange.Data, Version=..., Culture=..." becomes
                    // Microsoft.Exchange.Data.dll.
                    dllPath = Path.Combine(assemblyPath, args.Name.Split(',')[0] + ".dll");
                    Trace.WriteLine("Path 1 >> " + dllPath);

                    if (!File.Exists(dllPath))
                    {
                        Trace.WriteLine("Path 1 >> doesn't exist");

                        // SECOND SCENARIO - EXCHANGE 2010
                        assemblyPath = @"C:\Program Files\Microsoft\Exchange Server\V14\Bin\";
                        dllPath = Path.Combine(assemblyPath, args.Name.Split(',')[0] + ".dll");
                        Trace.WriteLine("Path 2 >> " + dllPath);

                        if (!File.Exists(dllPath))
                        {
                            Trace.WriteLine("Path 2 >> doesn't exist");
                            dllPath = null;
                        }
                    }
                }
                else
                {
                    // The registry-derived folder is used without checking that the file exists
                    // there.
                    dllPath = Path.Combine(exchangePath, args.Name.Split(',')[0] + ".dll");
                }

                Trace.WriteLine("Just before LoadFrom >> Exists = " + File.Exists(dllPath));
                return Assembly.LoadFrom(dllPath);
            }

            return null;
        }
    }
}
