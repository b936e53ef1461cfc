/*
 * Keeps the application's persisted preferences and declares the shared delegates, enums and
 * interop types used elsewhere. AppSettings carries the stored fields: FromXML reads them by
 * XPath, each with a fallback value, and ToXML writes them back with XmlSerializer, so the two
 * stay in step only while the XPath names match the serialized element names. Settings wraps one
 * shared AppSettings value. Load creates it once and fills it from disk, the property setters mark
 * it dirty only on a real change, and Save writes the file only when something changed.
 */
namespace EvbeTra
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Security.Cryptography;
    using System.Xml;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    public delegate void RichTextBoxExChangedDelegate();
    public delegate void PasteDelegate();
    public delegate void AddNewPageDelegate();
    public delegate void DeletePageDelegate();
    public delegate void OpenPageDelegate( string name );
    public delegate void PropertiesPageDelegate();
    public delegate void PublishPageDelegate();

    /// <summary><para>
    /// SETTINGS - Handles application settings (such as window layout, and user preferences)</para>
    /// </summary>
    [Serializable]
    public struct AppSettings
    {
        public Size winSize;
        public Point winLocation;
        public string dataFolder;
        public bool minimizeToTray;
        public bool checkForUpdates;
        public int idleTimeout;
        public string defaultFont;
        public int defaultFontSize;

        /// <summary>
        /// Each XPath follows the element layout XmlSerializer produces for this struct: a root
        /// named AppSettings, one child per public field, and X/Y or Width/Height under the Point
        /// and Size fields. Renaming a field without changing its path makes that setting fall back
        /// to its default on every load.
        /// </summary>
        public static AppSettings FromXML( XmlDocument doc )
        {
            // An empty document gives null for every node, so each field takes the fallback passed
            // here. Settings.Load relies on this when the file is missing or cannot be parsed.
            AppSettings settings = new AppSettings();
            settings.winSize.Height = Utility.ToInt( doc.SelectSingleNode( "/AppSettings/winSize/Height" ), 0 );
            settings.winSize.Width = Utility.ToInt( doc.SelectSingleNode( "/AppSettings/winSize/Width" ), 0 );
            settings.winLocation.X = Utility.ToInt( doc.SelectSingleNode( "/AppSettings/winLocation/X" ), 0 );
            settings.winLocation.Y = Utility.ToInt( doc.SelectSingleNode( "/AppSettings/winLocation/Y" ), 0 );
            settings.dataFolder = Utility.ToString( doc.SelectSingleNode( "/AppSettings/dataFolder" ) );
            settings.minimizeToTray = Utility.ToBool( doc.SelectSingleNode( "/AppSettings/minimizeToTray" ), false );
            // The fallbacks are not uniform: update checks default to on, and idleTimeout and
            // defaultFontSize both default to 10.
            settings.checkForUpdates = Utility.ToBool( doc.SelectSingleNode( "/AppSettings/checkForUpdates" ), true );
            settings.idleTimeout = Utility.ToInt( doc.SelectSingleNode( "/AppSettings/idleTimeout" ), 10 );
            settings.defaultFont = Utility.ToString( doc.SelectSingleNode( "/AppSettings/defaultFont" ) );
            settings.defaultFontSize = Utility.ToInt( doc.SelectSingleNode( "/AppSettings/defaultFontSize" ), 10 ); 
            

            return settings;
        }

        /// <summary>
        /// The output goes back through FromXML on the next load, so new fields need a matching
        /// XPath there.
        /// </summary>
        public string ToXML()
        {
            StringWriter stringWriter = new StringWriter();
            System.Xml.Serialization.XmlSerializer serializer;
            serializer = new System.Xml.Serialization.XmlSerializer( typeof( AppSettings ) );
            serializer.Serialize( stringWriter, this );
            string xml = stringWriter.ToString();
            stringWriter.Close();

            return xml;
        }
    } 

    /// <summary>
    /// The static Load method is the only way to get an instance, because the constructor is
    /// private.
    /// </summary>
    internal class Settings
    {
        public System.Drawing.Point WinLocation
        {
            get
            {
                return appSettings.winLocation;
            }
            set
            {
                // Changing the field in place works because appSettings is a field. A struct
                // returned from a property would be a copy, and the change would be lost.
                if ( !appSettings.winLocation.Equals( value ) )
                {
                    appSettings.winLocation = value;
                    this.dirty = true;
                }
            }
        }

        public System.Drawing.Size WinSize
        {
            get
            {
                return appSettings.winSize;
            }
            set
            {
                if ( !appSettings.winSize.Equals( value ) )
                {
                    appSettings.winSize = value;
                    this.dirty = true;
                }
            }
        }

        public string DataFolder
        {
            get
            {
                return appSettings.dataFolder;
            }
            set
            {
                if ( appSettings.dataFolder != value )
                {
                    appSettings.dataFolder = value;
                    this.dirty = true;
                }
            }
        }

        public bool MinimizeToTray
        {
            get
            {
                return appSettings.minimizeToTray;
            }
            set
            {
                if ( appSettings.minimizeToTray != value )
                {
                    appSettings.minimizeToTray = value;
                    this.dirty = true;
                }
            }
        }

        public bool CheckForUpdates
        {
            get
            {
                return appSettings.checkForUpdates;
            }
            set
            {
                if ( appSettings.checkForUpdates != value )
                {
                    appSettings.checkForUpdates = value;
                    this.dirty = true;
                }
            }
        }

        public int IdleTimeout
        {
            get
            {
                return appSettings.idleTimeout;
            }
            set
            {
                if ( appSettings.idleTimeout != value )
                {
                    appSettings.idleTimeout = value;
                    this.dirty = true;
                }
            }
        }

        public string DefaultFont
        {
            get
            {
                return appSettings.defaultFont;
            }
            set
            {
                if ( appSettings.defaultFont != value )
                {
                    appSettings.defaultFont = value;
                    this.dirty = true;
                }
            }
        }

        public int DefaultFontSize
        {
            get
            {
                return appSettings.defaultFontSize;
            }
            set
            {
                if ( appSettings.defaultFontSize != value )
                {
                    appSettings.defaultFontSize = value;
                    this.dirty = true;
                }
            }
        }

        /// <summary>
        /// The comparison ignores case, so null, "", "anonymous" and "ANONYMOUS" all count as
        /// anonymous.
        /// </summary>
        public bool IsAnonymous
        {
            get
            {
                return ( string.IsNullOrEmpty(this.UserName ) || string.Compare(this.UserName, "Anonymous", true) == 0 );
            }
        }

        /// <summary>
        /// Token, UserName and PageNames live outside appSettings. Setting them never marks the
        /// object dirty, and Save never writes them.
        /// </summary>
        public string Token { get; set; }
        public string UserName { get; set; }
        public List<string> PageNames { get; set; }

        private static Settings settings;

        /// <summary>
        /// This flag is set only by the setters and cleared only after Save has written the file.
        /// </summary>
        private bool dirty;
        private AppSettings appSettings;

        private Settings()
        {
            this.Token = null;
            this.UserName = null;
            this.PageNames = new List<string>();
        }

        /// <summary>
        /// The first call builds the instance and reads the file, and later calls return that same
        /// object without reading the file again.
        /// </summary>
        public static Settings Load()
        {
            if ( settings == null )
            {
                settings = new Settings();
                settings.dirty = false;

                string filename = Settings.SettingsFilename();
                XmlDocument doc = new XmlDocument();
                // With no resolver, doc.Load does not fetch external resources such as DTDs named
                // in the file.
                doc.XmlResolver = null;
                if ( File.Exists( filename ) )
                {
                    try
                    {
                        using ( StreamReader sr = new StreamReader( filename ) )
                            doc.Load( sr );
                    }
                    catch ( Exception exc )
                    {
                        // A load failure is only logged. The empty document then gives default
                        // values rather than an exception.
                        Utility.LogMessage( typeof( Settings ), LogMessageSeverity.ErrorLogOnly, exc, "Unable to load existing settings XML file." );
                    }
                }
                settings.appSettings = AppSettings.FromXML(doc);
                // Page names are read from Utility each time this is called, not from the settings
                // file.
                settings.RefreshPageNames();
            }

            return settings;
        }


        public void Save()
        {
            // When nothing changed, no file is touched, so a first run with all defaults creates
            // no settings file.
            if ( this.dirty )
            {
                //Write it
                string settingsData = this.appSettings.ToXML();
                
                
                // StreamWriter replaces any existing file. If the write throws, dirty stays true,
                // so a later Save tries again.
                using ( StreamWriter sw = new StreamWriter( Settings.SettingsFilename() ) )
                    sw.Write( settingsData );

                this.dirty = false;
            }
        }

        public void RefreshPageNames()
        {
            this.PageNames = Utility.GetPageNames();
        }

        private static string SettingsFilename()
        {
            // Despite the .ini extension, the file holds the XML from ToXML.
            return Utility.GetCommonDataPath() + @"\settings.ini";
        }
    }

    public enum LicenseStates
    {
        Free = 0,
        Premium = 1,
        Expired = 2,
        Invalid = 3,
        None = 4
    }

    public interface ILicenseProvider
    {
        LicenseModel GetLicense();
        void SaveLicense( LicenseModel licenseInfo );
    }

    public enum PublishingService
    {
        /// <summary>
        /// Google_Docs becomes 2. No member has the value 0, so default(PublishingService) matches
        /// no named member.
        /// </summary>
        EvbeTra=1
        , Google_Docs
    }

    /// <summary>
    /// Subscription here has no member of the same name in the LicenseStates enum of this
    /// namespace.
    /// </summary>
    public enum LicenseType { Free, Premium, Subscription };

    public enum LogMessageSeverity
    {
        ErrorLogOnly
        , ErrorWithNotify
        , Info
        , Debug
    }

    struct Word
    {
        public string Value;
        public bool Found;
    }

    /// <summary>
    /// Sequential layout keeps the two fields in the order of the Win32 LASTINPUTINFO structure.
    /// For GetLastInputInfo, cbSize must be set to the structure's size before the call.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout( LayoutKind.Sequential )]
    struct LASTINPUTINFO
    {
        public uint cbSize;
        /// <summary>
        /// Receives the system tick count at the last user input.
        /// </summary>
        public uint dwTime;
    }
}
