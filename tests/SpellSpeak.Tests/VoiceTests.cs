/*
 * Tests feed phrases to the SpellSpeaker engine as lines on console input, then read the keys
 * pressed and the speech from console output and the reports from a Monitor. Each test starts the
 * engine with Run and stops it in finally, so the reading loop ends even after a failed assert.
 * Engines are built from Resources/Spells.txt plus either the default map or a given map text.
 */
using System.IO;
using System.Text;
using SpellSpeak.Models;
using Xunit;

namespace SpellSpeak.Tests
{
    /// <summary>
    /// What the engine does with each phrase heard, reported to a monitor in place of the window.
    /// </summary>
    public class VoiceTests
    {
        /// <summary>
        /// The map text is the assert message, so a rejected map is shown in the failure.
        /// </summary>
        public static SpellSpeaker Engine(Monitor monitor, string map = null)
        {
            Env.Reset();
            var engine = new SpellSpeaker(monitor);
            using (var sr = new StreamReader("Resources/Spells.txt"))
            {
                Assert.True(engine.LoadSpells(sr));
            }
            if (map == null)
            {
                engine.NewFile();
            }
            else
            {
                Assert.True(engine.LoadUserMaps(Reader(map)), map);
            }
            return engine;
        }

        /// <summary>
        /// Wraps the text in a UTF-8 memory stream so maps can be loaded without files.
        /// </summary>
        public static StreamReader Reader(string text) => new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text)));

        [Fact]
        public void KnownSpellNotInASetIsSpokenAndSendsNoKeys()
        {
            var monitor = new Monitor();
            var engine = Engine(monitor);
            engine.Run();
            try
            {
                // Glacius is known but in no set, so it is only spoken about. Lumos, at 11 in the
                // default map, reports F1 and 1 and presses F1 after that speech.
                Env.Say("Glacius", "Lumos");
                Assert.True(monitor.Saw("Lumos|F1|1"));
                Assert.StartsWith("speak [Stand-in Voice Two, volume 100, rate 0]: Spell not in a set\nkey down F1\n", Env.Output);
            }
            finally
            {
                engine.Stop();
            }
        }

        [Fact]
        public void KeybindPressesItsKeyAndShieldIsHeldForItsDuration()
        {
            var monitor = new Monitor();
            // As the output shows, 82 and 81 press VK_R and VK_Q, and "revelio" in lower case
            // still matches. The ",1" after Protego is the hold time that the sleep below waits
            // out.
            var engine = Engine(monitor, "[Keybinds]\nRevelio=82\n[Shield]\nProtego=81,1\n");
            engine.Run();
            try
            {
                Env.Say("revelio", "Protego");
                Assert.True(monitor.Saw("Revelio|r|"));
                Assert.True(monitor.Saw("Protego|q|"));
                // Right after the reports Q is still down. After 2.5 seconds, past its 1-second
                // duration, its release appears.
                Assert.Equal("key down VK_R\nkey up VK_R\nkey down VK_Q\n", Env.Output);
                System.Threading.Thread.Sleep(2500);
                Assert.Equal("key down VK_R\nkey up VK_R\nkey down VK_Q\nkey up VK_Q\n", Env.Output);
            }
            finally
            {
                engine.Stop();
            }
        }

        [Fact]
        public void WandAwayStopsKeysUntilUseWand()
        {
            var monitor = new Monitor();
            var engine = Engine(monitor);
            engine.Run();
            try
            {
                // With the wand stored, Accio is still reported, but Casting is false and the
                // output holds only speech, with no key lines.
                Env.Say("Wand Away", "Accio");
                Assert.True(monitor.Saw("Accio|F1|4"));
                Assert.False(monitor.Casting);
                Assert.Equal("speak [Stand-in Voice Two, volume 100, rate 0]: Storing wand\n", Env.Output);
                Env.Say("Use Wand", "Accio");
                // Output is written on the reading thread, so the test waits for the key rather
                // than checking at once.
                Assert.True(Env.WaitFor(() => Env.Output.Contains("key down F1")));
                Assert.True(monitor.Casting);
                Assert.Contains("Wand available", Env.Output);
            }
            finally
            {
                engine.Stop();
            }
        }

        [Fact]
        public void ListSetSpeaksItsSpellsOrAsksForTheSynth()
        {
            var monitor = new Monitor();
            // Incendio (23) and Glacius (21) are in set 2, and Reparo (13) is not, so only the
            // first two are listed.
            var engine = Engine(monitor, "[Spells]\nIncendio=23\nGlacius=21\nReparo=13\n");
            engine.Run();
            try
            {
                Env.Say("List Two");
                Assert.True(Env.WaitFor(() => Env.Output.Contains("Spells in set Two, ")));
                Assert.Contains("Glacius", Env.Output);
                Assert.Contains("Incendio", Env.Output);
                Assert.DoesNotContain("Reparo", Env.Output);
                // With speech turned off, listing a set reports a request to turn the synth on
                // instead.
                Settings.Instance.UseTTS = false;
                Env.Say("List One");
                Assert.True(monitor.Saw("Turn on synth.||"));
            }
            finally
            {
                engine.Stop();
            }
        }

        [Fact]
        public void CancelRightAfterChangeSpellsReturnsToCasting()
        {
            var monitor = new Monitor();
            var engine = Engine(monitor);
            engine.Run();
            try
            {
                // Cancel right after "Change Spells" returns to casting, and Reparo casts from its
                // default place 13 as F1 and 3.
                Env.Say("Change Spells", "Cancel", "Reparo");
                Assert.True(monitor.Saw("Reparo|F1|3"));
                Assert.Contains("All changes cancelled. Ready to cast.", Env.Output);
            }
            finally
            {
                engine.Stop();
            }
        }

        [Fact]
        public void ReplacedSpellIsCastFromTheCellCountedFromOne()
        {
            var monitor = new Monitor();
            var engine = Engine(monitor);
            engine.Run();
            try
            {
                // Set 4, slot 2 here casts as F4 and 2, so these numbers count from one, like the
                // file.
                engine.SetSpell(4, 2, "Incendio", true, string.Empty);
                Env.Say("Incendio");
                Assert.True(monitor.Saw("Incendio|F4|2"));
            }
            finally
            {
                engine.Stop();
            }
        }

        [Fact]
        public void CommitWithoutSetOrSlotIsRefused()
        {
            var monitor = new Monitor();
            var engine = Engine(monitor);
            engine.Run();
            try
            {
                // A slot word is missing before the commit, so nothing is stored at set 2, slot 3.
                Env.Say("Change Spells", "Incendio", "Two", "Commit Changes");
                Assert.True(monitor.Saw("Bad Commit||"));
                Assert.Contains("Change not complete Slot?", Env.Output);
                Assert.Equal(string.Empty, engine.SpellAt(2, 3));
            }
            finally
            {
                engine.Stop();
            }
        }

        [Theory]
        [InlineData("[Spells]\nLumos=11\nLumos 12\n", "Invalid text encountered at line 3")]
        [InlineData("[Spells]\nLumos=51\n", "Invalid spell set number at line 2")]
        [InlineData("[Spells]\nLumos=16\n", "Invalid spell slot number at line 2")]
        [InlineData("[Spells]\nLumos=15\n", "Invalid spell slot number at line 2")]
        public void BadMapLineIsReportedWithItsNumber(string map, string error)
        {
            var engine = Engine(new Monitor());
            Assert.False(engine.LoadUserMaps(Reader(map)));
            // Error is read twice: the first read gives the message and the second is empty, so
            // reading it clears it.
            Assert.Equal(error, engine.Error);
            Assert.Equal(string.Empty, engine.Error);
        }

        [Fact]
        public void BadSpellsLineStopsLoading()
        {
            var engine = new SpellSpeaker();
            Assert.False(engine.LoadSpells(Reader("[Essential]\nLumos\nLumos 2\n")));
            Assert.Equal("Invalid text encountered at line 3", engine.Error);
        }
    }
}
