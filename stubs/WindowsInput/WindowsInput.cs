// Stand-in for the InputSimulator package (namespaces WindowsInput and WindowsInput.Native).
// Sending keys to the game's window needs Windows, so this stand-in writes each key event it
// would send to standard output instead, one line an event, for example "key down F1".
using System;

namespace WindowsInput.Native
{
    /// <summary>
    /// The Windows virtual-key codes that SpellSpeak names. Map files store these numbers, so each
    /// member keeps its real value.
    /// </summary>
    public enum VirtualKeyCode : ushort
    {
        TAB = 0x09,
        ESCAPE = 0x1B,
        SPACE = 0x20,
        PRIOR = 0x21,
        NEXT = 0x22,
        END = 0x23,
        HOME = 0x24,
        LEFT = 0x25,
        UP = 0x26,
        RIGHT = 0x27,
        DOWN = 0x28,
        INSERT = 0x2D,
        DELETE = 0x2E,
        VK_0 = 0x30,
        VK_1 = 0x31,
        VK_2 = 0x32,
        VK_3 = 0x33,
        VK_4 = 0x34,
        VK_5 = 0x35,
        VK_6 = 0x36,
        VK_7 = 0x37,
        VK_8 = 0x38,
        VK_9 = 0x39,
        VK_A = 0x41,
        VK_B = 0x42,
        VK_C = 0x43,
        VK_D = 0x44,
        VK_E = 0x45,
        VK_F = 0x46,
        VK_G = 0x47,
        VK_H = 0x48,
        VK_I = 0x49,
        VK_J = 0x4A,
        VK_K = 0x4B,
        VK_L = 0x4C,
        VK_M = 0x4D,
        VK_N = 0x4E,
        VK_O = 0x4F,
        VK_P = 0x50,
        VK_Q = 0x51,
        VK_R = 0x52,
        VK_S = 0x53,
        VK_T = 0x54,
        VK_U = 0x55,
        VK_V = 0x56,
        VK_W = 0x57,
        VK_X = 0x58,
        VK_Y = 0x59,
        VK_Z = 0x5A,
        NUMPAD0 = 0x60,
        NUMPAD1 = 0x61,
        NUMPAD2 = 0x62,
        NUMPAD3 = 0x63,
        NUMPAD4 = 0x64,
        NUMPAD5 = 0x65,
        NUMPAD6 = 0x66,
        NUMPAD7 = 0x67,
        NUMPAD8 = 0x68,
        NUMPAD9 = 0x69,
        MULTIPLY = 0x6A,
        ADD = 0x6B,
        SUBTRACT = 0x6D,
        DIVIDE = 0x6F,
        F1 = 0x70,
        F2 = 0x71,
        F3 = 0x72,
        F4 = 0x73,
        F5 = 0x74,
        F6 = 0x75,
        F7 = 0x76,
        F8 = 0x77,
        F9 = 0x78,
        F10 = 0x79,
        F11 = 0x7A,
        F12 = 0x7B,
        LSHIFT = 0xA0,
        RCONTROL = 0xA3,
        OEM_PLUS = 0xBB,
        OEM_COMMA = 0xBC,
        OEM_MINUS = 0xBD,
        OEM_PERIOD = 0xBE,
        OEM_2 = 0xBF,
        OEM_4 = 0xDB,
        OEM_5 = 0xDC,
        OEM_6 = 0xDD
    }
}

namespace WindowsInput
{
    using WindowsInput.Native;

    public class InputSimulator
    {
        public KeyboardSimulator Keyboard { get; } = new KeyboardSimulator();
    }

    /// <summary>
    /// Writes the key events it would send, one line each.
    /// </summary>
    public class KeyboardSimulator
    {
        public KeyboardSimulator KeyDown(VirtualKeyCode key)
        {
            Console.WriteLine($"key down {key}");
            return this;
        }

        public KeyboardSimulator KeyUp(VirtualKeyCode key)
        {
            Console.WriteLine($"key up {key}");
            return this;
        }

        public KeyboardSimulator KeyPress(VirtualKeyCode key)
        {
            return KeyDown(key).KeyUp(key);
        }

        public KeyboardSimulator ModifiedKeyStroke(VirtualKeyCode modifier, VirtualKeyCode key)
        {
            return KeyDown(modifier).KeyPress(key).KeyUp(modifier);
        }
    }
}
