/*
 * Update modes ordered by value; code compares them with < and >, so the order Hide < Show <
 * Suggest < Auto carries meaning.
 */
namespace Zennelio.Solutions.Neverlands.Installer
{
    internal enum UpdateMode
    {
        Hide = 0,
        Show = 1,
        Suggest = 2,
        Auto = 3
    }
}
