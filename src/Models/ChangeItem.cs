/*
 * Holds a spoken phrase with its spell set and slot, and folds set and slot into a single grid
 * key; both indexes start at -1 when unset.
 */
namespace SpellSpeak.Models
{
    public class ChangeItem
    {
        public string Phrase { get; set; }
        /// <summary>
        /// Set 2, slot 3 gives 23, while either index below zero gives -1.
        /// </summary>
        public int Grid
        { get
            {
                if (SpellSet < 0 || SpellSlot < 0)
                    return -1;
                return SpellSet * 10 + SpellSlot;
            }
        }
        public int SpellSet { get; set; }
        public int SpellSlot { get; set; }

        public ChangeItem()
        {
            Phrase = string.Empty;
            SpellSet = -1;
            SpellSlot = -1;
        }

        public ChangeItem(string phrase, int spellSet, int spellSlot)
        {
            Phrase = phrase;
            SpellSet = spellSet;
            SpellSlot = spellSlot;
        }
    }
}
