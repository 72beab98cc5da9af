/*
 * Describes a command by its type, a virtual key code and a spell set and slot, and tracks whether
 * that position is usable.
 */
using WindowsInput.Native;

namespace SpellSpeak.Models
{
    public class CommandItem
    {
        public int Set
        {
            get { return _set;  }
            set  { _set = value;
                // Valid is recomputed on each assignment of either index and is true only when
                // both lie in 0 to 3, so it stays false until a setter runs.
                Valid = _set > -1 && _set < 4 && _slot > -1 && _slot < 4;
            }
        }
        public int Slot
        {
            get { return _slot; }
            set { _slot = value;
                Valid = _set > -1 && _set < 4 && _slot > -1 && _slot < 4;
            }
        }
        public CommandType CmdType { get; set; }
        public VirtualKeyCode KeyCode { get;  set; }
        public bool Valid { get; protected set; }
        protected int _set;
        protected int _slot;

        public CommandItem()
        {
        }
    }
}
