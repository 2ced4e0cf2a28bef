/*
 * Lists three text output styles: plain, layout and continuous.
 */
namespace WindowsFormsAppConverter
{
    public enum TextOutputMode
    {
        PlainText,
        LayoutText,
        ContinuousText
    }
}
