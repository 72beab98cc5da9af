/*
 * Identifies the five dialog and splash form kinds by name.
 */
namespace SpellSpeak.Views
{
    public enum ViewTypes
    {
        dlgKeybinds,
        dlgSettings,
        dlgSpells,
        dlgVoice,
        frmSplash
    };
}
