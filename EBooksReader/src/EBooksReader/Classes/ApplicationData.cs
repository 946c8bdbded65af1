using System;
using System.Reflection;
using System.IO;

namespace EBooksReader.Classes
{
    class ApplicationData
    {
        public static Guid AppGuid
        {
            get
            {
                Assembly assembly = Assembly.GetEntryAssembly();
                // Reads the GUID from the entry assembly, so the value belongs to whichever
                // executable started the process. Throws if there is no entry assembly or it
                // carries no GuidAttribute, because element [0] of an empty array is read.
                return new Guid(( (System.Runtime.InteropServices.GuidAttribute)assembly.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), true)[0] ).Value);
            }
        }
        // Returns the Guid value from the executing assembly's AssemblyInfo
        public static Guid AssemblyGuid
        {
            get
            {
                // Differs from AppGuid when this code is loaded from a library: the executing
                // assembly is the one holding this class, not the started executable.
                Assembly assembly = Assembly.GetExecutingAssembly();
                return new Guid(( (System.Runtime.InteropServices.GuidAttribute)assembly.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), true)[0]).Value);
            }
        }


        // Returns the local user data folder
        public static string UserDataFolder
        {
            get{
                // The GUID is read but the path does not use it. The lookup still runs and can
                // throw when the attribute is absent.
                Guid appGuid = ApplicationData.AppGuid;

                // Special folder Local Application Data
                string appPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                // Make the complete path
                string userDataPath = string.Format(@"{0}\{1}\",appPath, "RALBEREL EBookReader");

                return CheckDir(userDataPath);
            }
        }

        // Returns the roaming data folder
        public static string UserRoamingDataFolder
        {
            get{
                Guid appGuid = ApplicationData.AppGuid;

                // Special folder Application Data
                string appPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                // Make the complete path
                string userDataPath = string.Format(@"{0}\{1}\", appPath, "RALBEREL EBookReader");

                return CheckDir(userDataPath);
            }
        }

        // Returns the all users data folder
        public static string AllUsersDataFolder
        {
            get{
                Guid appGuid = ApplicationData.AppGuid;

                // Special folder Common Application Data
                string appPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // Make the complete path
                string userDataPath = string.Format(@"{0}\{1}\", appPath, "RALBEREL EBookReader");

                return CheckDir(userDataPath);
            }
        }

        /// <summary>
        /// Creates the folder on first use and returns the same path string unchanged.
        /// </summary>
        private static string CheckDir(string dir)
        {
            // Check if dir doesn't exist
            if( !Directory.Exists(dir) )
            {
                // Create the directory
                Directory.CreateDirectory(dir);
            }
            return dir;
        }
    }
}
