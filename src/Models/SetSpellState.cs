/*
 * Parses a ChangeItem from three successive inputs: a spell phrase, then a set number word, then a
 * slot number word. Each Process call consumes one input and advances CurrentState. The third call
 * returns true, and the state then stays Idle until Reset starts a fresh item at GetSpell.
 */
namespace SpellSpeak.Models
{
    public class SetSpellState
    {
        public ChangeItem Item { get; protected set; }
        public enum SetState : int
        {
            Idle = 0,
            GetSpell = 1,
            GetSet = 2,
            GetSlot = 3
        }
        public SetState CurrentState { get; protected set; }

        /// <summary>
        /// The position in this array is the number's value, so "Three" yields 3. Matching is exact
        /// and case-sensitive, which means "three" is not recognised.
        /// </summary>
        public static readonly string[] Numbers =
        {
            "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine"
        };

        public SetSpellState()
        {
            Reset();
        }

        public void Reset()
        {
            Item = new ChangeItem();
            CurrentState = SetState.GetSpell;
        }

        public bool Process(string content)
        {
            switch (CurrentState)
            {
                case SetState.GetSpell:
                    Item.Phrase = content;
                    CurrentState = SetState.GetSet;
                    break;

                case SetState.GetSet:
                    // A word that is not in Numbers leaves SpellSet at its prior value, yet the
                    // state still advances to GetSlot, so a misheard set is not retried.
                    for (int i = 0; i < Numbers.Length; ++i)
                    {
                        if (content == Numbers[i])
                        {
                            Item.SpellSet = i;
                            break;
                        }
                    }
                    CurrentState = SetState.GetSlot;
                    break;

                case SetState.GetSlot:
                    // As with the set, an unrecognised word leaves SpellSlot unchanged, but the
                    // item still counts as complete and true is returned.
                    for (int i = 0; i < Numbers.Length; ++i)
                    {
                        if (content == Numbers[i])
                        {
                            Item.SpellSlot = i;
                            break;
                        }
                    }

                    CurrentState = SetState.Idle;
                    return true;
            }
            // Reached after the first two steps, and on every call while Idle, which changes
            // nothing until Reset is called.
            return false;
        }
    }
}
