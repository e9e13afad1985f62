/*
 * Shows the label helpers and the exporter at work. It builds a small tree whose node texts come
 * from NodeText and prints each node's path, type and value. It then exports two ListView rows to
 * the file named by the first argument and echoes that file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TorrentLoader
{
    public static class Program
    {
        public static void Main(string[] Args)
        {
            TreeNode Root = new TreeNode(dNode.NodeText("info", DataType.dDictionary, "")) { Name = "info" };
            Root.Nodes.Add("name", dNode.NodeText("name", DataType.dString, "demo"));
            Root.Nodes.Add("length", dNode.NodeText("length", DataType.dInt, "30"));
            TreeNode Files = Root.Nodes.Add("files", dNode.NodeText("files", DataType.dList, ""));
            Files.Nodes.Add(dNode.NodeText("", DataType.dString, "a.txt"));
            Print(Root);

            ListView View = new ListView();
            View.Items.Add(new ListViewItem(new[] { "a.txt", "", "10" }));
            View.Items.Add(new ListViewItem(new[] { "b.txt", "docs", "20" }));
            // Args[0] must be supplied. The progress lines reach the console before the file text
            // is printed.
            FileExport.Export("demo", View.Items, Args[0], Percent => Console.WriteLine("Progress: " + Percent + "%"));
            Console.Write(File.ReadAllText(Args[0]));
        }

        private static void Print(TreeNode Node)
        {
            Console.WriteLine(dNode.NodePath(Node) + "  " + dNode.NodeType(Node) + "  " + dNode.NodeVal(Node));
            // Each parent is printed before its children, so output follows the tree depth first.
            foreach (TreeNode Child in Node.Nodes) { Print(Child); }
        }
    }
}
