/*
 * Application settings kept in one lazily created instance and saved as a hand-built binary file
 * under the user's local application data folder. Each property setter raises a modified flag only
 * when the value actually changes, and SaveSettings writes only when that flag is set or a save is
 * forced. LoadSettings reads into a temporary instance through ReadFrom and then copies every
 * field across, so a read that fails partway leaves the live values untouched. WriteTo and
 * ReadFrom must list the fields in the same order and with the same types, because the file holds
 * no field names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace SpellSpeak.Models
{
    [Serializable()]
    public class Settings
    {
        /// <summary>
        /// The single shared instance, built on the first access to Instance.
        /// </summary>
        [NonSerialized] private static Settings _instance = null;
        /// <summary>
        /// Guards the lazy creation so that two threads cannot each build an instance.
        /// </summary>
        [NonSerialized] private static readonly object _locker = new object();
        /// <summary>
        /// Message from the last failed LoadSettings: either the missing-file note or the caught
        /// exception's message.
        /// </summary>
        [NonSerialized] private string _error;
        /// <summary>
        /// Raised by any setter whose value really changes. SaveSettings skips writing while it is
        /// false unless forced, and only the constructor sets it false.
        /// </summary>
        [NonSerialized] private bool _modified;

        /****************************
         * Serialized Members       *
         ****************************/
        protected Point _location;      // stored with settings
        protected string _lastLoaded;

        protected bool _skipSplash;

        protected bool _autoListen;
        protected bool _autoSave;
        protected bool _tellMe;
        protected bool _autoAHK;

        protected string _ahkLoc;
        protected string _ahkScript;
        protected bool _useTTS;
        protected string _ttsName;
        protected int _ttsVol;
        protected int _ttsRate;
        protected bool _focusFrame;

        /// <summary>
        /// X and Y are compared separately, so moving to the same point does not mark the settings
        /// modified.
        /// </summary>
        public Point Location
        {
            get
            {
                return _location;
            }
            set
            {
                if (_location.X != value.X || _location.Y != value.Y)
                {
                    _location = value;
                    _modified = true;
                }
            }
        }

        public bool AutoListen
        {
            get
            {
                return _autoListen;
            }
            set
            {
                if (_autoListen != value)
                {
                    _autoListen = value;
                    _modified = true;
                }
            }
        }

        public bool AutoSave
        {
            get
            {
                return _autoSave;
            }
            set
            {
                if (_autoSave != value)
                {
                    _autoSave = value;
                    _modified = true;
                }
            }
        }
        public bool TellMe
        {
            get
            {
                return _tellMe;
            }
            set
            {
                if (_tellMe != value)
                {
                    _tellMe = value;
                    _modified = true;
                }
            }
        }

        public bool AutoAHK
        {
            get
            {
                return _autoAHK;
            }
            set
            {
                if (_autoAHK != value)
                {
                    _autoAHK = value;
                    _modified = true;
                }
            }
        }

        /// <summary>
        /// String comparison here is by value. Null and "" count as different, so assigning "" over
        /// null marks the settings modified.
        /// </summary>
        public string AHKLocation
        {
            get
            {
                return _ahkLoc;
            }
            set
            {
                if (_ahkLoc != value)
                {
                    _ahkLoc = value;
                    _modified = true;
                }
            }
        }

        public string AHKScript
        {
            get
            {
                return _ahkScript;
            }
            set
            {
                if (_ahkScript != value)
                {
                    _ahkScript = value;
                    _modified = true;
                }
            }
        }

        public bool UseTTS
        {
            get
            {
                return _useTTS;
            }
            set
            {
                if (_useTTS != value)
                {
                    _useTTS = value;
                    _modified = true;
                }
            }
        }
        public string TTSName 
        { 
            get
            {
                return _ttsName;
            }
            set
            {
                if (_ttsName != value)
                {
                    _ttsName = value;
                    _modified = true;
                }
            }
        }
        public int TTSVolume 
        {
            get
            {
                return _ttsVol;
            }
            set
            {
                if (_ttsVol != value)
                {
                    _ttsVol = value;
                    _modified = true;
                }
            }
        }

        public int TTSRate 
        { 
            get
            {
                return _ttsRate;
            }
            set
            {
                if (_ttsRate != value)
                {
                    _ttsRate = value;
                    _modified = true;
                }
            }
        }

        public bool FocusFrame
        {
            get
            {
                return _focusFrame;
            }
            set
            {
                if (_focusFrame != value)
                {
                    _focusFrame = value;
                    _modified = true;
                }
            }
        }

        /// <summary>
        /// Set only by LoadSettings. FirstRun is true when no data file exists, and Loaded is true
        /// once the file is found, even if reading it then fails.
        /// </summary>
        public bool FirstRun { get; protected set; }
        public bool Loaded { get; protected set; }

        /// <summary>
        /// Null and empty both read back as an empty string. The setter compares the raw field,
        /// though, so assigning "" when the field is null still counts as a change.
        /// </summary>
        public string LastLoaded
        {
            get
            {
                if (!string.IsNullOrEmpty(_lastLoaded))
                {
                    return _lastLoaded;
                }
                return string.Empty;
            }
            set
            {
                if (_lastLoaded != value)
                {
                    _lastLoaded = value;
                    _modified = true;
                }
            }
        }
        public bool SkipSplash
        {
            get
            {
                return _skipSplash;
            }
            set
            {
                if (_skipSplash != value)
                {
                    _skipSplash = value;
                    _modified = true;
                }
            }
        }

        /***************************************************************************
         *  Singleton Implementation                                               *
         ***************************************************************************/

        // Private constructor for singleton implementation
        private Settings()
        {
            // Starts empty rather than null. A load may replace it with null if the file stored no
            // value.
            _lastLoaded = "";
            _modified = false;
        }

        /// <summary>
        /// Every access takes the lock, not only the first. Once created, the same instance is
        /// returned for every later call.
        /// </summary>
        public static Settings Instance
        {
            get
            {
                lock (_locker)
                {
                    if (_instance == null)
                    {
                        _instance = new Settings();
                    }
                    return _instance;
                }
            }
        }

        public bool LoadSettings()
        {   // Load Settings as well as Location
            Stream stream = null;   // holds incoming file

            string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // This is the same path SaveSettings writes:
            // LocalApplicationData\SpellSpeak\SpellSpeak.dat.
            string file = Path.Combine(data, "SpellSpeak", "SpellSpeak.dat");

            // A missing file returns false without touching any field. Settings then keep their
            // defaults: false and zero values, null strings except LastLoaded, and Location at
            // 0,0.
            if (!File.Exists(file))
            {   // First Run
                FirstRun = true;
                _error = "App data not found.";
                return false;
            }
            else
            {
                // Loaded is set before the read is attempted, so it stays true even when the read
                // below throws and the method returns false.
                FirstRun = false;
                Loaded = true;
            }

            try
            {
                // FileShare.Read lets other readers open the file at the same time but blocks
                // writers while this stream is open.
                stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                // Reading into a throwaway instance means a short or malformed file throws, for
                // example with EndOfStreamException, before any live field is changed.
                Settings temp = ReadFrom(new BinaryReader(stream));
                // Fields are assigned directly, bypassing the setters, so loading leaves the
                // modified flag as it was.
                _lastLoaded = temp._lastLoaded;
                _skipSplash = temp._skipSplash;
                _autoListen = temp._autoListen;
                _autoSave = temp._autoSave;
                _tellMe = temp._tellMe;
                _autoAHK = temp._autoAHK;
                _ahkLoc = temp._ahkLoc;
                _ahkScript = temp._ahkScript;
                _useTTS = temp._useTTS;
                _ttsName = temp._ttsName;
                _ttsVol = temp._ttsVol;
                _ttsRate = temp._ttsRate;
                _focusFrame = temp._focusFrame;
                _location = temp._location;
            }
            catch (Exception e)
            {   // General Exception
                // Any failure, such as a truncated file or denied access, is stored in _error and
                // reported as false instead of being thrown.
                _error = e.Message;
                return false;
            }
            finally
            {   // close regardless
                // stream is still null if the FileStream constructor itself threw, hence the
                // check. Closing the stream releases the file, even though the BinaryReader is not
                // closed separately.
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Errors here are not caught, unlike in LoadSettings. A failure to create the folder or
        /// the file throws to the caller.
        /// </summary>
        public void SaveSettings(bool forceSave = false)
        {
            if (!_modified && !forceSave)
            {
                return; // nothing changed 
            }

            string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string dir = Path.Combine(data, "SpellSpeak");
            // The folder must exist first, because FileMode.Create creates the file but not its
            // parent directory.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            string file = Path.Combine(data, "SpellSpeak", "SpellSpeak.dat");

            // FileMode.Create truncates an existing file, and FileShare.None keeps other handles
            // out while the new contents are written. The using block closes the file after
            // WriteTo flushes.
            using (Stream stream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                WriteTo(new BinaryWriter(stream));
            }
        }

        // Settings are stored field by field in a fixed order
        private void WriteTo(BinaryWriter writer)
        {
            // The layout is LastLoaded; five booleans (skip splash, auto listen, auto save, tell
            // me, auto AHK); AHK location and script; use TTS; voice name; volume and rate as
            // 4-byte ints; focus frame; then location X and Y. ReadFrom must match this sequence
            // exactly. A file written with a different field list will be misread or end early,
            // and LoadSettings then returns false.
            WriteString(writer, _lastLoaded);
            writer.Write(_skipSplash);
            writer.Write(_autoListen);
            writer.Write(_autoSave);
            writer.Write(_tellMe);
            writer.Write(_autoAHK);
            WriteString(writer, _ahkLoc);
            WriteString(writer, _ahkScript);
            writer.Write(_useTTS);
            WriteString(writer, _ttsName);
            writer.Write(_ttsVol);
            writer.Write(_ttsRate);
            writer.Write(_focusFrame);
            writer.Write(_location.X);
            writer.Write(_location.Y);
            // Flush pushes any buffered bytes into the file stream before the caller's using block
            // closes it.
            writer.Flush();
        }

        private static Settings ReadFrom(BinaryReader reader)
        {
            // The private constructor sets _lastLoaded to empty, and every serialized field is
            // then overwritten from the reader in write order.
            Settings temp = new Settings();
            temp._lastLoaded = ReadString(reader);
            temp._skipSplash = reader.ReadBoolean();
            temp._autoListen = reader.ReadBoolean();
            temp._autoSave = reader.ReadBoolean();
            temp._tellMe = reader.ReadBoolean();
            temp._autoAHK = reader.ReadBoolean();
            temp._ahkLoc = ReadString(reader);
            temp._ahkScript = ReadString(reader);
            temp._useTTS = reader.ReadBoolean();
            temp._ttsName = ReadString(reader);
            temp._ttsVol = reader.ReadInt32();
            temp._ttsRate = reader.ReadInt32();
            temp._focusFrame = reader.ReadBoolean();
            // X is read before Y to match the order in WriteTo.
            int x = reader.ReadInt32();
            int y = reader.ReadInt32();
            temp._location = new Point(x, y);
            return temp;
        }

        /// <summary>
        /// Writes a one-byte presence flag, then the string only when it is present, so null
        /// survives a round trip. For example, null becomes the single byte false, while "" becomes
        /// true followed by a length prefix of 0.
        /// </summary>
        private static void WriteString(BinaryWriter writer, string value)
        {
            writer.Write(value != null);
            if (value != null)
            {
                writer.Write(value);
            }
        }

        private static string ReadString(BinaryReader reader)
        {
            // Mirrors WriteString: a false flag returns null without reading any further bytes.
            return reader.ReadBoolean() ? reader.ReadString() : null;
        }
    }
}
