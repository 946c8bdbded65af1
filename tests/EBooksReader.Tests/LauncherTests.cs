/*
 * Runs the launcher executable under mono inside a temporary folder holding an AppInformation
 * subfolder and a StartFile.xml that names a start script and a recovery script. Each script only
 * touches a marker file named after itself, so the tests learn which one ran from those files, and
 * also check whether the launcher wrote IsRecovery.txt.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace EBooksReader.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// Each instance gets its own folder named with a new Guid, so tests do not share scripts
        /// or marker files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));

        public LauncherTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "AppInformation"));
            File.Copy(Path.Combine(TestSupport.BinFolder, "SystemIntegrityStarter.exe"), Path.Combine(folder, "SystemIntegrityStarter.exe"));
            File.WriteAllText(Path.Combine(folder, "AppInformation", "StartFile.xml"),
                "<StartFile><Start>start.sh</Start><Recovery>recovery.sh</Recovery></StartFile>");
        }

        /// <summary>
        /// A program for the launcher to start: it leaves a file named after itself.
        /// </summary>
        private void WriteProgram(string name)
        {
            string path = Path.Combine(folder, name + ".sh");
            File.WriteAllText(path, "#!/bin/sh\ntouch \"" + Path.Combine(folder, name + ".ran") + "\"\n");
            // Marks the script executable and waits for chmod to finish before the launcher can
            // try to run it.
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        }

        private void RunLauncher()
        {
            TestSupport.StartMono(Path.Combine(folder, "SystemIntegrityStarter.exe"), string.Empty).WaitForExit();
        }

        [Fact]
        public void StartsTheStartProgram()
        {
            WriteProgram("start");
            WriteProgram("recovery");

            RunLauncher();

            // WaitFor polls up to 100 times at 100 ms, about ten seconds, because the script may
            // finish after the launcher exits; it returns without failing, leaving the assertion
            // below to report a timeout.
            TestSupport.WaitFor(() => File.Exists(Path.Combine(folder, "start.ran")));
            Assert.True(File.Exists(Path.Combine(folder, "start.ran")));
            Assert.False(File.Exists(Path.Combine(folder, "recovery.ran")));
            Assert.False(File.Exists(Path.Combine(folder, "AppInformation", "IsRecovery.txt")));
        }

        [Fact]
        public void StartsRecoveryWhenStartIsMissing()
        {
            // Only the recovery script is written, so the start entry names a file that does not
            // exist.
            WriteProgram("recovery");

            RunLauncher();

            TestSupport.WaitFor(() => File.Exists(Path.Combine(folder, "recovery.ran")));
            Assert.True(File.Exists(Path.Combine(folder, "recovery.ran")));
            Assert.Equal("true", File.ReadAllText(Path.Combine(folder, "AppInformation", "IsRecovery.txt")));
        }
    }
}
