/*
 * Declares decoding of scanned input into ScannerData, plus lookups of values by ai.
 */
namespace PelleRix
{
    public interface IGS1Decoder
    {
        ScannerData Decode(string input, string cutLeadingDigit = "", int minLength = 0);
        string GetValue(string ai);
        string GetNextAI();
    }
}
