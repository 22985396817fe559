// Stand-in for the program's hidden string table: it decodes nothing and gives back each id's number as text.
using System.Globalization;

internal static class ResourceStrings
{
    internal static string LookupString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
