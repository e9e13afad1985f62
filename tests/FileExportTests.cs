/*
 * Checks the text file Export writes from ListView rows and the progress it reports. The file
 * holds heading lines, a blank line, then one tab-separated line per row with index, path and
 * size.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorrentLoader.Tests
{
    public class FileExportTests
    {
        // Exports the view and returns the file's lines without the version line.
        private static IEnumerable<string> Export(ListView View, List<int> Progress)
        {
            // GetTempFileName creates the file on disk, so it is deleted once its lines are read.
            string Path = System.IO.Path.GetTempFileName();
            FileExport.Export("Demo", View.Items, Path, Percent => Progress.Add(Percent));
            string[] Lines = File.ReadAllLines(Path);
            File.Delete(Path);
            return Lines.Where((Line, Index) => Index != 1);
        }

        [Fact]
        public void ExportWritesHeadingLinesAndProgress()
        {
            ListView View = new ListView();
            View.Items.Add(new ListViewItem(new[] { "a.txt", "", "10" }));
            View.Items.Add(new ListViewItem(new[] { "b.txt", "docs", "20" }));
            List<int> Progress = new List<int>();

            // A row whose second column names a folder is written as folder\name, while an empty
            // folder leaves the bare name.
            Assert.Equal(new[] { "# Demo File List.", "# 2 Files Overall", "", "0\ta.txt\t10", "1\tdocs\\b.txt\t20" }, Export(View, Progress));
            // With two rows the callback sees 0 and 50, so 100 is never reported.
            Assert.Equal(new[] { 0, 50 }, Progress);
        }

        [Fact]
        public void ExportOfEmptyListWritesHeadingOnly()
        {
            List<int> Progress = new List<int>();

            Assert.Equal(new[] { "# Demo File List.", "# 0 Files Overall", "" }, Export(new ListView(), Progress));
            Assert.Empty(Progress);
        }
    }
}
