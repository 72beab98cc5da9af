/*
 * Hands out a new form for each ViewTypes value through one shared instance, and the private
 * constructor leaves Instance as the only way to reach it. Callers cast the returned Form to the
 * view interface they need, as startup does with the splash.
 */
using System;
using System.Windows.Forms;

namespace SpellSpeak.Views
{
    /// <summary>
    /// Creates the secondary views for the view-models, so they know only the view interfaces.
    /// </summary>
    public class ViewFactory
    {
        private static readonly ViewFactory _instance = new ViewFactory();

        public static ViewFactory Instance
        {
            get
            {
                return _instance;
            }
        }

        private ViewFactory()
        {
        }

        public Form CreateView(ViewTypes viewType)
        {
            switch (viewType)
            {
                case ViewTypes.dlgKeybinds:
                    return new dlgKeybinds();
                case ViewTypes.dlgSettings:
                    return new dlgSettings();
                case ViewTypes.dlgSpells:
                    return new dlgSpells();
                case ViewTypes.dlgVoice:
                    return new dlgVoice();
                case ViewTypes.frmSplash:
                    return new frmSplash();
            }
            // Any value with no case reaches here and throws, such as an undefined integer cast to
            // ViewTypes.
            throw new ArgumentOutOfRangeException(nameof(viewType));
        }
    }
}
