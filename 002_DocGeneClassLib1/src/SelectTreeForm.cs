/*
 * Shows a checkable tree of drives, folders and files, read from disk a level at a time and
 * limited to the file patterns in listBox1. A folder node's text ends with "\" and a file node's
 * does not; that is how the code tells them apart, and node texts joined with no separator give
 * back the disk path. When the drive changes, the current tree with its expanded and checked paths
 * is cached in driveTNDictionaly and restored on return, and editing the pattern list marks every
 * cache for rebuilding. Mouse-down, mouse-up and double-click flags decide whether an expansion
 * reads the disk. The patterns are loaded from XML at construction and saved on closing; checked
 * nodes and the chosen output folder go to DelegateCommandClass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DocGeneClassLib1
{
	public partial class SelectTreeForm : System.Windows.Forms.Form
	{
		#region 宣言
		//フォームオブジェクト
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button settingButton;
		private System.Windows.Forms.ComboBox selectDriveCombo;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.GroupBox selectDriveGroup;
		private System.Windows.Forms.GroupBox setFileExtGroup;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addExpToolStripMenuItem;
		private ToolStripMenuItem deleteExpToolStripMenuItem;
		private ToolStripMenuItem editExpToolStripMenuItem;
		private TreeView selectTreeView;
		private ContextMenuStrip contextMenuStrip2;
		private ToolStripMenuItem フォルダ内容更新RToolStripMenuItem;
		private ToolStripMenuItem 名称をコピーCToolStripMenuItem;
		private ToolStripMenuItem フルパスコピーFToolStripMenuItem;
		private ToolStripMenuItem 出力先設定SToolStripMenuItem;
		private Button outputDirButton;
		private Button checkCancelButton;
		private ImageList nodeImageList;
		/// <summary>
		/// Per-drive cache keyed by drive name (DriveInfo's ToString, which is also the root node's
		/// text). Each key starts with an empty placeholder so that the first visit builds the tree
		/// from disk.
		/// </summary>
		public Dictionary<string, DriveNodeStruct> driveTNDictionaly = new Dictionary<string, DriveNodeStruct>();
		public DocGeneSettings mySetting = new DocGeneSettings();
		/// <summary>
		/// Snapshot of one displayed node, collected by getDispNodes and used to rebuild file nodes
		/// while keeping each folder's expand state.
		/// </summary>
		public struct NodeState
		{
			public string sTreeNodeFullPath;
			public bool sVisible;
			public bool sExpand;
		}
		/// <summary>
		/// Saved state of one drive. driveNode is a holder node whose children are clones of the
		/// view's root nodes, and the two lists hold paths in getAllPathByTreeNode form.
		/// RewriteNeed makes showNewTreeNode reload the file nodes when the drive is shown again.
		/// </summary>
		public struct DriveNodeStruct
		{
			public TreeNode driveNode;
			public ArrayList expandNodeList;
			public ArrayList CheckOnNodeList;
			public bool RewriteNeed;
		}
		/// <summary>
		/// Has the shape of Directory.EnumerateDirectories and Directory.EnumerateFiles with a path
		/// and a pattern, so either can be passed to setTreeItem. The default pattern "*" is used
		/// for folders.
		/// </summary>
		private delegate IEnumerable<string> MyMethodInvoker(string s1, string s2 = "*");
		public ArrayList driveInfo;
		public TreeNodeCollection currentNodeCollection;
		/// <summary>
		/// Holds the paths of expanded nodes for the current drive: AfterExpand adds one, and
		/// BeforeCollapse removes it.
		/// </summary>
		public ArrayList pExpandList;//拡張ノードフルパスリスト配列
		/// <summary>
		/// Holds the paths of checked nodes for the current drive, kept up to date by AfterCheck.
		/// </summary>
		public ArrayList pCheckOnList;//チェックノードフルパスリスト配列
		/// <summary>
		/// True from a mouse press until the mouse is released or an expansion has been handled;
		/// selectTreeView_BeforeExpand reads the disk only while it is set or a button is held.
		/// </summary>
		public bool treeViewInitialFlag;//TreeView初期化中フラグ
		/// <summary>
		/// Set by a double-click press so that the expand or collapse that the same double-click
		/// starts is cancelled.
		/// </summary>
		private bool _bDoubleClicked;
		/// <summary>
		/// Root text of the drive saved last, used when showNewTreeNode gets no drive name.
		/// </summary>
		public string oldDrive;
		/// <summary>
		/// Path of the settings XML. Only the constructor that takes a directory sets it.
		/// </summary>
		public string fileName = "";
		private string baseFileName = "ExtensionSettings_config.xml";
		/// <summary>
		/// Patterns that file enumeration actually uses. They match listBox1 after loading and
		/// after each nodeListChange.
		/// </summary>
		public string[] fileExtention;
		#endregion
		#region -SelectTreeForm ウィンドウが表示された時の処理
		public SelectTreeForm()
		{
			//
			// Windows フォーム デザイン サポートに必要です。
			//
			this.InitializeComponent();
			// Replaces the tree font set in the designer.
			selectTreeView.Font = new System.Drawing.Font("MS ゴシック", 11.0f);
			this.getXmlData();
			this.MySelectTreeFormInitialize();
		}
		public SelectTreeForm(string dir)
		{
			//
			// Windows フォーム デザイン サポートに必要です。
			//
			this.InitializeComponent();
			selectTreeView.Font = new System.Drawing.Font("MS ゴシック", 11.0f);
			// The settings file sits in the given directory, joined with a "\".
			this.fileName = dir + "\\" + this.baseFileName;
			this.getXmlData();
			this.MySelectTreeFormInitialize();
		}
		#endregion
		/// <summary>
		/// XMLデータ取得
		/// </summary>
		private void getXmlData()
		{
			// Loads the pattern list, then shows it in listBox1 and copies it into fileExtention.
			// If the file can't be opened or deserialized, a fixed list of ten patterns is used
			// instead.
			FileStream fs = null;
			try
			{
				XmlSerializer deXml = new XmlSerializer(typeof(DocGeneSettings));
				fs = new FileStream(this.fileName, FileMode.Open);
				this.mySetting = (DocGeneSettings)deXml.Deserialize(fs);
			}
			catch (Exception)
			{
				// Only the pattern list is set here, and the rest of mySetting stays at its
				// defaults.
				this.mySetting.FileExtentionList = //拡張子リスト
				  new string[] { "*.txt", "*.doc", "*.xml", "*.pdf", "*.rtf", "*.html", "*.bmp", "*.jpg", "*.tif", "*.log" };
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
			// Clears the designer's sample item before loading.
			this.listBox1.Items.Clear();
			this.listBox1.Items.AddRange(this.mySetting.FileExtentionList);
			// fileExtention is a separate array, so later list edits don't reach the enumeration
			// until nodeListChange copies them.
			this.fileExtention = new string[this.mySetting.FileExtentionList.Length];
			this.mySetting.FileExtentionList.CopyTo(this.fileExtention, 0);
		}
		private void MySelectTreeFormInitialize()
		{
			oldDrive = "";
			driveInfo = new ArrayList();
			pExpandList = new ArrayList();
			pCheckOnList = new ArrayList();
			// Enumerates the drives once, so the combo box shows the drives present when the form
			// was built.
			driveInfo.AddRange(DriveInfo.GetDrives());
			DriveNodeStruct nodeStruct;
			// nodeStruct is a struct, so each dictionary entry gets its own copy, and each one
			// gets new lists and a new node on every pass.
			foreach (object item in driveInfo.ToArray())
			{
				nodeStruct.driveNode = new TreeNode("");
				nodeStruct.driveNode.NodeFont = new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Regular);
				nodeStruct.expandNodeList = new ArrayList();
				nodeStruct.CheckOnNodeList = new ArrayList();
				nodeStruct.RewriteNeed = false;
				driveTNDictionaly[item.ToString()] = nodeStruct;
			}
			this.selectDriveCombo.Items.AddRange(driveInfo.ToArray());
			// Setting the index raises SelectedIndexChanged, which builds and shows the first
			// drive's tree.
			this.selectDriveCombo.SelectedIndex = 0;
			this.selectTreeView.ShowNodeToolTips = true;
		}
		/// <summary>
		/// TreeNodeにDrive情報一つを設定。
		/// </summary>
		/// <param name="rootNode">TreeNode全体</param>
		/// <param name="rootNodeName">対象TreeNode</param>
		/// <returns></returns>
		private int setTreeItem(ref TreeNode rootNode, string rootNodeName, MyMethodInvoker myMethod, System.Drawing.Font treeFont, string tailstr = "")
		{
			// Lets the UI paint and respond during long directory scans. This can run other event
			// handlers before the scan continues.
			Application.DoEvents();
			int OKfilCount = 0;
			string[] items;
			try
			{
				// Tells file enumeration from folder enumeration by the delegate's method
				// signature text. Only the file path loops over the patterns.
				if (myMethod.Method.ToString().Contains("EnumerateFiles(System.String, System.String)"))//ファイル情報を取得する場合は
				{
					int count = this.fileExtention.Length;
					string[][] filesArray = new string[count][];
					int ccount = 0;//count number of container.(掲示容器数)
					for (int i = 0; i < count; i++)
					{
						try
						{
							// Runs one enumeration per pattern. An IOException skips just that
							// pattern, so its slot stays null.
							filesArray[i] = myMethod(rootNodeName, this.fileExtention[i]).ToArray();
						}
						catch (System.IO.IOException)
						{
							continue;
						}
						if (filesArray[i] != null)
						{
							ccount += filesArray[i].Length;
						}
					}
					// Joins the per-pattern results in pattern order. Example: patterns "*.txt"
					// and "*.log" give all .txt paths, then all .log paths. If every slot is null,
					// items stays null and the foreach below throws, which is caught, so the
					// method returns 0.
					string[] attachFileList = null;
					ArrayList aL = new ArrayList();
					for (int i = 0; i < count; i++)
					{
						if (filesArray[i] != null)
						{
							if (attachFileList == null)
							{
								attachFileList = new string[filesArray[i].Length];
								attachFileList = filesArray[i];
							}
							else
							{
								string[] temp = new string[filesArray[i].Length + attachFileList.Length];
								attachFileList.CopyTo(temp, 0);
								filesArray[i].CopyTo(temp, attachFileList.Length);
								attachFileList = temp;
							}
						}
					}
					items = attachFileList;
				}
				else
				{
					// Folders are enumerated with the delegate's default pattern "*".
					items = myMethod(rootNodeName).ToArray();
				}
				// Folders get tailstr "\\", so "C:\Users" becomes "C:\Users\". That trailing
				// separator is what later marks a node as a folder.
				if (tailstr.Equals("") == false
				   && items != null
				   && items.GetLength(0) > 0)
				{
					for (int i = 0; i < items.GetLength(0); i++)
					{
						items[i] = items[i] + tailstr;
					}
				}
				foreach (string item in items)
				{
					if (item != null)
					{
						// The node text is the enumerated path with rootNodeName cut off the
						// front. Example: root "C:\Users\" and "C:\Users\a.txt" give "a.txt". A
						// name already among rootNode's children is skipped, so a file matched by
						// two patterns appears once.
						if (rootNode.Nodes.Count > 0 && CheckNodesText(rootNode.Nodes, item.Remove(0, rootNodeName.Length)) == true)
						{
							continue;
						}
						else
						{
							TreeNode nNode = new TreeNode();
							nNode.NodeFont = new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Regular);
							int nodesNumber = rootNode.Nodes.Add(nNode);
							rootNode.Nodes[nodesNumber].NodeFont = treeFont;
							// The NodeFont set on nNode above is replaced here by treeFont.
							rootNode.Nodes[nodesNumber].Text = item.Remove(0, rootNodeName.Length);
							// Image indexes refer to nodeImageList: 0 for a folder text containing
							// ":", 1 for other folders, 2 for files.
							if (tailstr.Equals("") == false)        //folderの場合
							{
								if (rootNode.Nodes[nodesNumber].Text.Contains(":"))
								{
									rootNode.Nodes[nodesNumber].ImageIndex = 0;
									rootNode.Nodes[nodesNumber].SelectedImageIndex = 0;
								}
								else
								{
									rootNode.Nodes[nodesNumber].ImageIndex = 1;
									rootNode.Nodes[nodesNumber].SelectedImageIndex = 1;
								}
							}
							else
							{
								rootNode.Nodes[nodesNumber].ImageIndex = 2;
								rootNode.Nodes[nodesNumber].SelectedImageIndex = 2;
							}
							// Counts only nodes actually added. Every exception below is
							// swallowed, so nodes added before a failure stay and are not counted
							// in the result.
							OKfilCount++;
						}
					}
				}
			}
			catch (System.IO.IOException)//接続の問題のある特定の I/O エラーを指定
			{
			}
			catch (System.NullReferenceException)//Null 参照を逆参照しようと試みた場合にスローされる例外。
			{
			}
			catch (System.UnauthorizedAccessException)//アクセス許可エラーによって、オペレーティングシステムがデータへの読み取りアクセスを許可しない場合に、インターフェイスによってスローされる例外。
			{
			}
			catch (Exception)
			{
			}
			return OKfilCount;
		}
		/// <summary>
		/// [items(string)からの] text 検索
		/// </summary>
		/// <param name="nodesCol">検索対象のノードコレクション</param>
		/// <param name="nodeText">探す文字列</param>
		/// <returns>[bool で] 成功・失敗を返す</returns>
		private bool CheckNodesText(TreeNodeCollection nodesCol, string nodeText)
		{
			// Exact, case-sensitive text comparison against the direct children only. A null or
			// empty collection gives false.
			bool jbResult = false;
			if ((nodesCol == null) || nodesCol.Count < 1)
			{
				return false;
			}
			for (var i = 0; i < nodesCol.Count; i++)
			{
				if (nodesCol[i].Text.Equals(nodeText) == true)
				{
					jbResult = true;
					break;
				}
			}
			return jbResult;
		}
		private void selectDriveCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool rewrite = false;
			// A caller that passes a non-ComboBox sender, such as nodeListChange passing a string,
			// makes the tree it saves be rebuilt when it is shown again.
			if (sender.GetType().Name != "ComboBox")
			{
				rewrite = true;
			}
			// Saving must come before showNewTreeNode, which clears the view and the path lists.
			saveOldTreeNode(rewrite);
			string drive = this.selectDriveCombo.SelectedItem.ToString();
			this.showNewTreeNode(drive);    //ドライブ変更
			// Checking nodes raises AfterCheck, which refills pCheckOnList; showNewTreeNode has
			// just emptied it.
			this.checkListNode(driveTNDictionaly[drive].CheckOnNodeList);
			selectTreeView.Focus();         //これでアクティブになる
		}
		private void saveOldTreeNode(bool rewrite)
		{
			//今の情報を保存
			if (selectTreeView.Nodes != null
			   && selectTreeView.Nodes.Count > 0
			   && selectTreeView.Nodes[0].Text != null
			   && selectTreeView.Nodes[0].Text != "")
			{
				// The entry is removed and added again because the dictionary holds
				// DriveNodeStruct by value.
				if (driveTNDictionaly.ContainsKey(selectTreeView.Nodes[0].Text))
				{
					driveTNDictionaly.Remove(selectTreeView.Nodes[0].Text);
				}
				TreeNode newTreeNode = new TreeNode();
				newTreeNode.NodeFont = new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold);
				int i;
				for (i = 0; i < selectTreeView.Nodes.Count; i++)
				{
					// Clones the roots, and their subtrees with them, so later edits to the view
					// don't change the cache.
					newTreeNode.Nodes.Add((TreeNode)selectTreeView.Nodes[i].Clone());
				}
				DriveNodeStruct doublePack;
				doublePack.driveNode = newTreeNode;
				doublePack.expandNodeList = (ArrayList)this.pExpandList.Clone();
				ArrayList jsList = new ArrayList();//一時ディレクトリリスト
				for (i = 0; i < this.pCheckOnList.Count; i++)
				{
					// Drops empty paths and a lone "\" before storing the checked paths.
					if ((string)pCheckOnList[i] != null && (string)pCheckOnList[i] != "" && (string)pCheckOnList[i] != "\\")
					{
						jsList.Add(pCheckOnList[i]);
					}
				}
				doublePack.CheckOnNodeList = jsList;
				doublePack.RewriteNeed = rewrite;
				driveTNDictionaly.Add(selectTreeView.Nodes[0].Text, doublePack);
				// The key and oldDrive both come from the root node's text, which showNewTreeNode
				// set to the drive name.
				oldDrive = selectTreeView.Nodes[0].Text;
			}
		}

		private void showNewTreeNode(string newDrive)
		{
			// Clears the path lists first, because restoring expansions and checks refills them
			// through AfterExpand and AfterCheck.
			this.selectTreeView.Nodes.Clear();
			this.pExpandList.Clear();
			this.pCheckOnList.Clear();

			// A non-modal wait window. Each branch below closes it when it finishes.
			Form Info_Form1_1 = new Info_Form1("ツリー再構成中", "\r\n\r\n\r\nしばらくお待ちください。");
			Info_Form1_1.Show();
			((Info_Form1)Info_Form1_1).commentTextBox.DeselectAll();
			// An empty or null name falls back to the drive saved last.
			if (newDrive == null || newDrive == "") //表示を変えたけど、何も選択していないなら古い表示を表示
			{
				newDrive = this.oldDrive;
			}
			// A placeholder entry has no children, so a drive seen for the first time goes to the
			// disk-building branch.
			if (driveTNDictionaly.ContainsKey(newDrive)
			   && driveTNDictionaly[newDrive].driveNode.Nodes.Count > 0)
			{
				// Shows a clone, so the cached tree stays untouched while the user works on the
				// view.
				this.selectTreeView.Nodes.Add((TreeNode)driveTNDictionaly[newDrive].driveNode.Nodes[0].Clone());
				this.expandListNode(driveTNDictionaly[newDrive].expandNodeList);
				// Set after a pattern change: file nodes are then reloaded with the new patterns,
				// and folder expand states are kept.
				if (driveTNDictionaly[newDrive].RewriteNeed == true)
				{
					this.treeViewNodesFileNameReset(selectTreeView.Nodes);
				}
				if (Info_Form1_1 != null)
				{
					Info_Form1_1.Close();
					Info_Form1_1 = null;
				}
			}
			else
			{
				try
				{
					if (this.selectDriveCombo.SelectedIndex > -1)
					{
						// The root node's text is the drive name, for example "C:\", which becomes
						// the cache key when the drive is saved later.
						TreeNode addNode = new TreeNode(newDrive);
						addNode.NodeFont = new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold);
						this.selectTreeView.Nodes.Add(addNode);
						TreeNode nwTrndC2 = new TreeNode();
						nwTrndC2.NodeFont = new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold);
						// Folders are collected into the temporary node nwTrndC2 first, then added
						// under the root, and each folder's own children are loaded so that its
						// expand glyph appears.
						this.setTreeItem(ref nwTrndC2, newDrive, Directory.EnumerateDirectories, new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold), "\\");
						this.setChildAndChildChildNode(addNode, nwTrndC2);
						// Files of the drive root go straight into addNode, after its folders.
						this.setTreeItem(ref addNode, newDrive, Directory.EnumerateFiles, new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Regular), "");

						// This Expand happens with no button pressed, so
						// selectTreeView_BeforeExpand skips its disk reading.
						addNode.Expand();

					}
				}
				#region catch
				catch (KeyNotFoundException)                 //指定したキーがコレクション内に見つからなかったときにスローされる例外。
				{
				}
				catch (Exception)
				{
				}
				#endregion
				finally
				{
					// Runs whether or not the build threw, so the wait window is always closed on
					// this branch.
					if (Info_Form1_1 != null)
					{
						Info_Form1_1.Close();
						Info_Form1_1 = null;
					}
				}
			}
		}
		public TreeNode getTreeViewNodeAddress(string TreeNodeFullPath)
		{
			// FullPath puts the "\" PathSeparator after texts that already end in "\", so parts
			// are split on "\\". Example: "C:\\Users\\a\" has its trailing "\" removed and splits
			// into "C:", "Users", "a".
			TreeNodeFullPath = splitDriveName(TreeNodeFullPath, @"\\");
			while (TreeNodeFullPath.EndsWith(@"\"))
			{
				TreeNodeFullPath = TreeNodeFullPath.Substring(0, TreeNodeFullPath.Length - 1);
			}
			string[] strArr = { @"\\" };
			string[] str = TreeNodeFullPath.Split(strArr, StringSplitOptions.None);
			if (str.Length < 1)
			{
				return null;
			}
			int endIndex = str.Length;
			if (str[str.Length - 1] == "")
			{
				endIndex--;
			}
			// Each part gets "\" added back before matching, so only folder nodes (and a root that
			// getIndexNodes matches) can be found; a file path gives null.
			return this.ChangeFullPathPartsArrayToNode(this.selectTreeView.Nodes, str);
		}
		private TreeNode ChangeFullPathPartsArrayToNode(TreeNodeCollection tNC,
		   string[] fPPA)
		{
			TreeNodeCollection tNC2 = tNC;
			TreeNode tNC3 = null;
			int k = 0;
			for (; k < fPPA.Length; k++)
			{
				// Walks one level per part and returns null unless every part is found.
				string partsName = fPPA[k] + @"\";
				int index = getIndexNodes(tNC2, partsName);
				if (index <= -1)
				{
					break;
				}
				tNC3 = tNC2[index];
				tNC2 = tNC2[index].Nodes;
			}
			if (k < fPPA.Length)
			{
				return null;
			}
			return tNC3;
		}
		private void treeViewNodesFileNameReset(TreeNodeCollection TrNdCol)
		{
			// File nodes are removed first, so the states collected below, and so the nodes
			// reloaded, are all folders.
			treeViewNodesFileNameRemove(TrNdCol);		//Foorderだけ 復活する
			// Each expanded folder's subtree is collected before its children, in that order. This
			// matters because reloading a parent replaces its children, so the child is then
			// looked up again by path and found among the new nodes.
			List<NodeState> nodeExpandList = new List<NodeState>();
			getDispNodes(TrNdCol, ref nodeExpandList);
			foreach (NodeState item in nodeExpandList)
			{
				// Looks the node up again by path, because an earlier reload may have replaced the
				// node the state was taken from.
				TreeNode jTNode = this.getTreeViewNodeAddress(item.sTreeNodeFullPath);
				if (jTNode != null)
				{
					// Reloads the children with the current patterns. It can expand the node, so
					// the saved state is applied after it.
					setTreeViewChildNode(jTNode, true);
					if (item.sExpand == true)
					{
						jTNode.Expand();
					}
					else
					{
						jTNode.Collapse();
					}
				}
			}
		}
		/// <summary>
		/// Walks the nodes depth-first, recording every node it meets but going down only into
		/// expanded nodes, so a collapsed subtree adds only its top node.
		/// </summary>
		public void getDispNodes(TreeNodeCollection tnc, ref List<NodeState> vnl)
		{
			if (tnc.Count < 1)
			{
				return;
			}
			for (int ii = 0; ii < tnc.Count; ii++)
			{
				NodeState jState;
				jState.sTreeNodeFullPath = tnc[ii].FullPath;
				if (tnc[ii].IsVisible == true)
				{
					jState.sVisible = true;
				}
				else
				{
					jState.sVisible = false;
				}
				if (tnc[ii].IsExpanded == true)
				{
					jState.sExpand = true;
				}
				else
				{
					jState.sExpand = false;
				}
				vnl.Add(jState);
				if (tnc[ii].IsExpanded == true)
				{
					getDispNodes(tnc[ii].Nodes, ref vnl);
				}
			}
		}
		private void treeViewNodesAddFileName(TreeNodeCollection tnc)
		{
			if (tnc.Count < 1)
			{
				return;
			}
			for (int ii = 0; ii < tnc.Count; ii++)
			{
				if (tnc[ii].IsExpanded == true)
				{
					treeViewNodesAddFileName(tnc[ii].Nodes);
				}
			}
		}
		private void nodeReExspand(TreeNodeCollection tnc)
		{
			if (tnc.Count < 1)
			{
				return;
			}
			for (int ii = 0; ii < tnc.Count; ii++)
			{
				if (tnc[ii].IsVisible == true)
				{
					setTreeViewChildNode(tnc[ii], true);
				}
				if (tnc[ii].Nodes != null && tnc[ii].Nodes.Count > 0)
				{
					nodeReExspand(tnc[ii].Nodes);
				}
			}
		}
		private void treeViewNodesFileNameSet(TreeNodeCollection TrNdCol)
		{
			if (TrNdCol.Count < 1)
			{
				return;
			}
			for (int ii = 0; ii < TrNdCol.Count; ii++)
			{
				DirectoryInfo directoryInfo2 =
				  new DirectoryInfo(TrNdCol[ii].FullPath);//ディレクトリ情報クラスのインスタンスの作成
														  //ディレクトリの隠し属性を調べる例
				if ((directoryInfo2.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)   //& Hiddenなら終了。
				{
					return;
				}
				if (TrNdCol[ii].Nodes != null && TrNdCol[ii].Nodes.Count > 0)
				{
					treeViewNodesFileNameSet(TrNdCol[ii].Nodes);
				}

				List<string> loopItems = new List<string>();
				for (int i = 0; i < this.fileExtention.Length; i++)         //拡張子ごとに
				{
					string[] items = Directory.EnumerateFiles(TrNdCol[ii].FullPath, this.fileExtention[i]).ToArray();
					loopItems.AddRange(items);
				}
				if (loopItems.Count > 0)
				{
					for (int j = 0; j < loopItems.Count; j++)
					{
						string idText = loopItems[j].Substring(TrNdCol[ii].FullPath.Length);
						TreeNode jLp = new TreeNode(idText);
						jLp.NodeFont = new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Regular);
						TrNdCol[ii].Nodes.Add(jLp);
					}
				}
			}
		}
		private void treeViewNodesFileNameRemove(TreeNodeCollection TrNdCol)
		{
			if (TrNdCol.Count < 1)
			{
				return;
			}
			// Iterating backwards keeps RemoveAt from shifting unvisited nodes; nodes whose text
			// lacks a trailing "\" are files and are removed; a drive root stays even where it is
			// named "/". An empty node text makes Substring throw.
			for (int ii = TrNdCol.Count - 1; ii >= 0; ii--)
			{
				// A folder text ends with "\" and a root node has no parent, so these are kept and
				// searched. Everything else is a file and is removed.
				if (TrNdCol[ii].Text.Substring(TrNdCol[ii].Text.Length - 1) == @"\" || TrNdCol[ii].Parent == null)
				{
					if (TrNdCol[ii].Nodes != null && TrNdCol[ii].Nodes.Count >= 1)
					{
						treeViewNodesFileNameRemove(TrNdCol[ii].Nodes);
					}
				}
				else
				{
					TrNdCol.RemoveAt(ii);
				}
			}
		}
		private int checkListNode(ArrayList checkOnList)
		{
			int retInt = 0;
			for (int i = 0; i < checkOnList.Count; i++)
			{
				bool isLastYen = false;
				// Saved paths come from getAllPathByTreeNode, for example "C:\Users\a.txt" or
				// "C:\Users\" for a folder.
				string nodesChkFullPath = splitDriveName((string)checkOnList[i], @"\");
				if (nodesChkFullPath.EndsWith(@"\"))
				{
					isLastYen = true;
				}
				// "C:\Users\a.txt" gives "C:\", "Users\", "a.txt". "C:\Users\" gives "C:\",
				// "Users\" and a trailing "\", and the filter below drops that trailing "\".
				string[] str2 = nodesChkFullPath.Split('\\');
				if (str2.Length < 1)
				{
					break;
				}
				for (int k = 0; k < str2.Length; k++)
				{
					if ((k < str2.Length - 1) || isLastYen)
					{
						str2[k] = str2[k] + @"\";
					}
				}
				ArrayList fullPath = new ArrayList();
				for (int l = 0; l < str2.Length; l++)
				{
					if (str2[l] != @"\" && str2[l] != null && str2[l] != "")
					{
						fullPath.Add(str2[l]);
					}
				}
				string[] nswrkPath = new string[fullPath.Count];
				fullPath.CopyTo(nswrkPath);
				// A path whose folders are not loaded in the current tree is not found and is left
				// unchecked.
				TreeNode jNode = this.getCHKNodeByPathPartsList(selectTreeView.Nodes, nswrkPath);
				if (jNode != null)
				{
					// Raises AfterCheck, which adds the path back to pCheckOnList.
					jNode.Checked = true;
				}
			}
			return retInt;
		}
		private int expandListNode(ArrayList expandList)
		{
			int retInt = 0;
			for (int i = 0; i < expandList.Count; i++)
			{
				// Folder paths end with "\", so the split leaves an empty last element.
				// getEXPNodeByPathPartsList leaves out that last element.
				string nodesChkFullPath = splitDriveName((string)expandList[i], @"\");
				string[] str2 = nodesChkFullPath.Split('\\');
				if (str2.Length < 1)
				{
					break;
				}
				int endIndex = str2.Length;
				if (str2[str2.Length - 1] == "")
				{
					endIndex--;
				}
				TreeNode jNode = this.getEXPNodeByPathPartsList(selectTreeView.Nodes, str2);
				if (jNode != null)
				{
					// Raises AfterExpand, which records the path in pExpandList again.
					jNode.Expand();
				}
			}
			return retInt;
		}
		public TreeNode getCHKNodeByPathPartsList(TreeNodeCollection tViewNodes,
		   string[] pathPartsList)
		{
			// Matches each part as given; the parts already carry their trailing "\". The walk
			// stops early at a node with no children.
			int endIndex = pathPartsList.Length;
			TreeNodeCollection nodes = tViewNodes;
			TreeNode retunNode = null;
			int k = 0;
			int index = -1;
			for (; k < endIndex; k++)
			{
				string partsName = pathPartsList[k];
				index = getIndexNodes(nodes, partsName);
				if (index <= -1)
				{
					break;
				}
				retunNode = nodes[index];
				if (nodes[index].Nodes == null || nodes[index].Nodes.Count == 0)
				{
					break;
				}
				nodes = nodes[index].Nodes;
			}
			// The walk stopped at a childless node on the last part: for example, a file node, or
			// a folder whose children are not loaded.
			if (index > -1 && k == endIndex - 1)
			{
				return retunNode;
			}
			// Every part was matched and the last node has children.
			if (k == endIndex)
			{
				return retunNode;
			}
			return null;
		}
		public TreeNode getEXPNodeByPathPartsList(TreeNodeCollection tViewNodes,
		   string[] pathPartsList)
		{
			// Uses every part but the last, which for a folder path is the empty element after the
			// final "\".
			int endIndex = pathPartsList.Length - 1;
			TreeNodeCollection nodes = tViewNodes;
			TreeNode retunNode = null;
			int k = 0;
			for (; k < endIndex; k++)
			{
				string partsName = pathPartsList[k] + @"\";
				int index = getIndexNodes(nodes, partsName);
				if (index <= -1)
				{
					break;
				}
				retunNode = nodes[index];
				nodes = nodes[index].Nodes;
			}
			// Returns the deepest node found, even when a later part is missing. So a folder
			// deleted from disk expands its nearest existing ancestor instead.
			if (k > 0)
			{
				return retunNode;
			}
			return null;
		}
		/// <summary>
		/// Mono names a drive "/", without the "\" of "C:\", so its paths run on into the next part;
		/// the separator is put back after the drive name, and a drive matches with a "\" added.
		/// </summary>
		private string splitDriveName(string path, string separator)
		{
			foreach (TreeNode drive in this.selectTreeView.Nodes)
			{
				// A Windows drive such as "C:\" already ends with "\", so the path comes back
				// unchanged.
				if (!drive.Text.EndsWith(@"\") && path.StartsWith(drive.Text))
				{
					return drive.Text + separator + path.Substring(drive.Text.Length).TrimStart('\\');
				}
			}
			return path;
		}
		private int getIndexNodes(TreeNodeCollection tNodes, string nText)
		{
			int idx = 0;
			for (; idx < tNodes.Count; idx++)
			{
				// A root node also matches its text plus "\", so a root named "/" answers the part
				// "/\".
				if (nText.Equals(tNodes[idx].Text) || (tNodes[idx].Parent == null && nText.Equals(tNodes[idx].Text + @"\")))
				{
					break;
				}
			}
			if (idx < tNodes.Count)
			{
				return idx;
			}
			else
			{
				return -1;
			}
		}
		/// <summary>
		/// The MouseDown before this handler set _bDoubleClicked, which cancels the expand or
		/// collapse that the same double-click would cause.
		/// </summary>
		private void selectTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			/*Dirかどうかの判断
			 * Ends@"\")をしていないとき対策
			 */
			if (e.Node.Text.EndsWith(@"\"))
			{
				try
				{
					// Opens the folder or file with its associated program. Any failure is shown
					// in a message box with the full exception text.
					Process.Start(e.Node.FullPath);
				}
				catch (Exception runEx)
				{
					MessageBox.Show(runEx.ToString() + "です。\n　フォルダを開けません！");
				}
			}
			else
			{
				try
				{
					Process.Start(e.Node.FullPath);
				}
				catch (Exception runEx)
				{
					MessageBox.Show(runEx.ToString() + "です。\n　アプリケーションから開けません！");
				}
			}
		}
		/// <summary>
		/// 子ノードの追加
		/// </summary>
		/// <param name="tnd"></param>
		/// <param name="expState"></param>
		private void setTreeViewChildNode(TreeNode tnd, bool expState)
		{
			// Reloads tnd's children. Each one then has its own children loaded so that it shows
			// an expand glyph. Because the old children were cleared, indexes up to cgrCounter
			// cover exactly the new folders and files. For a file child the enumeration fails and
			// is ignored.
			int cgrCounter = setChildChildNode(tnd, expState);
			if (cgrCounter > 0)
			{
				for (int i = 0; i < cgrCounter; i++)
				{
					setChildChildNode(tnd.Nodes[i]);
				}
			}
		}
		/// <summary>
		/// 子ノードの追加
		/// </summary>
		/// <param name="setNode"></param>
		/// <param name="addNode"></param>
		public int setChildNode(TreeNode setNode, TreeNode addNode)
		{
			// Adds each child of addNode to setNode and returns setNode's total child count, not
			// the number added.
			if (setNode == null || addNode == null || addNode.Nodes.Count < 0)      //追加するやつ無いなら終了
			{
				return 0;
			}
			for (int i = 0; i < addNode.Nodes.Count; i++)
			{
				setNode.Nodes.Add(addNode.Nodes[i]);
			}
			return setNode.Nodes.Count;
		}
		/// <summary>
		/// 子ノードを含んだ子ノード描画する
		/// </summary>
		/// <param name="setNode"></param>
		/// <param name="addNode"></param>
		public int setChildAndChildChildNode(TreeNode setNode, TreeNode addNode)
		{
			int cgrCounter = setChildNode(setNode, addNode);
			int sumOfNode = 0;
			for (int i = 0; i < setNode.Nodes.Count; i++)
			{
				// Loads every child's children without expanding, so the folders directly under
				// the root can be expanded at once.
				sumOfNode += setChildChildNode(setNode.Nodes[i], false);
			}

			return cgrCounter + sumOfNode;
		}
		/// <summary>
		/// 子ノードの子ノードの追加
		/// </summary>
		/// <param name="trnd"></param>
		/// <param name="expandFlag"></param>
		public int setChildChildNode(TreeNode trnd, bool expandFlag = false)
		{
			// A node is treated as a disk path made of its texts joined together, so this works
			// only for folder texts that end with "\".
			string targetPath = getAllPathByTreeNode(trnd);
			TreeNode lwkTNC = new TreeNode();
			int jbConCount = this.setTreeItem(ref lwkTNC, targetPath,
			   Directory.EnumerateDirectories, new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold), "\\");
			// Folders are listed before files. Because both calls fill the same temporary node, a
			// name already present is not added twice.
			int cgrCounter2 = this.setTreeItem(ref lwkTNC, targetPath, Directory.EnumerateFiles, new System.Drawing.Font("MS ゴシック", 10.0f, System.Drawing.FontStyle.Regular));
			// Clears the old children even when the new scan found nothing, so items deleted from
			// disk disappear.
			if (trnd.Nodes != null)
			{
				trnd.Nodes.Clear();
			}

			if (lwkTNC.Nodes.Count > 0)
			{
				for (int i = 0; i < lwkTNC.Nodes.Count; i++)
				{
					trnd.Nodes.Add(lwkTNC.Nodes[i]);
				}
				// Expands only when something was added, since a node with no children has nothing
				// to show.
				if (expandFlag == true)
				{
					trnd.Expand();
				}
			}

			return jbConCount + cgrCounter2;
		}
		public string getAllPathByTreeNode(TreeNode trnd)
		{
			// Joins texts with no separator: root "C:\", "Users\" and "a.txt" give
			// "C:\Users\a.txt". This differs from FullPath, which inserts an extra "\".
			string prientTitle = trnd.Text;
			TreeNode wrkTNode = trnd;
			try
			{
				while (wrkTNode.Parent != null)
				{
					wrkTNode = wrkTNode.Parent;
					prientTitle = wrkTNode.Text + prientTitle;
				}
			}
			catch (Exception)
			{
			}
			return prientTitle;
		}
		#region treeViewアクセス関連
		private void selectTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if (_bDoubleClicked)     //2重クリック イベントでのTreeView_BeforeExpand
			{
				e.Cancel = true;
				_bDoubleClicked = false;
			}
			// Grandchildren are only loaded for expansions begun by a mouse press; programmatic
			// Expand calls pass through without disk access. Mono's TreeView expands in its own
			// MouseDown handler, before selectTreeView_MouseDown sets the flag, so a held button counts too.
			if (this.treeViewInitialFlag == false && Control.MouseButtons == MouseButtons.None)     //Click Down Downで呼ばれる以下の処理が殆ど、防げる
			{
				return;
			}
			// Children that already have nodes are skipped, so expanding again doesn't reread the
			// disk. Childless children get their own children loaded for their expand glyphs.
			for (int i = 0; i < e.Node.Nodes.Count; i++)
			{
				if (e.Node.Nodes[i].Nodes.Count <= 0)       //ファイル以外の子ノードの子をとれないように・・・
				{
					setChildChildNode(e.Node.Nodes[i]); //TreeViewのノードにChildNodeを作成する。
				}
			}
			// Clears the flag so that only one expansion is served per mouse press.
			treeViewInitialFlag = false;
		}
		public void setArrayNodeFullPath(TreeNode iNode)
		{
			string NodeFull = getAllPathByTreeNode(iNode);
			// Paths are added on each expansion; collapsing removes one matching entry.
			this.pExpandList.Add(NodeFull);
		}
		private void selectTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			// e.Clicks is 2 on the second press of a double-click.
			if ((int)e.Clicks == 2)
			{
				_bDoubleClicked = true;   //BeforeExpandで呼ばれたときは実行を抑制
			}
			else
			{
				_bDoubleClicked = false;  //BeforeExpand で 再度初期化をさせる
			}
			// Marks the start of a user action, so selectTreeView_BeforeExpand may read the disk.
			this.treeViewInitialFlag = true;
		}
		private void selectTreeView_MouseUp(object sender, MouseEventArgs e)
		{
			// Clears the flag in case no expansion followed the press.
			this.treeViewInitialFlag = false;
		}
		#endregion
		#region -TreeeView_BeforeExpand 拡張ノードの記憶
		private void selectTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			if (_bDoubleClicked)
			{
				e.Cancel = true;
				_bDoubleClicked = false;
			}

			// The path is removed even when the collapse is cancelled above.
			removesetArrayNodeFullPath(e.Node);
		}
		public void removesetArrayNodeFullPath(TreeNode iNode)
		{
			string NodeFull = getAllPathByTreeNode(iNode);
			// ArrayList.Remove drops only the first equal path, and does nothing if the path is
			// not there.
			this.pExpandList.Remove(NodeFull);
		}
		public void nodeListChange()
		{
			// Copies listBox1's patterns into the array that enumeration uses.
			fileExtention = new string[this.listBox1.Items.Count];
			this.listBox1.Items.CopyTo(fileExtention, 0);
			// Marks every cached drive so that its file nodes are rebuilt with the new patterns
			// when it is shown.
			rewriteFlagONSet(true);
			// A string sender makes the current drive be saved with RewriteNeed set, and then
			// reloaded straight away through the usual drive-change path.
			selectDriveCombo_SelectedIndexChanged("nodeListChange", new EventArgs());
		}
		private void selectTreeView_AfterExpand(object sender, TreeViewEventArgs e)
		{
			setArrayNodeFullPath(e.Node);
		}
		#endregion

		private void rewriteFlagONSet(bool setItem)
		{
			// Keys are copied first because changing the dictionary while enumerating its Keys
			// would throw.
			string[] keysDTNDict = new string[this.driveTNDictionaly.Count];
			this.driveTNDictionaly.Keys.CopyTo(keysDTNDict, 0);
			foreach (string wrk in keysDTNDict)
			{
				//driveTNDictionaly[wrk]を取得して、
				DriveNodeStruct retVal = this.driveTNDictionaly[wrk];
				// retVal is a copy of the struct, so the change only takes effect once it is
				// stored back.
				retVal.RewriteNeed = true;
				this.driveTNDictionaly.Remove(wrk);
				//変更して、
				this.driveTNDictionaly.Add(wrk, retVal);
				//戻す
			}

		}
		private void addExpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//InputBoxクラスのInputBoxメソッドにポップアップダイアログのタイトル、プロンプト、
			//既定の文字列、入力する文字数を渡して呼び出す

			string item;
			DialogResult doIt;
			// Asks again while the user picks Retry after entering a duplicate.
			do
			{
				doIt = DialogResult.Cancel;
				item = Microsoft.VisualBasic.Interaction.InputBox
				  ("追加内容", "ファイルの種類追加", "", 200, 100);

				// InputBox returns an empty string when cancelled, so an empty entry ends the
				// dialog without changes.
				if (item.Equals(""))
				{
					return;
				}
				// FindStringExact ignores case, so "*.TXT" counts as a duplicate of "*.txt".
				if (listBox1.FindStringExact(item, 0) < 0)
				{
					listBox1.Items.Add(item);
					nodeListChange();
				}
				else
				{
					doIt = MessageBox.Show("[" + item + "]は既に存在します！", "ファイルの種類追加"
					 , MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
				}
			} while (doIt == DialogResult.Retry);
		}

		private void deleteExpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// With nothing selected SelectedIndex is -1, RemoveAt throws, and the catch shows
				// the "not selected" message.
				this.listBox1.Items.RemoveAt(this.listBox1.SelectedIndex);
				nodeListChange();
			}
			catch (Exception)
			{
				MessageBox.Show("選択されていません！", "ファイルの種類削除"
				 , MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void editExpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//InputBoxクラスのInputBoxメソッドにポップアップダイアログのタイトル、プロンプト、
			//既定の文字列、入力する文字数を渡して呼び出す

			string item;
			int selectedIndex = this.listBox1.SelectedIndex;
			if (selectedIndex < 0 || selectedIndex >= this.listBox1.Items.Count)
			{
				MessageBox.Show("選択されていません！", "ファイルの種類修正"
				, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string orgItem = (string)this.listBox1.SelectedItem;
			DialogResult doIt;
			do
			{
				doIt = DialogResult.Cancel;
				item = Microsoft.VisualBasic.Interaction.InputBox
				  ("修正内容", "ファイルの種類修正", orgItem, 200, 100);
				// An unchanged entry (case-sensitive comparison) or an empty one (including
				// Cancel) ends the edit.
				if (item.Equals(orgItem))
				{
					return;
				}
				if (item.Equals(""))
				{
					return;
				}
				// The old entry is removed before the duplicate search, so it can't collide with
				// itself; this lets the case of an entry be changed.
				this.listBox1.Items.RemoveAt(selectedIndex);

				if (listBox1.FindStringExact(item, 0) < 0)
				{
					this.listBox1.Items.Insert(selectedIndex, item);
					nodeListChange();
				}
				else
				{
					// A duplicate puts the original entry back at its old position before offering
					// a retry.
					this.listBox1.Items.Insert(selectedIndex, orgItem);
					doIt = MessageBox.Show("[" + item + "]は既に存在します！", "ファイルの種類追加"
					 , MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
				}
			} while (doIt == DialogResult.Retry);
		}

		private void SelectTreeForm_FormClosing(object sender, FormClosingEventArgs e)
		{

			// Saves listBox1's entries, which match fileExtention after every completed edit.
			string[] jrr = new string[this.listBox1.Items.Count];
			this.listBox1.Items.CopyTo(jrr, 0);
			this.mySetting.FileExtentionList = jrr;
			this.mySetting.SerializeSettings(this.fileName);	//ファイル拡張子を記憶させておく
		}

		private void selectTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Each check and uncheck, including the ones made by checkListNode and
			// allTreeViewNodeCheckCancel, updates pCheckOnList.
			if (e.Node.Checked == true)
			{
				setCheckOnArray(e.Node);
			}
			else
			{
				removeCheckOnArray(e.Node);
			}
		}
		public void setCheckOnArray(TreeNode CheckNode)
		{
			string NodeFull = getAllPathByTreeNode(CheckNode);
			// A node checked, unchecked and checked again is added each time; removal drops one
			// entry per uncheck.
			this.pCheckOnList.Add(NodeFull);
		}
		public void removeCheckOnArray(TreeNode UncheckNode)
		{
			string NodeFull = getAllPathByTreeNode(UncheckNode);
			this.pCheckOnList.Remove(NodeFull);
		}
		private void settingButton_Click(object sender, EventArgs e)
		{
			// Hands the whole root collection to DelegateCommandClass to read the checked nodes.
			DelegateCommandClass.STF_getCheckedTNCol(this.selectTreeView.Nodes);
		}

		private void selectTreeView_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
		{
			this.selectTreeView.ShowNodeToolTips = true;
			// FullPath repeats the separator after texts ending in "\", so "\\" is collapsed:
			// "C:\\Users\\a.txt" shows as "C:\Users\a.txt".
			e.Node.ToolTipText = e.Node.FullPath.Replace(@"\\", @"\");
		}

		private void reNewFolderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only folder nodes, whose text ends with "\", can be refreshed.
			if (this.selectTreeView.SelectedNode == null ||
			   this.selectTreeView.SelectedNode.Text.EndsWith(@"\") == false)
			{
				MessageBox.Show("ディレクトリが選択されていません。");
				return;
			}
			// Rereads the folder's children from disk and leaves it collapsed, then loads the
			// grandchildren as selectTreeView_BeforeExpand does.
			this.setChildChildNode(this.selectTreeView.SelectedNode, false);
			for (int i = 0; i < this.selectTreeView.SelectedNode.Nodes.Count; i++)
			{
				if (this.selectTreeView.SelectedNode.Nodes[i].Nodes.Count <= 0)       //ファイル以外の子ノードの子をとれないように・・・
				{
					this.setChildChildNode(this.selectTreeView.SelectedNode.Nodes[i]);
				}
			}
			// Records the folder as expanded even though setChildChildNode was told not to expand
			// it.
			this.setArrayNodeFullPath(this.selectTreeView.SelectedNode);
		}

		private void nameCopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.selectTreeView.SelectedNode == null)
			{
				MessageBox.Show("選択されていません。");
				return;
			}
			// Copies only the node text; a folder name keeps its trailing "\".
			Clipboard.SetText(this.selectTreeView.SelectedNode.Text);
		}

		private void fullPathCopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.selectTreeView.SelectedNode == null)
			{
				MessageBox.Show("選択されていません。");
				return;
			}
			// Copies the full path with the doubled separators collapsed to single ones.
			Clipboard.SetText(this.selectTreeView.SelectedNode.FullPath.Replace(@"\\", @"\"));
		}

		private void setOutputDirToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.selectTreeView.SelectedNode == null ||
			   this.selectTreeView.SelectedNode.Text.EndsWith(@"\") == false)
			{
				MessageBox.Show("ディレクトリが選択されていません。");
				return;
			}
			// Same check and path form as outputDirButton_Click.
			DelegateCommandClass.STF_setOutputPath(this.selectTreeView.SelectedNode.FullPath.Replace(@"\\", @"\"));
		}

		private void outputDirButton_Click(object sender, EventArgs e)
		{
			if (this.selectTreeView.SelectedNode == null ||
			   this.selectTreeView.SelectedNode.Text.EndsWith(@"\") == false)
			{
				MessageBox.Show("ディレクトリが選択されていません。");
				return;
			}
			// Only a folder can be set as the output path, given as its full path with doubled
			// separators collapsed.
			DelegateCommandClass.STF_setOutputPath(this.selectTreeView.SelectedNode.FullPath.Replace(@"\\", @"\"));
		}

		private void checkCancelButton_Click(object sender, EventArgs e)
		{
			if (this.selectTreeView == null ||
			   this.selectTreeView.Nodes == null
			   || this.selectTreeView.Nodes.Count < 1)
			{
				return;
			}
			// Does nothing on an empty tree.
			allTreeViewNodeCheckCancel(this.selectTreeView.Nodes);
		}
		public void allTreeViewNodeCheckCancel(TreeNodeCollection tnc)
		{
			foreach (TreeNode item in tnc)
			{
				// Each uncheck raises AfterCheck, which removes the node's path from pCheckOnList,
				// so the list empties as the tree is walked.
				item.Checked = false;
				if (item.Nodes != null && item.Nodes.Count > 0)
				{
					allTreeViewNodeCheckCancel(item.Nodes);
				}
			}
		}
	}
}
