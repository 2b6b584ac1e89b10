/*
 * Unit tests for the rules under the form: ValueTreeNode's rename history, how PathFileDataClass
 * classifies paths and reads extensions, and how XmlSaveAndLoadClass saves and loads the data tree
 * and the settings list. Node builds a ValueTreeNode whose reference path and names equal its text
 * and appends each given entry to its history; the constructor adds no history entry itself, as
 * the first test's final history shows.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocGeneClassLib1;
using Xunit;

namespace DocGene.Tests
{
    public class RuleTests
    {
        static ValueTreeNode Node(string text, params string[] history)
        {
            ValueTreeNode node = new ValueTreeNode(text) { ReferencePath = text, OriginalName = text, NameBeforeChenge = text };
            // Storing at index get_NodeTextHistoryCount() appends, and the position ends on the
            // last entry, as the first test's forward call shows.
            foreach (string entry in history) node.set_TextHistory(entry, node.get_NodeTextHistoryCount());
            return node;
        }

        [Fact]
        public void TextHistoryStopsAtBothEndsAndDropsForwardEntriesOnNewText()
        {
            // History a,b,c positioned at c: forward at the end returns c again, back gives b then
            // a and stays at a; storing x at position 1 replaces b and drops c, leaving the
            // position at 1.
            ValueTreeNode node = Node("c", "a", "b", "c");
            Assert.Equal("c", node.get_NextTextHistory());
            Assert.Equal("b", node.get_BackTextHistory());
            Assert.Equal("a", node.get_BackTextHistory());
            Assert.Equal("a", node.get_BackTextHistory());
            node.set_TextHistory("x", node.NodeTextHistoryIndex + 1);
            Assert.Equal(new[] { "a", "x" }, node.get_NodeTextHistoryArray());
            Assert.Equal(1, node.NodeTextHistoryIndex);
        }

        [Fact]
        public void PathFileDataClassTellsDrivesFoldersAndFiles()
        {
            // C:\ is a drive; doubled backslashes collapse in OriginalPathFile and a folder has no
            // output extension; a file's extension is only its last dot part, .gz for a.tar.gz; a
            // dot in a folder name does not count, giving an empty extension.
            Assert.Equal(PathFileDataType.DRIVE, new PathFileDataClass(@"C:\", @"D:\out", null).PathFileType);
            PathFileDataClass dir = new PathFileDataClass(@"C:\\docs\\", @"D:\out\docs", null);
            Assert.Equal(PathFileDataType.DIR, dir.PathFileType);
            Assert.Equal(@"C:\docs\", dir.OriginalPathFile);
            Assert.Null(dir.OutputExtention);
            PathFileDataClass file = new PathFileDataClass(@"C:\docs\a.tar.gz", @"D:\out\a.tar.gz", null);
            Assert.Equal(PathFileDataType.FILE, file.PathFileType);
            Assert.Equal(".gz", file.OriginalExtention);
            Assert.Equal(".gz", file.OutputExtention);
            PathFileDataClass plain = new PathFileDataClass(@"C:\docs.v2\readme", @"D:\out.v2\readme", null);
            Assert.Equal("", plain.OriginalExtention);
            Assert.Equal("", plain.OutputExtention);
        }

        [Fact]
        public void SavedTreeKeepsHistoryIndexFolderAndFlag()
        {
            string file = Path.GetTempFileName();
            // Named dataTreeView, the element under which the next test's hand-written file puts
            // its nodes.
            TreeView tree = new TreeView { Name = "dataTreeView" };
            ValueTreeNode top = Node(@"docs\", @"docs\", "renamed");
            // One step back leaves history docs\, renamed at position 0, which must survive the
            // round trip.
            top.get_BackTextHistory();
            top.DataType = PathFileDataType.DIR;
            top.Nodes.Add(Node("a.txt", "a.txt"));
            tree.Nodes.Add(top);
            XmlSaveAndLoadClass.SerializeTreeView(true, "/out", tree, file);

            bool flag = false;
            string dir = "";
            TreeView loaded = new TreeView();
            XmlSaveAndLoadClass.DeSerializeTreeView(ref flag, ref dir, loaded, file);
            ValueTreeNode back = (ValueTreeNode)loaded.Nodes[0];
            Assert.True(flag);
            Assert.Equal("/out", dir);
            Assert.Equal(new[] { @"docs\", "renamed" }, back.get_NodeTextHistoryArray());
            Assert.Equal(0, back.NodeTextHistoryIndex);
            Assert.Equal(PathFileDataType.DIR, back.DataType);
            Assert.Equal("a.txt", Assert.Single(back.Nodes.Cast<ValueTreeNode>()).NodeTextHistory);
            File.Delete(file);
        }

        [Fact]
        public void LoaderNestsNodesAndTakesEmptyElements()
        {
            string file = Path.GetTempFileName();
            // Nested and self-closing node elements, and no macro flag.
            File.WriteAllText(file, "<SettingFormInitial><OutputDirectryPath OutputDir=\"/out\" /><dataTreeView>"
                + "<node Text=\"a\"><node Text=\"b\" /><node Text=\"c\"><node Text=\"d\" /></node></node><node Text=\"e\" />"
                + "</dataTreeView></SettingFormInitial>");
            bool flag = true;
            string dir = "";
            TreeView loaded = new TreeView();
            XmlSaveAndLoadClass.DeSerializeTreeView(ref flag, ref dir, loaded, file);
            // The flag was passed in as true and the file has none, so the loader left it
            // unchanged.
            Assert.True(flag);
            Assert.Equal(new[] { "a", "e" }, loaded.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "b", "c" }, loaded.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("d", loaded.Nodes[0].Nodes[1].Nodes[0].Text);
            File.Delete(file);
        }

        [Fact]
        public void ListWithoutMacroFlagsLoadsWithFlagsOff()
        {
            string file = Path.GetTempFileName();
            ValueTreeNode item = Node("one");
            item.ReferencePath = "/out";
            item.Nodes.Add(Node("a.txt", "a.txt", "b.txt"));
            // Saved with the overload that takes no flags, so loading yields false for each item.
            XmlSaveAndLoadClass.SerializeTreeViewList(new List<ValueTreeNode> { item, Node("two") }, file);

            List<bool> flags = new List<bool>();
            List<ValueTreeNode> items = new List<ValueTreeNode>();
            XmlSaveAndLoadClass.DeSerializeTreeViewList(flags, items, file);
            Assert.Equal(new[] { false, false }, flags);
            Assert.Equal(new[] { "one", "two" }, items.Select(i => i.Text));
            // An item's ReferencePath carries its output folder; the child's history and position
            // come back too.
            Assert.Equal("/out", items[0].ReferencePath);
            ValueTreeNode child = (ValueTreeNode)Assert.Single(items[0].Nodes.Cast<TreeNode>());
            Assert.Equal(new[] { "a.txt", "b.txt" }, child.get_NodeTextHistoryArray());
            Assert.Equal(1, child.NodeTextHistoryIndex);
            File.Delete(file);
        }
    }
}
