/*
 * Drives SettingForm through reflection, using the Ui helpers and a fresh TestEnv in each test.
 * Each test fills the form's dataTreeView by checking the docs tree in the select form, then calls
 * button handlers directly. It checks node text history, the macro table grids, generated files
 * and the notices shown, and the settings that survive closing and reopening the form. Any modal
 * dialogs raised by a handler are answered through Ui.Answer so the call can return.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocGeneClassLib1;
using Xunit;

namespace DocGene.Tests
{
    public class SettingFormTests
    {
        /// <summary>
        /// Starts a label edit, writes the new name into the first TextBox hosted by the TreeView
        /// (taken as the edit box), and ends the edit without cancelling so the form's edit
        /// handling runs.
        /// </summary>
        static void Rename(SettingForm form, TreeNode node, string label)
        {
            node.BeginEdit();
            node.TreeView.Controls.OfType<TextBox>().First().Text = label;
            node.EndEdit(false);
        }

        /// <summary>
        /// Sets the output folder and macro flag before the click, since the handler reads them
        /// then. Modal dialogs are closed so the handler returns, and their collected texts are the
        /// result.
        /// </summary>
        static string Generate(SettingForm form, string output, bool macroChange)
        {
            Ui.Get<TextBox>(form, "outputDirTextBox").Text = output;
            Ui.Get<CheckBox>(form, "macroChangeCheckBox").Checked = macroChange;
            return Ui.Answer(() => Ui.Click(form, "generateButton_Click"), d => { if (d.Modal) d.Close(); });
        }

        /// <summary>
        /// Turns each grid row into its cell values; a non-string cell value would make the cast
        /// throw.
        /// </summary>
        static string[][] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
        }

        /// <summary>
        /// Renaming to an empty name leaves "x.txt" in place and adds nothing to the history, so
        /// the history holds exactly the original name and "x.txt".
        /// </summary>
        [Fact]
        public void RenameStepsThroughHistoryAndRefusesEmptyName()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                // Nodes[0] is docs and Nodes[1] its second child, a.txt, as the reopen tests show
                // the child order "sub", "a.txt".
                ValueTreeNode txt = (ValueTreeNode)env.WriteCheckedDocs(form).Nodes[0].Nodes[1];
                string original = txt.Text;
                Rename(form, txt, "x.txt");
                Rename(form, txt, "");
                Assert.Equal("x.txt", txt.Text);
                Assert.Equal(original, txt.NameBeforeChenge);
                Assert.Equal(new[] { original, "x.txt" }, txt.get_NodeTextHistoryArray());

                // The back and next buttons act on the selected node, so the node must be selected
                // first.
                txt.TreeView.SelectedNode = txt;
                Ui.Click(form, "backTextButton_Click");
                Assert.Equal(original, txt.Text);
                Ui.Click(form, "nextTextButton_Click");
                Assert.Equal("x.txt", txt.Text);
            }
        }

        [Fact]
        public void MacroTableShowsAncestorsAndOutputFolders()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                TreeView data = env.WriteCheckedDocs(form);
                Ui.Get<TextBox>(form, "outputDirTextBox").Text = env.Output;
                // Selects docs/sub/b.rtf.
                data.SelectedNode = data.Nodes[0].Nodes[0].Nodes[0];
                Ui.Click(form, "macroTableButton_Click");
                SBSTForm table = Assert.Single(form.OwnedForms.OfType<SBSTForm>());

                // P counts ancestors upward from the node (P1 = sub, P2 = docs) and C counts
                // downward from the top (C1 = docs, C2 = sub).
                Assert.Equal(new[] { new[] { "@@P2@@", "@@C1@@", "docs" }, new[] { "@@P1@@", "@@C2@@", "sub" } }, Rows(table.PCdataGridView));
                // The path grid has one row per segment of the output path plus docs and sub. F
                // numbers the segments from the start and R from the end. With four output
                // segments, m = 6: row one is @@F1@@ @@R6@@ with the first segment, and the last
                // row is @@F6@@ @@R1@@ with sub.
                string[] folders = (env.Output + "/docs/sub").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                int m = folders.Length;
                string[][] fr = Rows(table.PATHdataGridView);
                Assert.Equal(m, fr.Length);
                Assert.Equal(new[] { "@@F1@@", "@@R" + m + "@@", folders[0] }, fr[0]);
                Assert.Equal(new[] { "@@F" + m + "@@", "@@R1@@", "sub" }, fr[m - 1]);
            }
        }

        [Fact]
        public void GenerateCopiesTreeAndReplacesMacrosWhenChecked()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                env.WriteCheckedDocs(form);
                // The trailing slash on the output folder still leaves the copy under Output/docs.
                Generate(form, env.Output + "/", true);
                string folder = Path.Combine(env.Output, "docs");
                // F1 becomes the first segment of the output folder path.
                string top = folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)[0];
                // The file is read back as Shift_JIS. The full-width macro is replaced as well,
                // giving the full-width letter "ａ", and SFP is written with backslashes.
                Assert.Equal("P1=docs C1=docs F1=" + top + " R1=docs SFN=a Z=ａ SFP=" + env.Output + @"\docs\a.txt" + Environment.NewLine,
                    File.ReadAllText(Path.Combine(folder, "a.txt"), Encoding.GetEncoding("Shift_JIS")));
                Assert.Contains("Name b parent sub", File.ReadAllText(Path.Combine(folder, "sub", "b.rtf")));

                string plain = Path.Combine(env.Root, "plain");
                // Without macro replacement the notice reports four writes and no failures, and
                // a.txt is copied byte for byte.
                string notice = Generate(form, plain, false);
                Assert.Contains("書き込み：4 件", notice);
                Assert.Contains("失敗：0 件", notice);
                Assert.Equal(File.ReadAllText(Path.Combine(env.Docs, "a.txt")), File.ReadAllText(Path.Combine(plain, "docs", "a.txt")));
            }
        }

        [Fact]
        public void DriveNodeWritesItsChildrenIntoTheSameFolder()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                // A standalone tree: a checked drive node holding a checked docs\ folder.
                TreeView drives = new TreeView();
                TreeNode drive = drives.Nodes.Add(@"C:\");
                drive.Nodes.Add(@"docs\").Checked = true;
                drive.Checked = true;
                // Generate then works from these checked nodes: only docs appears under Output and
                // one write is counted, so the drive node adds no folder of its own.
                DelegateCommandClass.STF_getCheckedTNCol(drives.Nodes);

                string notice = Generate(form, env.Output, false);
                Assert.Equal(new[] { Path.Combine(env.Output, "docs") }, Directory.GetDirectories(env.Output));
                Assert.Contains("書き込み：1 件", notice);
            }
        }

        [Fact]
        public void GenerateWithoutOutputFolderWritesNothing()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                env.WriteCheckedDocs(form);
                // With an empty output folder the dialog still has an OK button, but the
                // completion text never appears.
                string message = Generate(form, "", true);
                Assert.Contains("OK", message);
                Assert.DoesNotContain("生成終了", message);
            }
        }

        [Fact]
        public void ClosedDialogComesBackWithTreeFolderAndFlag()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                // The data folder is new, so the first form starts with an empty tree.
                Assert.Empty(Ui.Get<TreeView>(form, "dataTreeView").Nodes);
                ValueTreeNode txt = (ValueTreeNode)env.WriteCheckedDocs(form).Nodes[0].Nodes[1];
                Rename(form, txt, "x.txt");
                Rename(form, txt, "y.txt");
                txt.TreeView.SelectedNode = txt;
                // After two renames and one step back, the text is "x.txt" and "y.txt" is left as
                // the next history entry.
                Ui.Click(form, "backTextButton_Click");
                Ui.Get<TextBox>(form, "outputDirTextBox").Text = env.Output;
                Ui.Get<CheckBox>(form, "macroChangeCheckBox").Checked = true;
                // Closing the form is the step the reopened form depends on for tree, folder and
                // flag.
                form.Close();

                form = env.OpenSettingForm();
                ValueTreeNode back = (ValueTreeNode)Ui.Get<TreeView>(form, "dataTreeView").Nodes[0].Nodes[1];
                Assert.Equal("x.txt", back.Text);
                Assert.Equal(txt.get_NodeTextHistoryArray(), back.get_NodeTextHistoryArray());
                Assert.Equal("y.txt", back.get_NextTextHistory());
                Assert.Equal(txt.ReferencePath, back.ReferencePath);
                Assert.Equal(PathFileDataType.FILE, back.DataType);
                Assert.Equal(env.Output, Ui.Get<TextBox>(form, "outputDirTextBox").Text);
                Assert.True(Ui.Get<CheckBox>(form, "macroChangeCheckBox").Checked);
            }
        }

        [Fact]
        public void SettingListRegistersDeletesAndRecallsItems()
        {
            using (TestEnv env = new TestEnv())
            {
                SettingForm form = env.OpenSettingForm();
                env.WriteCheckedDocs(form);
                Ui.Get<TextBox>(form, "outputDirTextBox").Text = env.Output;
                // Registers "one" while sub is still present, the output folder is Output and the
                // flag is unchecked.
                Ui.Answer(() => Ui.Click(form, "registerButton_Click"), d => Ui.Type(d, "one"));
                Ui.Get<TreeView>(form, "dataTreeView").Nodes[0].Nodes.RemoveAt(0);
                Ui.Get<TextBox>(form, "outputDirTextBox").Text = "/other";
                Ui.Get<CheckBox>(form, "macroChangeCheckBox").Checked = true;
                Ui.Answer(() => Ui.Click(form, "registerButton_Click"), d => Ui.Type(d, "two"));
                // Registering with an empty name adds no list entry.
                Ui.Answer(() => Ui.Click(form, "registerButton_Click"), d => Ui.Type(d, ""));
                ListBox list = Ui.Get<ListBox>(form, "settingListBox");
                Assert.Equal(new object[] { "one", "two" }, list.Items.Cast<object>());

                // Delete with nothing selected shows a dialog carrying the settings-delete text;
                // it is closed.
                Assert.Contains("出力設定削除", Ui.Answer(() => Ui.Click(form, "deleteButton_Click"), d => d.Close()));
                list.SelectedIndex = 1;
                // Removes "two", so only "one" remains after reopening.
                Ui.Click(form, "deleteButton_Click");
                form.Close();

                form = env.OpenSettingForm();
                list = Ui.Get<ListBox>(form, "settingListBox");
                Assert.Equal(new object[] { "one" }, list.Items.Cast<object>());
                // Selecting "one" recalls its state: sub is back, the folder is Output and the
                // flag is off, despite the changes made after registering it.
                list.SelectedIndex = 0;
                TreeNode docs = Assert.Single(Ui.Get<TreeView>(form, "dataTreeView").Nodes.Cast<TreeNode>());
                Assert.Equal(new[] { "sub", "a.txt" }, docs.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim('/', '\\')));
                Assert.Equal("b.rtf", docs.Nodes[0].Nodes[0].Text.Trim('/'));
                Assert.Equal(env.Output, Ui.Get<TextBox>(form, "outputDirTextBox").Text);
                Assert.False(Ui.Get<CheckBox>(form, "macroChangeCheckBox").Checked);
            }
        }
    }
}
