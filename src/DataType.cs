/*
 * Value kinds that node labels encode by the letters d, l, i and s.
 */
namespace TorrentLoader
{
    public enum DataType
    {
        dDictionary,
        dList,
        dInt,
        dString
    }
}
