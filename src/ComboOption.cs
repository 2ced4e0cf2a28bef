/*
 * Pairs a typed value with a display label; ToString returns the label, so list controls such as
 * combo boxes show it.
 */
namespace WindowsFormsAppConverter
{
    public class ComboOption<T>
    {
        public ComboOption(T value, string label)
        {
            Value = value;
            Label = label;
        }

        public T Value { get; }
        public string Label { get; }

        public override string ToString()
        {
            return Label;
        }
    }
}
