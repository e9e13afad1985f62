/*
 * Receives export progress; the tests see 0 then 50 for two rows.
 */
namespace TorrentLoader
{
    public delegate void FileCallback(int Percent);
}
