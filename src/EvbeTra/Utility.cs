/*
 * Static helpers for the rest of the program. The XmlNode readers turn an optional node's text
 * into a value and fall back to a fixed or caller-supplied value instead of throwing. GetDataPath
 * finds the data folder of .lnp page files and index.xml, creating and seeding it as needed.
 * GetPageNames and LogMessage both go through GetDataPath, so either can trigger that setup on
 * first use. The remaining helpers do ASCII byte conversion, build dates from a version, ampersand
 * escaping and .bak copies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace EvbeTra
{
    class Utility
    {
        /// <summary>
        /// Returns DateTime.MinValue when the node is missing or its text cannot be parsed, so
        /// callers test for MinValue instead of catching exceptions.
        /// </summary>
        public static DateTime ToDateTime(XmlNode node)
        {
            DateTime dt = DateTime.MinValue;
            if (node!=null)
            {
                try
                {
                    dt = Convert.ToDateTime(node.InnerText);
                }
                catch
                {
                }
            }
            return dt;
        }

        /// <summary>
        /// A missing node and an empty element both give String.Empty, never null.
        /// </summary>
        public static string ToString(XmlNode node)
        {
            string s = String.Empty;
            if (node != null)
            {
                s = node.InnerText;
            }
            return s;
        }

        /// <summary>
        /// Any text not in a Guid format, including empty text, yields Guid.Empty.
        /// </summary>
        public static Guid ToGuid(XmlNode node)
        {
            Guid g = Guid.Empty;
            if (node != null)
            {
                try
                {
                    g = new Guid(node.InnerText);
                }
                catch
                {
                }
            }
            return g;
        }

        /// <summary>
        /// Convert.ToBoolean accepts only "True" or "False" in any case; text such as "1" or "yes"
        /// throws and leaves defaultValue.
        /// </summary>
        public static bool ToBool(XmlNode node, bool defaultValue)
        {
            bool b = defaultValue;
            if (node != null)
            {
                try
                {
                    b = Convert.ToBoolean(node.InnerText);
                }
                catch
                {
                }
            }
            return b;
        }

        /// <summary>
        /// Non-numeric text, empty text or a value outside the Int32 range leaves defaultValue,
        /// e.g. "abc" with default 5 returns 5.
        /// </summary>
        public static int ToInt(XmlNode node, int defaultValue)
        {
            int i = defaultValue;
            if (node != null)
            {
                try
                {
                    i = Convert.ToInt32(node.InnerText);
                }
                catch
                {
                }
            }
            return i;
        }

        /// <summary>
        /// Portable mode keeps data beside the executable; otherwise an EvbeTra folder under the
        /// machine-wide application data folder is used.
        /// </summary>
        public static string GetCommonDataPath()
        {
            string dataPath;
            if (EvbeTra.Properties.Settings.Default.Portable)
            {
                dataPath = Application.StartupPath;
            }
            else
            {
                dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\EvbeTra";
                
                //create evbetra common app data folder if it does not already exist
                if (!Directory.Exists(dataPath))
                {
                    // Only a newly created folder gets the rule granting the Users group full
                    // control, inherited by subfolders and files; an existing folder keeps its
                    // current rights.
                    Directory.CreateDirectory(dataPath);
                    DirectoryInfo di = new DirectoryInfo(dataPath);
                    System.Security.AccessControl.DirectorySecurity ds = di.GetAccessControl();
                    ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Users", System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
                    di.SetAccessControl(ds);

                }
            }

            return dataPath;
        }


        //generate the file path of the requested page
        public static string GetDataPath(string name)
        {
            // A DataFolder already in the settings wins; when it is empty, the common path is
            // computed, stored and written back via Save.
            Settings s = Settings.Load();
            if (String.IsNullOrEmpty(s.DataFolder))
            {
                s.DataFolder = Utility.GetCommonDataPath();
                s.Save();
            }

            // A configured folder that no longer exists is recreated with the same Users rule as
            // GetCommonDataPath.
            if (!Directory.Exists(s.DataFolder))
            {
                Directory.CreateDirectory(s.DataFolder);
                DirectoryInfo di = new DirectoryInfo(s.DataFolder);
                System.Security.AccessControl.DirectorySecurity ds = di.GetAccessControl();
                ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Users", System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
                di.SetAccessControl(ds);
            }

            string[] files = Directory.GetFiles(s.DataFolder, "*.lnp");

            // With no .lnp files present, templates are copied from an Init folder next to the
            // executable, or from the executable's own folder when Init is absent. Because this
            // check runs on every call, deleting all pages makes the next call copy the templates
            // back.
            if (files.Length == 0)
            {
                string assemblyFolder = Path.GetDirectoryName(Application.ExecutablePath);
                string initFolder = assemblyFolder + Path.DirectorySeparatorChar + "Init";

                if (!Directory.Exists(initFolder))
                {
                    initFolder = assemblyFolder;
                }

                string[] templateFiles = Directory.GetFiles(initFolder, "*.lnp");

                foreach (string templateFile in templateFiles)
                {
                    Utility.FileCopy(templateFile, s.DataFolder);
                }

                // FileCopy ignores failures, so a missing template index.xml is skipped and an
                // existing index.xml in the data folder is kept.
                Utility.FileCopy(initFolder + Path.DirectorySeparatorChar + "index.xml", s.DataFolder);
            }


            // A null or empty name returns the folder itself; name "Home" gives
            // DataFolder\Home.lnp.
            if (String.IsNullOrEmpty(name))
            {
                return s.DataFolder;
            }
            else
            {                
                return s.DataFolder +  @"\" + name + ".lnp";
            }
        }

        /// <summary>
        /// Never overwrites; any copy failure, not only an existing target, is ignored.
        /// </summary>
        private static void FileCopy(string filename, string destDirectory)
        {
            string destFile = destDirectory + Path.DirectorySeparatorChar + Path.GetFileName(filename);
            try
            {
                File.Copy(filename, destFile);
            }
            catch
            {
                //overwrite error may occur if file exists
            }
        }

        /// <summary>
        /// Names are the .lnp file names without extension.
        /// </summary>
        public static List<string> GetPageNames()
        {
            List<string> files = new List<string>();
            string[] fileNames = Directory.GetFiles(Utility.GetDataPath(null), "*.lnp");
            foreach (string fileName in fileNames)
            {
               files.Add(Path.GetFileNameWithoutExtension(fileName));
            }
            return files;
        }

        /// <summary>
        /// msg is a String.Format pattern filled from vars. Only ErrorWithNotify shows a modal box,
        /// and it does so before logging.
        /// </summary>
        public static void LogMessage(Type type, LogMessageSeverity sev, Exception ex, string msg, params object[] vars)
        {
            string message = String.Format(msg, vars);

            if (sev == LogMessageSeverity.ErrorWithNotify)
            {
                MessageBox.Show(message, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // The log file name carries the date as yyyyMMdd, giving one appended file per
                // day; any failure while writing it is swallowed.
                string logFile = Path.Combine(Utility.GetDataPath(null), "ErrorLog" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                using (StreamWriter sw = new StreamWriter(logFile, true))
                {
                    sw.WriteLine(DateTime.Now);
                    sw.WriteLine(message);
                    if (ex != null)
                    {
                        sw.WriteLine(ex.ToString());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ASCII only: characters outside 0–127 become '?' and are lost.
        /// </summary>
        public static byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }
        
        public static string ByteArrayToStr(byte[] bytes)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetString(bytes);
        }

        /// <summary>
        /// Build counts days and Revision counts two-second steps, since 20,000,000 ticks of 100 ns
        /// make two seconds. The total is moved forward 1999 years from DateTime's origin and then
        /// back one day. For example, Build 10 and Revision 1800 add 10 days and one hour to that
        /// base.
        /// </summary>
        public static DateTime DateCompiled(Version v)
        {
            DateTime dt = new DateTime(v.Build * TimeSpan.TicksPerDay + v.Revision * 20000000L).AddYears(1999);
            return dt.Subtract(new TimeSpan(1,0,0,0));
        }
 
        /// <summary>
        /// Only &amp; is replaced; ucIndex.FormatNode writes page names through this, and
        /// AddChildren reverses it with Unescape.
        /// </summary>
        public static string Escape(string rawString)
        {
            return rawString.Replace("&","&amp;");
        }

        public static string Unescape(string encodedString)
        {
            return encodedString.Replace("&amp;", "&");
        }

        /// <summary>
        /// Overwrites any older .bak and ignores errors such as a missing source. ucIndex.Save
        /// calls this before rewriting the index, and ucIndex.Load reads the .bak when the index
        /// fails.
        /// </summary>
        public static void BackupFile(string filename)
        {
            try
            {
                File.Copy(filename, filename + ".bak", true);            
            }
            catch
            {
            }
        }
    }
}
