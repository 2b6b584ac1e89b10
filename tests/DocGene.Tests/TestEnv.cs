/*
 * Creates a unique temporary root with a data folder, a source docs tree and an output path. a.txt
 * is Shift_JIS text full of macros, sub/b.rtf is RTF with macros, and c.png and d.log are extra
 * files. The user's settings file is pointed at the data folder for the test's lifetime. Dispose
 * closes every open form, puts the settings file back and deletes the whole root.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocGeneClassLib1;

namespace DocGene.Tests
{
    /// <summary>
    /// A temporary data folder, source tree and output folder under /tmp. The data-folder settings
    /// file (Personal\OneSet\OneSetInfo.xml) points at the data folder and is restored on Dispose.
    /// </summary>
    sealed class TestEnv : IDisposable
    {
        public readonly string Root, Data, Docs, Output;
        public readonly string EnvFile;
        /// <summary>
        /// Null means no settings file existed, so Dispose deletes the file instead of rewriting
        /// it.
        /// </summary>
        readonly string savedEnv;

        public TestEnv()
        {
            // A new GUID per instance keeps each test's files apart.
            Root = Path.Combine(Path.GetTempPath(), "docgene-" + Guid.NewGuid().ToString("N"));
            Data = Path.Combine(Root, "data");
            Docs = Path.Combine(Root, "src", "docs");
            // Output is only a path; nothing here creates it.
            Output = Path.Combine(Root, "out");
            Directory.CreateDirectory(Data);
            Directory.CreateDirectory(Path.Combine(Docs, "sub"));
            File.WriteAllText(Path.Combine(Docs, "a.txt"),
                "P1=@@P1@@ C1=@@C1@@ F1=@@F1@@ R1=@@R1@@ SFN=@@SFN@@ Z=＠＠ＳＦＮ＠＠ SFP=@@SFP@@\r\n", Encoding.GetEncoding("Shift_JIS"));
            File.WriteAllText(Path.Combine(Docs, "sub", "b.rtf"), "{\\rtf1\\ansi Name @@SFN@@ parent @@P1@@\\par}");
            // c.png and d.log are never checked by WriteCheckedDocs.
            File.WriteAllText(Path.Combine(Docs, "c.png"), "");
            File.WriteAllText(Path.Combine(Docs, "d.log"), "log");

            EnvFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "OneSet", "OneSetInfo.xml");
            savedEnv = File.Exists(EnvFile) ? File.ReadAllText(EnvFile) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(EnvFile));
            File.WriteAllText(EnvFile, "<EnvData><XmlDataPath>" + Data + "</XmlDataPath></EnvData>");
        }

        public SettingForm OpenSettingForm()
        {
            SettingForm form = new SettingForm();
            // Show rather than ShowDialog, so the test keeps running; Dispose closes the form.
            form.Show();
            return form;
        }

        public SelectTreeForm OpenSelectTreeForm(SettingForm form)
        {
            Ui.Click(form, "selectTreeButton_Click");
            // The handler keeps its select form in the selectTreeForm field, read back by
            // reflection.
            return Ui.Get<SelectTreeForm>(form, "selectTreeForm");
        }

        /// <summary>Opens the folder tree down to path, expanding each folder as a mouse press does.</summary>
        public static TreeNode Browse(SelectTreeForm select, string path)
        {
            TreeView tree = Ui.Get<TreeView>(select, "selectTreeView");
            TreeNode node = tree.Nodes[0];
            // Only '/' separates parts, and each folder is expanded before its child is looked up.
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Expand(select, node);
                node = Child(node, part);
            }
            Expand(select, node);
            return node;
        }

        public static void Expand(SelectTreeForm select, TreeNode node)
        {
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // MouseDown before the expansion and MouseUp after it give the form's handlers the
            // same order a user press would.
            Ui.Call(select, "selectTreeView_MouseDown", node.TreeView, press);
            node.Expand();
            Ui.Call(select, "selectTreeView_MouseUp", node.TreeView, press);
        }

        public static TreeNode Child(TreeNode node, string name)
        {
            // Node text can end in a separator (as "docs\" does), so both kinds are trimmed. First
            // throws if no child matches.
            return node.Nodes.Cast<TreeNode>().First(n => n.Text.Trim('/', '\\') == name);
        }

        /// <summary>Checks docs, docs/sub, docs/sub/b.rtf and docs/a.txt, and presses the yellow button.</summary>
        public TreeView WriteCheckedDocs(SettingForm form)
        {
            SelectTreeForm select = OpenSelectTreeForm(form);
            TreeNode docs = Browse(select, Docs);
            docs.Checked = true;
            Child(docs, "sub").Checked = true;
            Child(Child(docs, "sub"), "b.rtf").Checked = true;
            Child(docs, "a.txt").Checked = true;
            // The setting button carries the checked selection into the setting form's
            // dataTreeView, which is returned for indexing.
            Ui.Click(select, "settingButton_Click");
            return Ui.Get<TreeView>(form, "dataTreeView");
        }

        public void Dispose()
        {
            // The array copy is needed because closing a form changes Application.OpenForms while
            // it is enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close();
            if (savedEnv == null) File.Delete(EnvFile);
            else File.WriteAllText(EnvFile, savedEnv);
            Directory.Delete(Root, true);
        }
    }
}
