/*
 * Launches a program whose path, relative to the startup folder, comes from the Start element of
 * AppInformation\StartFile.xml. If that file is missing or fails to start, "true" is written to
 * AppInformation\IsRecovery.txt and the file named by the Recovery element is launched instead. If
 * neither is usable, a reinstall warning is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Xml.Linq;

namespace SystemIntegrityStarter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            string SFPathXML, StartPath, RecoveryPath, RecoveryFile;
            // Path.Combine gets one already concatenated string and returns it unchanged, so the
            // separators come only from the literals.
            SFPathXML = Path.Combine(Application.StartupPath + "\\AppInformation\\StartFile.xml");
            XDocument StartFileXML = XDocument.Load(SFPathXML);
            // Takes the first Start element anywhere in the document, and First throws if there is
            // none; its text is appended after a backslash, so it is read as relative to the
            // startup folder.
            StartPath = Path.Combine(Application.StartupPath + "\\" + (from Start in StartFileXML.Descendants("Start")
                                                                       select Start).First().Value);

            RecoveryPath = Path.Combine(Application.StartupPath + "\\" + (from Recovery in StartFileXML.Descendants("Recovery")
                                                                          select Recovery).First().Value);
            if (File.Exists(StartPath))
            {
                try
                {
                    // Any exception thrown here sends control to the recovery branch below.
                    Process.Start(StartPath);
                }
                catch
                {
                    // As when the main program is missing, recovery starts only if it exists;
                    // else the crash message is shown and no flag is written.
                    if (!File.Exists(RecoveryPath))
                    {
                        MessageBox.Show("This Application Is Crashed Please Reinstall", "Application Crashed",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    RecoveryFile = Path.Combine(Application.StartupPath + "\\AppInformation\\IsRecovery.txt");
                    File.WriteAllText(RecoveryFile, "true");
                    Process.Start(RecoveryPath);
                }
            }
            else if (File.Exists(RecoveryPath))
            {
                // The flag file is written before the recovery process is started.
                RecoveryFile = Path.Combine(Application.StartupPath + "\\AppInformation\\IsRecovery.txt");
                File.WriteAllText(RecoveryFile, "true");
                Process.Start(RecoveryPath);
            }
            else
                MessageBox.Show("This Application Is Crashed Please Reinstall", "Application Crashed",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
