/*
 * Converts between tree node text of the form Name(t) or Name(t)=Value and DataType values.
 * NodeText builds that text, and NodeType and NodeVal read the type code and value back from it.
 * NodePath joins node names from the root with slashes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace TorrentLoader
{
    public static class dNode
    {
        /// <summary>
        /// Returns The Path of the given Node
        /// </summary>
        public static string NodePath(TreeNode Node)
        {
            // An unnamed node falls back to its index, so an unnamed third child of a root named
            // "info" gives "info/2".
            string Path = Node.Name != "" ? Node.Name : Node.Index.ToString();
            if (Node.Parent != null) { Path = NodePath(Node.Parent) + "/" + Path; }
            return Path;
        }

        /// <summary>
        /// Returns NodeType from the Node Text
        /// </summary>
        /// <param name="Node">Node Of The Type</param>
        public static DataType NodeType(TreeNode Node)
        {
            // Takes the text between the first '(' and the next ')', e.g. "length(i)=5" gives "i";
            // any code other than d, l or i counts as a string.
            string Type = Node.Text.Substring(Node.Text.IndexOf('(') + 1, Node.Text.IndexOf(')', Node.Text.IndexOf('(')) - Node.Text.IndexOf('(') - 1);
            switch (Type)
            {
                case "d":
                    return DataType.dDictionary;
                case "l":
                    return DataType.dList;
                case "i":
                    return DataType.dInt;
                default:
                    return DataType.dString;
            }
        }

        /// <summary>
        /// Returns Node Value From Text
        /// </summary>
        public static string NodeVal(TreeNode Node)
        {
            if (Node == null) { return ""; } //No Node = No Val; (Error Catch);
            int start = Node.Text.IndexOf('=') + 1;
            // IndexOf returns -1 when there is no '=', making start 0; start 1 means '=' is the
            // first character. Both cases return "".
            if(start < 2)    { return ""; } //No = = No Val;
            return Node.Text.Substring(Node.Text.IndexOf('=') + 1);
        }

        public static string NodeText(string Name, DataType Type, string Value)
        {
            string NodeText = Name + "(";

            switch (Type)
            {
                // Dictionary and list nodes carry no value, so Value is ignored for them.
                case DataType.dDictionary:
                    NodeText += "d)";
                    break;

                case DataType.dList:
                    NodeText += "l)";
                    break;

                case DataType.dInt:
                    NodeText += "i)=" + Value;
                        break;

                default:
                    // Strings record their length before the value, e.g. Name "a", Value "abc"
                    // gives "a(s)[3]=abc", and NodeVal reads back "abc".
                    NodeText += "s)[" + Value.Length.ToString() + "]=" + Value;
                    break;
            }
            return NodeText;
        }
    }
}
