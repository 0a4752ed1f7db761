using System;
using System.Globalization;
using System.IO;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    /// <summary>
    /// Runs Program.Main of the built program (006's output, copied to a temporary folder) in an application domain of
    /// its own: there the program is the entry assembly, so its data path, app.config and V6 folder are its own.
    /// Write the settings files into Folder first, then Start; Dispose closes the program and removes the folder.
    /// </summary>
    public sealed class ProgramHost : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "program-" + Guid.NewGuid().ToString("N"));

        private AppDomain _Domain;
        private ProgramProbe _Probe;

        public ProgramHost()
        {
            // The program's messages follow the UI culture (Japanese, English for "en"): the tests read them in English
            // whatever the machine's language, here and in the program's domain (ProgramProbe.Start)
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo("en");
            string testsOutput = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string output = Path.GetFullPath(Path.Combine(testsOutput, "..", "..", "..", "006_SELRIVANApplicationsSELRIVANRemo", "bin", Path.GetFileName(testsOutput)));
            foreach (string file in Directory.GetFiles(output, "*", SearchOption.AllDirectories))
            {
                string target = Folder + file.Substring(output.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // The probe's assembly sits beside the program, so both find the program's own copies of the parts
            File.Copy(typeof(ProgramProbe).Assembly.Location, Path.Combine(Folder, Path.GetFileName(typeof(ProgramProbe).Assembly.Location)));
        }

        public string ProgramPath
        {
            get { return Path.Combine(Folder, "SELRIVANRemoteDesktop.exe"); }
        }

        public void WriteFile(string name, string text)
        {
            File.WriteAllText(Path.Combine(Folder, name), text);
        }

        /// <summary>
        /// Starts the program and waits until its main window shows; with waitForMainForm false (a start that asks for
        /// the settings-file password first) it returns at once.
        /// </summary>
        public ProgramProbe Start(bool waitForMainForm = true)
        {
            _Domain = AppDomain.CreateDomain("SELRIVANRemoteDesktop", null, new AppDomainSetup { ApplicationBase = Folder, ConfigurationFile = ProgramPath + ".config" });
            _Probe = (ProgramProbe)_Domain.CreateInstanceAndUnwrap(typeof(ProgramProbe).Assembly.FullName, typeof(ProgramProbe).FullName);
            _Probe.Start(ProgramPath);
            if (waitForMainForm && !_Probe.WaitForMainForm())
            {
                throw new TimeoutException("The main window did not show.");
            }
            return _Probe;
        }

        /// <summary>
        /// Closes the program and unloads its domain; the folder stays, so Start starts the program again over its files.
        /// </summary>
        public void Stop()
        {
            _Probe.Close();
            AppDomain.Unload(_Domain);
            _Domain = null;
        }

        public void Dispose()
        {
            if (_Domain != null)
            {
                _Probe.Close();
                AppDomain.Unload(_Domain);
            }
            Directory.Delete(Folder, true);
        }
    }
}
