/*
 * Carries an ID and a payload for a list entry, which displays Text through ToString.
 */
namespace ProjectZipCode
{
    public class ComboboxItem
    {
        public string ID { get; set; }
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}   
