// Stand-in for the .NET Framework's ClickOnce deployment API (System.Deployment.Application), written for this
// project over plain file copies. Only the members the program calls are here.
//
// app.config of the program, appSettings:
//   ClickOnceUpdateFolder  folder that holds the published program (absolute, or relative to the program's folder).
//                          Only when it is set does the program count as network-deployed. The update check compares
//                          the version of the running program (entry assembly) with the program of the same file name
//                          in that folder; the update copies the files of that folder over the program's own,
//                          the program's .config among them: the published .config names the same folder, or the
//                          updated program no longer counts as network-deployed.
// DataDirectory is %APPDATA%/<program name>, created on first use.
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;

namespace System.Deployment.Application
{
    public delegate void CheckForUpdateCompletedEventHandler(object sender, CheckForUpdateCompletedEventArgs e);

    /// <summary>
    /// Result of CheckForUpdateAsync. Reading it rethrows the error of a failed check.
    /// </summary>
    public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly bool _UpdateAvailable;
        private readonly Version _AvailableVersion;

        public CheckForUpdateCompletedEventArgs(Exception error, bool updateAvailable, Version availableVersion)
            : base(error, false, null)
        {
            _UpdateAvailable = updateAvailable;
            _AvailableVersion = availableVersion;
        }

        public bool UpdateAvailable
        {
            get { RaiseExceptionIfNecessary(); return _UpdateAvailable; }
        }

        public Version AvailableVersion
        {
            get { RaiseExceptionIfNecessary(); return _AvailableVersion; }
        }
    }

    public class ApplicationDeployment
    {
        public const string UPDATE_FOLDER_KEY = "ClickOnceUpdateFolder";

        private static ApplicationDeployment _CurrentDeployment;

        public event CheckForUpdateCompletedEventHandler CheckForUpdateCompleted;
        public event AsyncCompletedEventHandler UpdateCompleted;

        private readonly string _UpdateFolder;

        private ApplicationDeployment(string updateFolder)
        {
            _UpdateFolder = updateFolder;
        }

        private static string UpdateFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings[UPDATE_FOLDER_KEY];
                return string.IsNullOrEmpty(folder) ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            }
        }

        public static bool IsNetworkDeployed
        {
            get { return UpdateFolder != null; }
        }

        /// <summary>
        /// Throws when the program is not network-deployed.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                if (_CurrentDeployment == null)
                {
                    string folder = UpdateFolder;
                    if (folder == null)
                    {
                        throw new InvalidOperationException("The application is not network-deployed: " + UPDATE_FOLDER_KEY + " is not set.");
                    }
                    _CurrentDeployment = new ApplicationDeployment(folder);
                }
                return _CurrentDeployment;
            }
        }

        public string DataDirectory
        {
            get
            {
                string name = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
                return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name)).FullName;
            }
        }

        /// <summary>
        /// Compares the running program's version with the one in the update folder on a worker thread and raises
        /// CheckForUpdateCompleted on the caller's synchronization context.
        /// </summary>
        public void CheckForUpdateAsync()
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(delegate
            {
                CheckForUpdateCompletedEventArgs args;
                try
                {
                    Version available = AvailableVersion();
                    args = new CheckForUpdateCompletedEventArgs(null, available > Assembly.GetEntryAssembly().GetName().Version, available);
                }
                catch (Exception ex)
                {
                    args = new CheckForUpdateCompletedEventArgs(ex, false, null);
                }
                operation.PostOperationCompleted(delegate(object state)
                {
                    CheckForUpdateCompleted?.Invoke(this, (CheckForUpdateCompletedEventArgs)state);
                }, args);
            });
        }

        /// <summary>
        /// Copies the files of the update folder over the program's folder on a worker thread and raises UpdateCompleted
        /// on the caller's synchronization context.
        /// </summary>
        public void UpdateAsync()
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    CopyFiles(new DirectoryInfo(_UpdateFolder), AppDomain.CurrentDomain.BaseDirectory);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                operation.PostOperationCompleted(delegate(object state)
                {
                    UpdateCompleted?.Invoke(this, (AsyncCompletedEventArgs)state);
                }, new AsyncCompletedEventArgs(error, false, null));
            });
        }

        private Version AvailableVersion()
        {
            string exe = Path.Combine(_UpdateFolder, Path.GetFileName(Assembly.GetEntryAssembly().Location));
            return AssemblyName.GetAssemblyName(exe).Version;
        }

        private static void CopyFiles(DirectoryInfo source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (FileInfo file in source.GetFiles())
            {
                string destination = Path.Combine(target, file.Name);
                // The running program's files are mapped by the runtime: a new file takes the name, the old one stays
                // for the running process until it ends (writing over it in place breaks the running process).
                File.Delete(destination);
                file.CopyTo(destination);
            }
            foreach (DirectoryInfo directory in source.GetDirectories())
            {
                CopyFiles(directory, Path.Combine(target, directory.Name));
            }
        }
    }
}
