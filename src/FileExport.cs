/*
 * Writes a tab-separated text listing of ListView rows to a new file at Path. The listing starts
 * with three '#' header lines (name, product version, item count) and a blank line, then has one
 * line per item: its index, its second column and first column joined with a backslash, and its
 * third column. The callback gets a progress percentage before each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace TorrentLoader
{
    public static class FileExport
    {
        public static void Export(string Name, ListView.ListViewItemCollection Files, string Path, FileCallback CallBack)
        {
            StreamWriter Writer = new StreamWriter(File.Create(Path));
            Writer.Write(Heading(Name, Files.Count));
            foreach (ListViewItem Item in Files)
            {
                // The percentage is taken before the row is written, so 100 items report 0 up to
                // 99, never 100.
                CallBack.Invoke(Item.Index * 100 / Files.Count);
                Writer.Write(Item.Index.ToString() + "\t");
                // An empty second column writes the first column alone, with no backslash prefix.
                if (Item.SubItems[1].Text == "") { Writer.Write(Item.SubItems[0].Text); }
                else
                {
                    Writer.Write(Item.SubItems[1].Text + "\\" + Item.SubItems[0].Text);
                }
                Writer.Write("\t" + Item.SubItems[2].Text);
                Writer.WriteLine();
            }
            Writer.Close();
        }

        private static string Heading(string Name, int Count)
        {
            return "# " + Name + " File List." + Environment.NewLine + "# Created using Torrent Loader " + Application.ProductVersion + Environment.NewLine + "# " + Count.ToString() + " Files Overall" + Environment.NewLine + Environment.NewLine;
        }
    }
}
