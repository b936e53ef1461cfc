/*
 * Keeps saved logins keyed by service name in one shared instance that is read once from an
 * encrypted file in the data folder. Load creates the instance and fills it from the file on first
 * use. AddUpdateLogin changes an entry and rewrites the whole file through Save. Filename gives
 * the same path for reading and writing. Before encryption, each stored line has the form
 * service|username|password.
 */
using System.IO;
using System.Collections.Generic;
using System;

namespace EvbeTra
{
    class Credentials
    {
        private static Credentials credentials;

        private bool dirty;

        public Dictionary<string, Credential> Logins
        {
            get
            {
                return logins;
            }
        }

        private Dictionary<string, Credential> logins = new Dictionary<string, Credential>();


        private Credentials()
        {
        }

        /// <summary>
        /// Later calls return the cached instance without rereading the file, so the file is parsed
        /// at most once per process.
        /// </summary>
        public static Credentials Load()
        {
            if (credentials == null)
            {
                credentials = new Credentials();
                credentials.GetFields();
            }

            return credentials;
        }

        /// <summary>
        /// A missing, unreadable or empty file leaves the dictionary empty. Decryption or parsing
        /// errors are swallowed, and entries added before the failure are kept. A repeated service
        /// name makes Add throw, so every later line is dropped.
        /// </summary>
        private void GetFields()
        {
            string contents = String.Empty;

            // retrieve files
            try
            {
                using (StreamReader reader = new StreamReader(Filename()))
                {
                    contents = reader.ReadToEnd();
                }
            }
            catch
            {
            }

            if (contents.Length == 0)
                return;
            // divide into fields
            try
            {
                char[] separator = new char[] { '|', '\n' };
                using (StringReader configFile = new StringReader(
                    EncryptionServices.Decrypt(contents)))
                {
                    // this reads one full line at a time
                    string line;

                    while ((line = configFile.ReadLine()) != null)
                    {
                        // The password, the last field, keeps any '|' it holds.
                        string[] entry = line.Split(separator, 3);
                        // Lines with fewer than two '|' are skipped. For example, "mail|bob|x"
                        // gives service mail, username bob and password x.
                        if (entry.Length >= 3)
                        {
                            Credential cred = new Credential(entry[1], entry[2]);
                            credentials.logins.Add(entry[0], cred);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The encrypted text replaces the file's contents entirely. Lines follow the dictionary's
        /// key enumeration order.
        /// </summary>
        private void Save()
        {
            string contents;
            using (StringWriter writer = new StringWriter())
            {
                foreach (string key in logins.Keys)
                {
                    writer.WriteLine("{0}|{1}|{2}", key, logins[key].username, logins[key].password);
                }
                contents = writer.ToString();
            }

            // encrypt
            contents = EncryptionServices.Encrypt(contents);

            // write to file
            using (StreamWriter writer = new StreamWriter(Filename()))
            {
                writer.Write(contents);
            }
        }

        /// <summary>
        /// If the service already has this exact username and password, nothing is written.
        /// Otherwise the entry is changed or added, and the file is rewritten at once.
        /// </summary>
        public void AddUpdateLogin(string service, string username, string password)
        {
            Credential cred;
            if (logins.TryGetValue(service, out cred))
            {
                if (username.Equals(cred.username) && password.Equals(cred.password))
                    return;
                cred.username = username;
                cred.password = password;
            }
            else
            {
                cred = new Credential(username, password);
                logins.Add(service, cred);
            }
            Save();
        }

        /// <summary>
        /// The path is the current Settings data folder joined with a backslash, so loading and
        /// saving only find each other while that folder setting is unchanged.
        /// </summary>
        private static string Filename()
        {
            string folder = Settings.Load().DataFolder;
            return folder + @"\credentials.ini";
        }

    }
}
