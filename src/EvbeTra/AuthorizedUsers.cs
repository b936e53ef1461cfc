using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;

namespace EvbeTra
{
    /// <summary>
    /// Single shared list of the users allowed to read encrypted pages, and the master key those
    /// pages are encrypted with. Kept encrypted in users.ini: the master key on the first line, one
    /// user name on each line after it.
    /// </summary>
    class AuthorizedUsers
    {
        private static AuthorizedUsers authorizedUsers;

        private List<string> users = new List<string>();

        public string Master { get; private set; }

        private AuthorizedUsers()
        {
        }

        /// <summary>
        /// Without a file, a new random master key is made with the current Windows user as the one
        /// authorised user, and stored.
        /// </summary>
        public static AuthorizedUsers Load()
        {
            if (authorizedUsers == null)
            {
                authorizedUsers = new AuthorizedUsers();

                if (File.Exists(Filename()))
                {
                    string[] lines = EncryptionServices.Decrypt(File.ReadAllText(Filename())).Split('\n');
                    authorizedUsers.Master = lines[0];
                    for (int i = 1; i < lines.Length; i++)
                    {
                        if (lines[i].Length > 0)
                            authorizedUsers.users.Add(lines[i]);
                    }
                }
                else
                {
                    byte[] key = new byte[32];
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    {
                        rng.GetBytes(key);
                    }
                    authorizedUsers.Master = Convert.ToBase64String(key);
                    authorizedUsers.users.Add(WindowsIdentity.GetCurrent().Name);
                    authorizedUsers.Save();
                }
            }

            return authorizedUsers;
        }

        public bool Authenticate(string name)
        {
            return users.Exists(user => string.Compare(user, name, true) == 0);
        }

        private void Save()
        {
            string contents = Master + "\n" + string.Join("\n", users.ToArray());
            File.WriteAllText(Filename(), EncryptionServices.Encrypt(contents));
        }

        private static string Filename()
        {
            return Utility.GetCommonDataPath() + @"\users.ini";
        }
    }
}
