/*
 * Writes exception reports to the Windows event log as Error entries. Each Publish overload builds
 * the report text with BuildLogMessage and writes it under the source "strEventLogName:source",
 * where source comes from SourceName or from the caller. When strEventLogName is set and that log
 * does not exist, the log is created with this source before writing; when strEventLogName is
 * empty, Log is left unset. strEventLogName and SourceName are shared static settings, so they
 * take effect only when set before Publish is called.
 */
using System;

using System.Linq;
using System.Text;

using System.Reflection;
using System.Threading;
using System.Security;
using System.Security.Principal;
using System.Diagnostics;

public static class ExceptionManager
{
    /// <summary>
    /// Empty means SourceName derives its value from the executing assembly.
    /// </summary>
    private static string strSourceName = string.Empty;

    public static string strEventLogName = string.Empty;

    /// <summary>
    /// The fallback is recomputed on each read and never stored: "MyLib, Version=..., Culture=..."
    /// yields the text before the first comma, "MyLib".
    /// </summary>
    public static string SourceName
    {
        get
        {
            if (string.IsNullOrEmpty(strSourceName))
            {
                String assemblyName = Assembly.GetExecutingAssembly().FullName;
                return assemblyName.Substring(0, assemblyName.IndexOf(','));
            }
            else
                return strSourceName;
        }
        set { strSourceName = value; }
    }

    /// <summary>
    /// Builds three sections: machine and identity details, the exception's own fields, and its
    /// stack trace. InnerException is not written, so only the outermost exception appears.
    /// TimeStamp is local time formatted with the current culture.
    /// </summary>
    private static string BuildLogMessage(Exception exception)
    {
        StringBuilder messageBuilder = new StringBuilder();

        messageBuilder.Append("General Information ");
        messageBuilder.Append("\n*********************************************");
        messageBuilder.Append("\nMachineName: ");
        messageBuilder.Append(Environment.MachineName);
        messageBuilder.Append("\nTimeStamp: ");
        messageBuilder.Append(DateTime.Now.ToString());
        messageBuilder.Append("\nFullName: ");
        messageBuilder.Append(Assembly.GetExecutingAssembly().FullName);
        messageBuilder.Append("\nAppDomainName: ");
        messageBuilder.Append(AppDomain.CurrentDomain.FriendlyName);
        messageBuilder.Append("\nThreadIdentity: ");
        messageBuilder.Append(Thread.CurrentPrincipal.Identity.Name);
        messageBuilder.Append("\nWindowsIdentity: ");
        messageBuilder.Append(WindowsIdentity.GetCurrent().Name);

        messageBuilder.Append("\n\nException Information\n");
        messageBuilder.Append("*********************************************");
        messageBuilder.Append("\nException Type: ");
        messageBuilder.Append(exception.GetType().FullName);
        messageBuilder.Append("\nMessage: ");
        messageBuilder.Append(exception.Message);
        messageBuilder.Append("\nTargetSite: ");
        messageBuilder.Append(exception.TargetSite);
        messageBuilder.Append("\nHelpLink: ");
        messageBuilder.Append(exception.HelpLink);
        messageBuilder.Append("\nSource: ");
        messageBuilder.Append(exception.Source);

        messageBuilder.Append("\n\nStackTrace Information\n");
        messageBuilder.Append("*********************************************\n");
        messageBuilder.Append(exception.StackTrace);
        return messageBuilder.ToString();
    }


    /// <summary>
    /// A null or empty note throws ArgumentNullException, with "note Is Required" passed as the
    /// parameter name. Otherwise the Note section follows the stack trace.
    /// </summary>
    private static string BuildLogMessage(Exception exception, string note)
    {
        if (string.IsNullOrEmpty(note))
        {
            throw new ArgumentNullException("note Is Required");
        }

        StringBuilder messageBuilder = new StringBuilder();

        messageBuilder.Append(BuildLogMessage(exception));

        if (!string.IsNullOrEmpty(note))
        {
            messageBuilder.Append("\n\nNote\n");
            messageBuilder.Append("*********************************************\n");
            messageBuilder.Append(note);
        }

        return messageBuilder.ToString();
    }

    /// <summary>
    /// Uses the SourceName property, so the assembly-derived name applies when no name was set.
    /// </summary>
    public static void Publish(Exception exception)
    {
        EventLog systemLog = new EventLog();

        string message = BuildLogMessage(exception);

        systemLog.Source = string.Format("{0}:{1}", strEventLogName, SourceName);

        if (!string.IsNullOrEmpty(strEventLogName))
        {
            // Exists checks for the log by name, and CreateEventSource registers the source and
            // creates the log; this can throw when the process lacks rights to register it.
            if (!EventLog.Exists(strEventLogName))
            {
                EventLog.CreateEventSource(string.Format("{0}:{1}", strEventLogName, SourceName), strEventLogName);
            }

            systemLog.Log = strEventLogName;
        }

        systemLog.WriteEntry(message, EventLogEntryType.Error);
        systemLog.Dispose();
    }


    /// <summary>
    /// Same steps as Publish(Exception), but the caller's sourceName replaces SourceName both in
    /// the entry source and in source registration.
    /// </summary>
    public static void Publish(Exception exception, string sourceName)
    {
        EventLog systemLog = new EventLog();

        string message = BuildLogMessage(exception);

        systemLog.Source = string.Format("{0}:{1}", strEventLogName, sourceName);

        if (!string.IsNullOrEmpty(strEventLogName))
        {
            if (!EventLog.Exists(strEventLogName))
            {
                EventLog.CreateEventSource(string.Format("{0}:{1}", strEventLogName, sourceName), strEventLogName);
            }

            systemLog.Log = strEventLogName;
        }

        systemLog.WriteEntry(message, EventLogEntryType.Error);
        systemLog.Dispose();
    }

    /// <summary>
    /// Adds the Note section; a null or empty note throws in BuildLogMessage before any event log
    /// work starts.
    /// </summary>
    public static void Publish(Exception exception, string sourceName, string note)
    {
        EventLog systemLog = new EventLog();

        string message = BuildLogMessage(exception, note);

        systemLog.Source = string.Format("{0}:{1}", strEventLogName, sourceName);

        if (!string.IsNullOrEmpty(strEventLogName))
        {
            if (!EventLog.Exists(strEventLogName))
            {
                EventLog.CreateEventSource(string.Format("{0}:{1}", strEventLogName, sourceName), strEventLogName);
            }

            systemLog.Log = strEventLogName;
        }

        systemLog.WriteEntry(message, EventLogEntryType.Error);
        systemLog.Dispose();
    }
}
