/*
 * Lists three ways to handle a duplicate: rename, overwrite or skip.
 */
namespace WindowsFormsAppConverter
{
    public enum DuplicateMode
    {
        Rename,
        Overwrite,
        Skip
    }
}
