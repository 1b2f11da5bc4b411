/*
 * Looks up display text in GlobalContext's three-level translation table by routine, screen and
 * text id, and falls back to the text id itself.
 */
namespace PelleRix
{
    public class TranslationService : ITranslationService
    {
        public TranslationService()
        {
        }

        /// <summary>
        /// Routine and screen are lowercased but textid is not, so the stored keys must match that.
        /// A missing table or level, an empty value or any exception returns textid. The
        /// lowercasing runs outside the try, so a null routine or screen throws to the caller.
        /// </summary>
        public string Translate(string routine, string screen, string textid)
        {
            routine = routine.ToLower();
            screen = screen.ToLower();

            try
            {
                if (GlobalContext.Instance.Translations != null)
                {
                    if (!GlobalContext.Instance.Translations.ContainsKey(routine)
                        || !GlobalContext.Instance.Translations[routine].ContainsKey(screen)
                        || !GlobalContext.Instance.Translations[routine][screen].ContainsKey(textid))
                    {
                        return textid;
                    }
                }
                if (GlobalContext.Instance.Translations == null)
                {
                    return textid;
                }
                string value = GlobalContext.Instance.Translations[routine][screen].Get(textid, true, true);
                if (string.IsNullOrEmpty(value))
                {
                    return textid;
                }

                return value;
            }
            catch
            {
                return textid;
            }
        }
    }
}
