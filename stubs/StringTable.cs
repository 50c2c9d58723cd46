// Stand-in for the program's hidden string table, which can't be had here: each key comes back
// as its decimal text, so no hidden string is decoded or written out.
using System.Globalization;

public static class StringTable
{
    public static string GetString(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }
}
