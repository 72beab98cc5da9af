/*
 * Names the four kinds of command the program distinguishes.
 */
namespace SpellSpeak
{
    public enum CommandType
    {
        Spell,
        Keybind,
        Command,
        Shield
    };
}
