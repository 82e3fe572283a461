/*
 * Pairs any identifier object with display text; ToString returns the text, so list controls show
 * Value.
 */
namespace LaunchPiPClient
{
    public class ComboItem
    {
        public object Id; // ид значения 
        public string Value; // текст значения

        public ComboItem()
        {
        }
        public ComboItem(object id, string value)
        {
            Id = id;
            Value = value;
        }
        public override string ToString()
        {
            return Value;
        }
    }
}
