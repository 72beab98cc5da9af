/*
 * Holds one spoken phrase bound to a virtual key, with a duration. The key can be set as a
 * WindowsInput code, as a raw integer or as a display name from KeyCodes.keys. All three routes
 * write the same _keycode field, so KeyVal, KeyCode and Display are alternate views of one value.
 * The three constructors differ only in which route they use for the key.
 */
using System;
using System.Linq;

using WindowsInput;
using WindowsInput.Native;

namespace SpellSpeak.Models
{
    public class Keybind
    {
        protected VirtualKeyCode _keycode;
        protected string _display;

        public int KeyVal
        {
            get
            {
                return (int)_keycode;
            }
            set
            {
                // An integer that does not parse leaves the previous key unchanged instead of
                // throwing. In the integer constructor, that previous key is the enum's zero
                // value.
                VirtualKeyCode vk;
                if (Enum.TryParse(value.ToString(), out vk))
                {
                    _keycode = vk;
                }
            }
        }

        public VirtualKeyCode KeyCode
        {
            get
            {
                return _keycode;
            }
            set
            {
                _keycode = value;
            }
        }

        public string Display
        {
            get
            {
                // Reverse table scan: a code with no KeyCodes entry reads back as an empty string,
                // not null.
                return KeyCodes.keys.Where(kc => kc.Value == _keycode).Select(kc => kc.Key).FirstOrDefault() ?? string.Empty;
            }
            set
            {
                // Unknown or wrongly cased names are silently ignored, so the string constructor
                // given "page up" keeps the zero default key. A null name throws from ContainsKey.
                if (KeyCodes.keys.ContainsKey(value))
                {
                    _keycode = KeyCodes.keys[value];
                }
            }
        }

        public string Phrase { get; set; }
        public double Duration { get; set; }

        public Keybind(string phrase, int key, double duration = 0.0)
        {
            Phrase = phrase;
            KeyVal = key;
            Duration = duration;
        }

        public Keybind(string phrase, VirtualKeyCode key, double duration = 0.0)
        {
            Phrase = phrase;
            _keycode = key;
            Duration = duration;
        }

        public Keybind(string phrase, string key, double duration = 0.0)
        {
            Phrase = phrase;
            Display = key;
            Duration = duration;
        }
    }
}
