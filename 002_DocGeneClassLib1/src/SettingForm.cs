/*
 * Builds a tree of drives, folders and files to reproduce, lets the user rename its nodes with
 * back and forward history, and generates them under an output folder by creating folders, copying
 * files and optionally replacing macros in the copies. Checked nodes and the output folder arrive
 * from SelectTreeForm through the static delegates this form sets in its constructor. Load
 * restores window geometry, then reads the data folder and from two XML files there the tree,
 * output folder, macro flag and registered settings; FormClosing writes them back. Registered
 * settings live in three parallel collections that register and delete change together at one
 * index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DocGeneClassLib1
{
	public partial class SettingForm : Form
	{
		private const string settingFileName = "SettingFormInitial.xml";
		private const string listSettingFileName = "ListSettingInitial.xml";
		/// <summary>
		/// Stays empty when no data folder is set, and FormClosing then skips writing the XML
		/// files.
		/// </summary>
		private string dataPath = "";	// データ保存用フォルダ
		private SelectTreeForm selectTreeForm;
		/// <summary>
		/// settingList[i], settingMacroChangeList[i] and settingListBox.Items[i] describe one
		/// registered setting; the item's Text is its name, its ReferencePath the output folder and
		/// its children the data tree.
		/// </summary>
		private List<ValueTreeNode> settingList = new List<ValueTreeNode>();	// 出力設定リスト
		private List<bool> settingMacroChangeList = new List<bool>();

		/// <summary>
		/// The delegates are static, so each new SettingForm takes them over and SelectTreeForm's
		/// commands reach the one constructed last.
		/// </summary>
		public SettingForm()
		{
			InitializeComponent();
			// SelectTreeFormのボタンからのコマンド
			DelegateCommandClass.STF_getCheckedTNCol = setCheckedNodes;
			DelegateCommandClass.STF_setOutputPath = (path) => this.outputDirTextBox.Text = path;
		}

		private void SettingForm_Load(object sender, EventArgs e)
		{
			// Geometry is restored first, so it applies even when the form closes at once for lack
			// of a data folder.
			this.Location = Properties.Settings.Default.InitialLocation;
			this.Size = Properties.Settings.Default.InitialSize;
			this.splitContainer1.SplitterDistance = Properties.Settings.Default.MySplitterDistance;

			XmlEnvInfoSaveAndLoadClass.EnvInitialize();
			this.dataPath = XmlEnvInfoSaveAndLoadClass.EnvDt.XmlDataPath;
			if (string.IsNullOrEmpty(this.dataPath))
			{
				MessageBox.Show("データ保存用のフォルダが指定されていません。", this.Text);
				// Turns a null path into "", the value FormClosing compares against; a null would
				// not match that check.
				this.dataPath = "";
				this.Close();
				return;
			}

			bool macroChange = false;
			string outputDir = "";
			// The ref arguments come back with the saved flag and folder; the loader test shows a
			// file without a flag leaves the passed value, so false is the default here.
			XmlSaveAndLoadClass.DeSerializeTreeView(ref macroChange, ref outputDir, this.dataTreeView, this.dataPath + @"\" + settingFileName);
			this.macroChangeCheckBox.Checked = macroChange;
			this.outputDirTextBox.Text = outputDir;
			// Both lists are filled in order, and each item's Text becomes the list box entry at
			// the same index.
			XmlSaveAndLoadClass.DeSerializeTreeViewList(this.settingMacroChangeList, this.settingList, this.dataPath + @"\" + listSettingFileName);
			foreach (ValueTreeNode item in this.settingList)
			{
				this.settingListBox.Items.Add(item.Text);
			}
		}

		/// <summary>
		/// Geometry is saved on every close, the XML files only when a data folder was loaded.
		/// </summary>
		private void SettingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Properties.Settings.Default.InitialLocation = this.Location;
			Properties.Settings.Default.InitialSize = this.Size;
			Properties.Settings.Default.MySplitterDistance = this.splitContainer1.SplitterDistance;
			Properties.Settings.Default.Save();
			if (this.dataPath == "")
			{
				return;
			}
			XmlSaveAndLoadClass.SerializeTreeView(this.macroChangeCheckBox.Checked, this.outputDirTextBox.Text, this.dataTreeView, this.dataPath + @"\" + settingFileName);
			XmlSaveAndLoadClass.SerializeTreeViewList(this.settingMacroChangeList, this.settingList, this.dataPath + @"\" + listSettingFileName);
		}

		/// <summary>
		/// Only one SelectTreeForm is kept: a closed, disposed one is replaced by a new one owned
		/// by this form, and an open one is brought to the front.
		/// </summary>
		private void selectTreeButton_Click(object sender, EventArgs e)
		{
			if (this.selectTreeForm == null || this.selectTreeForm.IsDisposed)
			{
				this.selectTreeForm = new SelectTreeForm(this.dataPath);
				this.selectTreeForm.Show(this);
			}
			else
			{
				this.selectTreeForm.Activate();
			}
		}

		/// <summary>
		/// チェックしたノード構成をデータツリーに書き込む
		/// </summary>
		private void setCheckedNodes(TreeNodeCollection nodes)
		{
			// The whole data tree is replaced, so renames and history on the earlier nodes are
			// lost.
			this.dataTreeView.Nodes.Clear();
			addCheckedNodes(nodes, this.dataTreeView.Nodes);
			this.dataTreeView.ExpandAll();
		}

		/// <summary>
		/// Copies checked nodes only, keeping their nesting; an unchecked node is left out but its
		/// subtree is still walked, and checked descendants attach to the nearest checked ancestor
		/// or to the top. Example: with docs unchecked and docs/sub/b.rtf checked, b.rtf becomes a
		/// top node.
		/// </summary>
		private void addCheckedNodes(TreeNodeCollection nodes, TreeNodeCollection target)
		{
			foreach (TreeNode node in nodes)
			{
				TreeNodeCollection childTarget = target;
				if (node.Checked)
				{
					ValueTreeNode vNode = new ValueTreeNode(node);
					vNode.ReferencePath = node.FullPath;
					vNode.OriginalName = node.Text;
					vNode.NameBeforeChenge = node.Text;
					// A source root becomes DRIVE, text ending in a backslash DIR, anything else
					// FILE.
					if (node.Parent == null) vNode.DataType = PathFileDataType.DRIVE;
					else if (node.Text.EndsWith(@"\")) vNode.DataType = PathFileDataType.DIR;
					else vNode.DataType = PathFileDataType.FILE;
					vNode.ImageIndex = node.ImageIndex;
					vNode.SelectedImageIndex = node.SelectedImageIndex;
					vNode.ToolTipText = vNode.ReferencePath;
					// The history starts with the source name, and renames are stored after the
					// current position, so entry 0 stays the original.
					vNode.NodeTextHistory = node.Text;
					target.Add(vNode);
					childTarget = vNode.Nodes;
				}
				addCheckedNodes(node.Nodes, childTarget);
			}
		}

		/// <summary>
		/// A null label means the edit was cancelled; an empty one is refused so the node keeps its
		/// text. Otherwise the old text goes to NameBeforeChenge and the new one is stored after
		/// the current history position, dropping forward entries: history a,b,c positioned at b
		/// plus x gives a,b,x.
		/// </summary>
		private void dataTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (e.Label == null)	// 編集取り消し
			{
				return;
			}
			if (e.Label == "")
			{
				e.CancelEdit = true;
				return;
			}
			ValueTreeNode node = (ValueTreeNode)e.Node;
			node.NameBeforeChenge = node.Text;
			node.set_TextHistory(e.Label, node.NodeTextHistoryIndex + 1);
		}

		/// <summary>
		/// Tells the user and returns null when nothing is selected; each caller checks for null.
		/// </summary>
		private ValueTreeNode getSelectedNode()
		{
			if (this.dataTreeView.SelectedNode == null)
			{
				MessageBox.Show("選択されていません。");
			}
			return (ValueTreeNode)this.dataTreeView.SelectedNode;
		}

		/// <summary>
		/// Back and forward stop at the ends of the history, where they return the current entry
		/// again.
		/// </summary>
		private void backTextButton_Click(object sender, EventArgs e)
		{
			ValueTreeNode node = getSelectedNode();
			if (node != null) node.Text = node.get_BackTextHistory();
		}

		private void nextTextButton_Click(object sender, EventArgs e)
		{
			ValueTreeNode node = getSelectedNode();
			if (node != null) node.Text = node.get_NextTextHistory();
		}

		private void macroTableButton_Click(object sender, EventArgs e)
		{
			ValueTreeNode node = getSelectedNode();
			if (node == null)
			{
				return;
			}
			// Fills two tables for the selected node: parent/child macros from its ancestors and
			// folder macros from the folder it would be written into.
			SBSTForm sbstForm = new SBSTForm();
			addMacroRows(sbstForm.PCdataGridView, getPCTable(node));
			addMacroRows(sbstForm.PATHdataGridView, getFRTable(getFolderPath(node.Parent)));
			sbstForm.Show(this);
		}

		/// <summary>
		/// The table has three rows (first macro, second macro, text) and one column per entry, so
		/// each column becomes one grid row; an empty table adds none.
		/// </summary>
		private static void addMacroRows(DataGridView grid, string[,] table)
		{
			for (int i = 0; i < table.GetLength(1); i++)
			{
				grid.Rows.Add(table[0, i], table[1, i], table[2, i]);
			}
		}

		/// <summary>
		/// ノード名：前後のパス区切りを除いたテキスト
		/// </summary>
		private static string getNodeName(TreeNode node)
		{
			// Example: docs\ gives docs, C:\ gives C:.
			return node.Text.Trim('\\', '/');
		}

		/// <summary>
		/// ノードの子が書き込まれるフォルダ（null なら出力先フォルダ）。ドライブは子を同じフォルダに書く
		/// </summary>
		private string getFolderPath(TreeNode node)
		{
			if (node == null)
			{
				return this.outputDirTextBox.Text;
			}
			// Recurses to the top, starting from the output folder and appending each non-drive
			// ancestor's name. Example: output D:\out and node docs\ under drive C:\ give
			// D:\out\docs for the children of docs; the trim keeps an output of D:\ from becoming
			// D:\\docs.
			string folder = getFolderPath(node.Parent);
			if (((ValueTreeNode)node).DataType == PathFileDataType.DRIVE)
			{
				return folder;
			}
			return folder.TrimEnd('\\', '/') + @"\" + getNodeName(node);
		}

		/// <summary>
		/// 親子代入マクロ表：先祖ノード（上から）i 番目 = @@P{n-i}@@, @@C{i+1}@@, 名前
		/// </summary>
		private static string[,] getPCTable(TreeNode node)
		{
			// Ancestor names run from the top down and exclude the node itself. Example: under C:\
			// > docs\ > sub\ the columns are @@P3@@/@@C1@@/C:, @@P2@@/@@C2@@/docs,
			// @@P1@@/@@C3@@/sub, so P1 is the parent and C1 the top; a top node gets an empty
			// table.
			List<string> names = new List<string>();
			for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
			{
				names.Insert(0, getNodeName(parent));
			}
			return makeMacroTable(names.ToArray(), "@@P", "@@C", false);
		}

		/// <summary>
		/// ディレクトリ代入マクロ表：フォルダの i 番目 = @@F{i+1}@@, @@R{m-i}@@, フォルダ名
		/// </summary>
		private static string[,] getFRTable(string folder)
		{
			// Empty parts are dropped, so doubled or trailing separators add no entries. Example:
			// D:\out\docs gives @@F1@@/@@R3@@/D:, @@F2@@/@@R2@@/out, @@F3@@/@@R1@@/docs.
			return makeMacroTable(folder.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries), "@@F", "@@R", true);
		}

		private static string[,] makeMacroTable(string[] texts, string macro0, string macro1, bool macro0CountsUp)
		{
			// Column i numbers one macro i+1 and the other n-i, macro0CountsUp choosing which
			// counts up; both end in @@.
			int n = texts.Length;
			string[,] table = new string[3, n];
			for (int i = 0; i < n; i++)
			{
				table[0, i] = macro0 + (macro0CountsUp ? i + 1 : n - i) + "@@";
				table[1, i] = macro1 + (macro0CountsUp ? n - i : i + 1) + "@@";
				table[2, i] = texts[i];
			}
			return table;
		}

		private void generateButton_Click(object sender, EventArgs e)
		{
			// Nothing is generated without an output folder and at least one data node.
			if (this.outputDirTextBox.Text == "" || this.dataTreeView.Nodes.Count == 0)
			{
				MessageBox.Show("出力先フォルダかデータツリーが空です。");
				return;
			}
			// Drives are neither written nor failed, so they count in neither total.
			int written = 0;
			int failed = 0;
			generateNodes(this.dataTreeView.Nodes, ref written, ref failed);
			new Info_Form1("生成終了", "\r\n書き込み：" + written + " 件\r\n失敗：" + failed + " 件", 2000);
		}

		private void generateNodes(TreeNodeCollection nodes, ref int written, ref int failed)
		{
			// Each node goes into its parent chain's folder under its current, possibly renamed,
			// name; the type PathFileDataClass derives from ReferencePath picks the action. DIR
			// creates the folder, FILE creates the parent folder and copies over any existing
			// file, DRIVE writes nothing. Any exception counts as one failure and the walk goes
			// on, children included.
			foreach (ValueTreeNode node in nodes)
			{
				string folder = getFolderPath(node.Parent);
				try
				{
					PathFileDataClass pathFile = new PathFileDataClass(node.ReferencePath, folder.TrimEnd('\\', '/') + @"\" + getNodeName(node), node);
					if (pathFile.PathFileType == PathFileDataType.DIR)
					{
						Directory.CreateDirectory(pathFile.OutputPathFile);
						written++;
					}
					else if (pathFile.PathFileType == PathFileDataType.FILE)
					{
						Directory.CreateDirectory(folder);
						File.Copy(pathFile.OriginalPathFile, pathFile.OutputPathFile, true);
						if (this.macroChangeCheckBox.Checked)
						{
							// Uses the node's ancestor table and its folder table, the same ones
							// the macro table button shows.
							new FileWordChangeClass().WordChange(pathFile.OutputPathFile, getPCTable(node), getFRTable(folder));
						}
						written++;
					}
				}
				catch (Exception)
				{
					failed++;
				}
				generateNodes(node.Nodes, ref written, ref failed);
			}
		}

		private void registerButton_Click(object sender, EventArgs e)
		{
			// InputBox gives an empty string on Cancel as well as on empty input, so both stop
			// here. Names are not checked for duplicates; entries are found by index.
			string name = Microsoft.VisualBasic.Interaction.InputBox("登録名", "出力設定登録", "", 200, 100);
			if (name == "")
			{
				return;
			}
			ValueTreeNode item = new ValueTreeNode(name);
			item.ReferencePath = this.outputDirTextBox.Text;
			foreach (ValueTreeNode node in this.dataTreeView.Nodes)
			{
				// Clones are stored, since a TreeNode can sit in only one TreeView collection, and
				// later edits to the data tree stay out of the registered setting.
				item.Nodes.Add((ValueTreeNode)node.Clone());
			}
			this.settingList.Add(item);
			this.settingMacroChangeList.Add(this.macroChangeCheckBox.Checked);
			this.settingListBox.Items.Add(name);
		}

		private void settingListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = this.settingListBox.SelectedIndex;
			// SelectedIndex is -1 when nothing is selected.
			if (index < 0)
			{
				return;
			}
			this.dataTreeView.Nodes.Clear();
			foreach (ValueTreeNode node in this.settingList[index].Nodes)
			{
				// Clones again, so editing the loaded tree leaves the registered setting as it
				// was.
				this.dataTreeView.Nodes.Add((ValueTreeNode)node.Clone());
			}
			this.dataTreeView.ExpandAll();
			this.outputDirTextBox.Text = this.settingList[index].ReferencePath;
			this.macroChangeCheckBox.Checked = this.settingMacroChangeList[index];
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			int index = this.settingListBox.SelectedIndex;
			if (index < 0)
			{
				MessageBox.Show("選択されていません！", "出力設定削除", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The same index leaves all three collections so they stay aligned.
			this.settingList.RemoveAt(index);
			this.settingMacroChangeList.RemoveAt(index);
			this.settingListBox.Items.RemoveAt(index);
		}
	}
}
