/*
 * Maps human-readable key names to WindowsInput virtual-key codes and back again. The static keys
 * table is the lookup that Keybind uses in both directions: forward by name when a display name is
 * assigned, and in reverse by code when one is read. DisplayFromInt does the same reverse lookup,
 * starting from a raw integer code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WindowsInput;
using WindowsInput.Native;

namespace SpellSpeak.Models
{
    public class KeyCodes
    {
        /// <summary>
        /// Names are case-sensitive dictionary keys. Letters and digits are single lowercase
        /// characters, while named keys use title case with spaces, such as "Page Up" or "Numpad
        /// 0", so a lookup of "A" or "page up" finds nothing. Each code appears under exactly one
        /// name in this table, so the reverse lookups that take the first match by value always get
        /// the only match.
        /// </summary>
        public static Dictionary<string, VirtualKeyCode> keys = new Dictionary<string, VirtualKeyCode>()
        {
            {"a", VirtualKeyCode.VK_A},
            {"b", VirtualKeyCode.VK_B},
            {"c", VirtualKeyCode.VK_C},
            {"d", VirtualKeyCode.VK_D},
            {"e", VirtualKeyCode.VK_E},
            {"f", VirtualKeyCode.VK_F},
            {"g", VirtualKeyCode.VK_G},
            {"h", VirtualKeyCode.VK_H},
            {"i", VirtualKeyCode.VK_I},
            {"j", VirtualKeyCode.VK_J},
            {"k", VirtualKeyCode.VK_K},
            {"l", VirtualKeyCode.VK_L},
            {"m", VirtualKeyCode.VK_M},
            {"n", VirtualKeyCode.VK_N},
            {"o", VirtualKeyCode.VK_O},
            {"p", VirtualKeyCode.VK_P},
            {"q", VirtualKeyCode.VK_Q},
            {"r", VirtualKeyCode.VK_R},
            {"s", VirtualKeyCode.VK_S},
            {"t", VirtualKeyCode.VK_T},
            {"u", VirtualKeyCode.VK_U},
            {"v", VirtualKeyCode.VK_V},
            {"w", VirtualKeyCode.VK_W},
            {"x", VirtualKeyCode.VK_X},
            {"y", VirtualKeyCode.VK_Y},
            {"z", VirtualKeyCode.VK_Z},
            
            {"1", VirtualKeyCode.VK_1},
            {"2", VirtualKeyCode.VK_2},
            {"3", VirtualKeyCode.VK_3},
            {"4", VirtualKeyCode.VK_4},
            {"5", VirtualKeyCode.VK_5},
            {"6", VirtualKeyCode.VK_6},
            {"7", VirtualKeyCode.VK_7},
            {"8", VirtualKeyCode.VK_8},
            {"9", VirtualKeyCode.VK_9},
            {"0", VirtualKeyCode.VK_0},
            {"-", VirtualKeyCode.OEM_MINUS},
            {"=", VirtualKeyCode.OEM_PLUS},
            {"[", VirtualKeyCode.OEM_4},
            {"]", VirtualKeyCode.OEM_6},
            {"\\", VirtualKeyCode.OEM_5},
            {",", VirtualKeyCode.OEM_COMMA},
            {".", VirtualKeyCode.OEM_PERIOD},
            {"/", VirtualKeyCode.OEM_2},

            {"Tab", VirtualKeyCode.TAB},
            {"Space", VirtualKeyCode.SPACE},

            {"Insert", VirtualKeyCode.INSERT},
            {"Home", VirtualKeyCode.HOME},
            {"Page Up", VirtualKeyCode.PRIOR},
            {"Delete", VirtualKeyCode.DELETE},
            {"End", VirtualKeyCode.END},
            {"Page Down", VirtualKeyCode.NEXT},

            {"Up Arrow", VirtualKeyCode.UP},
            {"Down Arrow", VirtualKeyCode.DOWN},
            {"Left Arrow", VirtualKeyCode.LEFT},
            {"Right Arrow", VirtualKeyCode.RIGHT},

            {"Numpad 0", VirtualKeyCode.NUMPAD0},
            {"Numpad 1", VirtualKeyCode.NUMPAD1},
            {"Numpad 2", VirtualKeyCode.NUMPAD2},
            {"Numpad 3", VirtualKeyCode.NUMPAD3},
            {"Numpad 4", VirtualKeyCode.NUMPAD4},
            {"Numpad 5", VirtualKeyCode.NUMPAD5},
            {"Numpad 6", VirtualKeyCode.NUMPAD6},
            {"Numpad 7", VirtualKeyCode.NUMPAD7},
            {"Numpad 8", VirtualKeyCode.NUMPAD8},
            {"Numpad 9", VirtualKeyCode.NUMPAD9},
            {"Numpad /", VirtualKeyCode.DIVIDE},
            {"Numpad *", VirtualKeyCode.MULTIPLY},
            {"Numpad -", VirtualKeyCode.SUBTRACT},
            {"Numpad +", VirtualKeyCode.ADD},

            {"F1", VirtualKeyCode.F1},
            {"F2", VirtualKeyCode.F2},
            {"F3", VirtualKeyCode.F3},
            {"F4", VirtualKeyCode.F4},
            {"F5", VirtualKeyCode.F5},
            {"F6", VirtualKeyCode.F6},
            {"F7", VirtualKeyCode.F7},
            {"F8", VirtualKeyCode.F8},
            {"F9", VirtualKeyCode.F9},
            {"F10", VirtualKeyCode.F10},
            {"F11", VirtualKeyCode.F11},
            {"F12", VirtualKeyCode.F12},

            {"Escape", VirtualKeyCode.ESCAPE}
        };

        /// <summary>
        /// Converts a raw integer to a key name in two steps. Enum.TryParse on the decimal string
        /// accepts numbers that have no named enum member, so the table lookup is what actually
        /// filters. For example, 65 parses to VK_A and returns "a", while a number with no table
        /// entry makes FirstOrDefault return null, which the ?? turns into an empty string.
        /// </summary>
        static string DisplayFromInt(int keyVal)
        {
            VirtualKeyCode key;
            if (Enum.TryParse(keyVal.ToString(), out key))
            {
                return keys.Where(k => k.Value == key).Select(kc => kc.Key).FirstOrDefault() ?? string.Empty;
            }
            // Unparsable input also yields an empty string, so callers never receive null from
            // this method.
            return string.Empty;
        }
    }
}
