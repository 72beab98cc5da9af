/*
 * Event payload classes that carry data from a sender to its handlers: plain strings, flags, grid
 * cells addressed by set and slot, change lists, keybinding snapshots and speech settings. Each
 * property has a protected setter, so once built only the class itself or a subclass can change
 * it.
 */
using SpellSpeak.Models;
using System;
using System.Collections.Generic;

namespace SpellSpeak
{
    public class StringEventArgs : EventArgs
    {
        public string Content { get; protected set; }
        public StringEventArgs(string content)
        {
            Content = content;
        }
    }

    public class BoolEventArgs : EventArgs
    {
        public bool Value { get; protected set; }

        public BoolEventArgs(bool val)
        {
            Value = val;
        }
    }

    public class GridEventArgs : EventArgs
    {
        public int Set { get; protected set; }
        public int Slot { get; protected set; }
        public string Content { get; protected set; }

        public GridEventArgs(int set, int slot, string content)
        {
            Set = set;
            Slot = slot;
            Content = content;
        }
    }

    public class ChangeEventArgs : EventArgs
    {
        public List<ChangeItem> Changes { get; protected set; }

        public ChangeEventArgs(List<ChangeItem> changes)
        {
            // The list is stored by reference, not copied, so any later edits the sender makes to
            // it are seen by handlers.
            Changes = changes;
        }
    }

    public class KeybindEventArgs : EventArgs
    {
        public bool ContentChanged { get; protected set; }
        public Dictionary<string, string> KeyBindings { get; protected set; }
        public Keybind Shield { get; protected set; }

        /// <summary>
        /// KeyBindings and Shield stay null here, so handlers should check ContentChanged before
        /// reading them.
        /// </summary>
        public KeybindEventArgs()
        {
            ContentChanged = false;
        }

        /// <summary>
        /// This is how the data should be packaged when saving / loading.
        /// </summary>
        public KeybindEventArgs(Dictionary<string, string> keyBindings, Keybind shield)
        {
            ContentChanged = true;
            // Bindings are copied entry by entry, so later edits to the caller's dictionary don't
            // alter this snapshot.
            KeyBindings = new Dictionary<string, string>();
            foreach(var i in keyBindings)
            {
                KeyBindings.Add(i.Key, i.Value);
            }
            // A new Keybind is built from the caller's phrase, key value and duration rather than
            // keeping the caller's instance.
            Shield = new Keybind(shield.Phrase, shield.KeyVal, shield.Duration);
        }
    }

    public class SpeechParamEventArgs : EventArgs
    {
        public string Name { get; protected set; }
        public int Volume { get; protected set; }
        public int Rate { get; protected set; }

        public SpeechParamEventArgs(string name, int volume, int rate)
        {
            Name = name;
            Volume = volume;
            Rate = rate;
        }
    }
}
