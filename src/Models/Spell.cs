/*
 * Plain data holder pairing a spell's phrase with its category. The parameterless constructor
 * leaves both null.
 */
namespace SpellSpeak.Models
{
    public class Spell
    {
        public string Category { get; set; }
        public string Phrase { get; set; }

        public Spell()
        {
        }

        public Spell(string category, string phrase)
        {
            Category = category;
            Phrase = phrase;
        }
    }
}
