/*
 * Lists how pages are separated in output: separator, form feed or nothing.
 */
namespace WindowsFormsAppConverter
{
    public enum PageBreakMode
    {
        Separator,
        FormFeed,
        None
    }
}
