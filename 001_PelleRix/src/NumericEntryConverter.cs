namespace PelleRix
{
    /// <summary>
    /// Converter of a numeric client UI entry: a number shows as text, and the text typed is read
    /// back as a number in the current culture, as DoubleToStringConverter does.
    /// </summary>
    public class NumericEntryConverter : DoubleToStringConverter
    {
    }
}
