/*
 * UI tests that drive SettingForm and SelectTreeForm together on folders set up by TestEnv:
 * start-up with and without a data folder, browsing source folders, adding a file type, and
 * sending checked nodes or a chosen folder back into SettingForm. SelectTreeForm's buttons reach
 * SettingForm only through the static delegates set in SettingForm's constructor, so the results
 * are checked on SettingForm's own fields and controls.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocGeneClassLib1;
using Xunit;

namespace DocGene.Tests
{
    public class SelectTreeFormTests
    {
        [Fact]
        public void StartReadsDataFolderAndKeepsWindowSettings()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                // Load put the data folder in dataPath and restored the saved size.
                Assert.Equal(env.Data, Ui.Get<string>(form, "dataPath"));
                Assert.Equal(DocGeneClassLib1.Properties.Settings.Default.InitialSize, form.Size);
                form.Location = new Point(40, 30);
                form.Close();
                // Closing stored the moved location in the application settings.
                Assert.Equal(new Point(40, 30), DocGeneClassLib1.Properties.Settings.Default.InitialLocation);

                // With an empty XmlDataPath, start-up raises a dialog; choosing env.Root and
                // clicking OK writes that folder into the environment file.
                File.WriteAllText(env.EnvFile, "<EnvData><XmlDataPath></XmlDataPath></EnvData>");
                Ui.Answer(() => env.OpenSettingForm(), opened => { }, d =>
                {
                    Ui.Get<FolderBrowserDialog>(d, "owner").SelectedPath = env.Root;
                    d.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                Assert.Contains("<XmlDataPath>" + env.Root + "</XmlDataPath>", File.ReadAllText(env.EnvFile));
            }
        }

        [Fact]
        public void BrowseOpensOneTreeWithFilesOfTheFileTypes()
        {
            using (TestEnv env = new TestEnv())
            {
                // A .txt file in the drive root, named after the root folder, exists only while
                // the forms open and must show among the first top node's children.
                string rootFile = Path.Combine(Path.GetPathRoot(env.Root), Path.GetFileName(env.Root) + ".txt");
                File.WriteAllText(rootFile, "");
                SettingForm form = env.OpenSettingForm();
                SelectTreeForm select = env.OpenSelectTreeForm(form);
                File.Delete(rootFile);
                Assert.Contains(Path.GetFileName(rootFile), Ui.Get<TreeView>(select, "selectTreeView").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text.Trim('/')));
                // A second open returns the same SelectTreeForm, owned by the SettingForm, since
                // selectTreeButton_Click keeps one.
                Assert.Same(select, env.OpenSelectTreeForm(form));
                Assert.Same(form, select.Owner);
                TreeNode docs = TestEnv.Browse(select, env.Docs);
                // Only files of the configured types are listed; c.png, which the next test brings
                // in by adding *.png, is left out here.
                Assert.Equal(new[] { "sub", "a.txt", "d.log" }, docs.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim('/', '\\')));
                Assert.Equal("b.rtf", TestEnv.Child(docs, "sub").Nodes[0].Text.Trim('/'));

                // A file created after browsing appears only once its folder node is refreshed.
                File.WriteAllText(Path.Combine(env.Docs, "e.txt"), "");
                docs.TreeView.SelectedNode = docs;
                Ui.Click(select, "reNewFolderToolStripMenuItem_Click");
                Assert.Contains("e.txt", docs.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim('/')));
            }
        }

        [Fact]
        public void AddedFileTypeRebuildsTreeAndIsSavedForNextTime()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                SelectTreeForm select = env.OpenSelectTreeForm(form);
                // a.txt is checked first so the rebuild can be seen to keep the check.
                TestEnv.Child(TestEnv.Browse(select, env.Docs), "a.txt").Checked = true;
                Ui.Answer(() => Ui.Click(select, "addExpToolStripMenuItem_Click"), d => Ui.Type(d, "*.png"));
                TreeNode docs = Ui.Get<TreeView>(select, "selectTreeView").Nodes[0];
                // Walks from the first top node down to Docs part by part, each node on the way
                // expanded after the rebuild.
                foreach (string part in env.Docs.Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    Assert.True(docs.IsExpanded);
                    docs = TestEnv.Child(docs, part);
                }
                Assert.Equal(new[] { "sub", "a.txt", "d.log", "c.png" }, docs.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim('/', '\\')));
                Assert.True(TestEnv.Child(docs, "a.txt").Checked);

                // Adding *.png a second time raises a Retry/Cancel message, which the test closes.
                string message = Ui.Answer(() => Ui.Click(select, "addExpToolStripMenuItem_Click"),
                    d => Ui.Type(d, "*.png"), d => d.Close());
                Assert.Contains("Retry Cancel ファイルの種類追加", message);

                select.Close();
                // Closing saved the type list, so a new SelectTreeForm on the same data folder has
                // *.png.
                Assert.Contains("*.png", new SelectTreeForm(env.Data).mySetting.FileExtentionList);
            }
        }

        [Fact]
        public void YellowButtonWritesCheckedNodesIntoDataTree()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                TreeView data = env.WriteCheckedDocs(form);
                // Docs, checked as a folder, is the single top node, of type DIR, pointing at an
                // existing folder and expanded.
                ValueTreeNode docs = (ValueTreeNode)Assert.Single(data.Nodes.Cast<TreeNode>());
                Assert.Equal(PathFileDataType.DIR, docs.DataType);
                Assert.True(Directory.Exists(docs.ReferencePath));
                Assert.True(docs.IsExpanded);
                ValueTreeNode sub = (ValueTreeNode)docs.Nodes[0], rtf = (ValueTreeNode)sub.Nodes[0], txt = (ValueTreeNode)docs.Nodes[1];
                Assert.Equal(PathFileDataType.FILE, rtf.DataType);
                Assert.True(File.Exists(rtf.ReferencePath));
                Assert.Equal(rtf.ReferencePath, rtf.ToolTipText);
                // A new node's history holds only its source name, which is also its OriginalName.
                Assert.Equal(new[] { txt.Text }, txt.get_NodeTextHistoryArray());
                Assert.Equal(txt.Text, txt.OriginalName);
            }
        }

        [Fact]
        public void UncheckedFolderIsPassedThrough()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                SelectTreeForm select = env.OpenSelectTreeForm(form);
                TreeNode docs = TestEnv.Browse(select, env.Docs);
                // Only b.rtf is checked, so docs and sub are left out and b.rtf becomes the top
                // node.
                TestEnv.Child(TestEnv.Child(docs, "sub"), "b.rtf").Checked = true;
                Ui.Click(select, "settingButton_Click");
                TreeNode rtf = Assert.Single(Ui.Get<TreeView>(form, "dataTreeView").Nodes.Cast<TreeNode>());
                Assert.Equal("b.rtf", rtf.Text.Trim('/'));
            }
        }

        [Fact]
        public void GreenButtonPutsSelectedFolderIntoOutputBox()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                SelectTreeForm select = env.OpenSelectTreeForm(form);
                TreeNode docs = TestEnv.Browse(select, env.Docs);
                docs.TreeView.SelectedNode = docs;
                Ui.Click(select, "outputDirButton_Click");
                string output = Ui.Get<TextBox>(form, "outputDirTextBox").Text;
                // The output box gets the folder node's full path with doubled backslashes
                // collapsed, and it names a folder that exists.
                Assert.Equal(docs.FullPath.Replace(@"\\", @"\"), output);
                Assert.True(Directory.Exists(output));
            }
        }
    }
}
