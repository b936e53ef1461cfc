using System;
using System.IO;
using System.Reflection;
using Xunit;

// The program's classes keep single shared instances (Settings, License, Credentials).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvbeTra.Tests
{
    /// <summary>
    /// Gives each test a fresh, empty data folder and forgets the loaded licence.
    /// </summary>
    static class TestData
    {
        public static string NewDataFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "EvbeTra.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Settings.Load().DataFolder = folder;
            return folder;
        }

        /// <summary>
        /// Seeds the folder with the Init pages that ship beside the exe, as Utility.GetDataPath
        /// does for a new data folder (the test host's exe is not EvbeTra's).
        /// </summary>
        public static string NewSeededDataFolder()
        {
            string folder = NewDataFolder();
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Init")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            Settings.Load().RefreshPageNames();
            return folder;
        }

        /// <summary>
        /// Writes a page with the text as an editor would, and lists it in Settings.PageNames.
        /// </summary>
        public static Page WritePage(string name, string text, bool encrypted)
        {
            Page page = Page.Load(Utility.GetDataPath(name));
            using (RichTextBoxEx editor = new RichTextBoxEx())
            {
                editor.Text = text;
                editor.Modified = true;
                page.Encrypted = encrypted;
                page.Update(editor);
            }
            page.Save();
            Settings.Load().RefreshPageNames();
            return page;
        }

        /// <summary>
        /// A form's designer field.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static License LoadLicense(LicenseModel model)
        {
            typeof(License).GetField("license", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return License.Load(new LicenseProviderDummy(model));
        }
    }
}
