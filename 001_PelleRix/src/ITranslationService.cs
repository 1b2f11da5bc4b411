namespace PelleRix
{
    /// <summary>
    /// Looks up the downloaded text for a routine, screen and text id; the text id itself when
    /// there is none.
    /// </summary>
    public interface ITranslationService
    {
        string Translate(string routine, string screen, string textid);
    }
}
