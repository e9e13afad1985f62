/*
 * Pins the label format the dNode helpers share, which the reader methods parse back. A label
 * holds the name and the type letter in parentheses, then the value length in brackets for strings
 * only, then =value for both ints and strings.
 */
using System.Windows.Forms;
using Xunit;

namespace TorrentLoader.Tests
{
    public class dNodeTests
    {
        [Theory]
        [InlineData("info", DataType.dDictionary, "", "info(d)")]
        [InlineData("files", DataType.dList, "", "files(l)")]
        [InlineData("length", DataType.dInt, "5", "length(i)=5")]
        [InlineData("name", DataType.dString, "abc", "name(s)[3]=abc")]
        public void NodeTextWritesLabel(string Name, DataType Type, string Value, string Expected)
        {
            Assert.Equal(Expected, dNode.NodeText(Name, Type, Value));
        }

        /// <summary>
        /// An unknown letter such as x falls back to dString rather than failing.
        /// </summary>
        [Theory]
        [InlineData("info(d)", DataType.dDictionary)]
        [InlineData("files(l)", DataType.dList)]
        [InlineData("length(i)=5", DataType.dInt)]
        [InlineData("name(s)[3]=abc", DataType.dString)]
        [InlineData("odd(x)", DataType.dString)]
        public void NodeTypeReadsLetter(string Text, DataType Expected)
        {
            Assert.Equal(Expected, dNode.NodeType(new TreeNode(Text)));
        }

        /// <summary>
        /// Only text after = counts; a label with nothing before = gives empty, as does one with no
        /// =.
        /// </summary>
        [Theory]
        [InlineData("name(s)[3]=abc", "abc")]
        [InlineData("info(d)", "")]
        [InlineData("=abc", "")]
        public void NodeValReadsValue(string Text, string Expected)
        {
            Assert.Equal(Expected, dNode.NodeVal(new TreeNode(Text)));
        }

        [Fact]
        public void NodeValOfNullIsEmpty()
        {
            Assert.Equal("", dNode.NodeVal(null));
        }

        [Fact]
        public void NodePathRunsFromRoot()
        {
            TreeNode Root = new TreeNode("root(d)") { Name = "root" };
            TreeNode List = new TreeNode("files(l)");
            TreeNode Item = new TreeNode("name(s)[1]=a") { Name = "name" };
            Root.Nodes.Add(List);
            List.Nodes.Add(Item);

            // Named nodes appear by Name, while the unnamed list appears as 0, its index under
            // root.
            Assert.Equal("root/0/name", dNode.NodePath(Item));
        }
    }
}
