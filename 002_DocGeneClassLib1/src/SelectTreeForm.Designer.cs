using System;

namespace DocGeneClassLib1
{
	public partial class SelectTreeForm:System.Windows.Forms.Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectTreeForm));
			this.selectDriveCombo = new System.Windows.Forms.ComboBox();
			this.settingButton = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addExpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteExpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editExpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectDriveGroup = new System.Windows.Forms.GroupBox();
			this.setFileExtGroup = new System.Windows.Forms.GroupBox();
			this.selectTreeView = new System.Windows.Forms.TreeView();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.フォルダ内容更新RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.名称をコピーCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.フルパスコピーFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.出力先設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nodeImageList = new System.Windows.Forms.ImageList(this.components);
			this.outputDirButton = new System.Windows.Forms.Button();
			this.checkCancelButton = new System.Windows.Forms.Button();
			this.contextMenuStrip1.SuspendLayout();
			this.selectDriveGroup.SuspendLayout();
			this.setFileExtGroup.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// selectDriveCombo
			// 
			this.selectDriveCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectDriveCombo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.selectDriveCombo.FormattingEnabled = true;
			this.selectDriveCombo.Location = new System.Drawing.Point(18, 28);
			this.selectDriveCombo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.selectDriveCombo.Name = "selectDriveCombo";
			this.selectDriveCombo.Size = new System.Drawing.Size(87, 24);
			this.selectDriveCombo.TabIndex = 1;
			this.selectDriveCombo.SelectedIndexChanged += new System.EventHandler(this.selectDriveCombo_SelectedIndexChanged);
			// 
			// settingButton
			// 
			this.settingButton.BackColor = System.Drawing.Color.Yellow;
			this.settingButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.settingButton.Location = new System.Drawing.Point(11, 102);
			this.settingButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.settingButton.Name = "settingButton";
			this.settingButton.Size = new System.Drawing.Size(127, 71);
			this.settingButton.TabIndex = 3;
			this.settingButton.Text = "チェックした\r\nノード構成を\r\nデータツリーに\r\n書き込む";
			this.settingButton.UseVisualStyleBackColor = false;
			this.settingButton.Click += new System.EventHandler(this.settingButton_Click);
			// 
			// listBox1
			// 
			this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Items.AddRange(new object[] {
            "*.txt"});
			this.listBox1.Location = new System.Drawing.Point(14, 19);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(101, 225);
			this.listBox1.TabIndex = 5;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addExpToolStripMenuItem,
            this.deleteExpToolStripMenuItem,
            this.editExpToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(120, 70);
			// 
			// addExpToolStripMenuItem
			// 
			this.addExpToolStripMenuItem.Name = "addExpToolStripMenuItem";
			this.addExpToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.addExpToolStripMenuItem.Text = "追加(&A)";
			this.addExpToolStripMenuItem.Click += new System.EventHandler(this.addExpToolStripMenuItem_Click);
			// 
			// deleteExpToolStripMenuItem
			// 
			this.deleteExpToolStripMenuItem.Name = "deleteExpToolStripMenuItem";
			this.deleteExpToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.deleteExpToolStripMenuItem.Text = "削除(&D)";
			this.deleteExpToolStripMenuItem.Click += new System.EventHandler(this.deleteExpToolStripMenuItem_Click);
			// 
			// editExpToolStripMenuItem
			// 
			this.editExpToolStripMenuItem.Name = "editExpToolStripMenuItem";
			this.editExpToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.editExpToolStripMenuItem.Text = "修正(&E)";
			this.editExpToolStripMenuItem.Click += new System.EventHandler(this.editExpToolStripMenuItem_Click);
			// 
			// selectDriveGroup
			// 
			this.selectDriveGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.selectDriveGroup.Controls.Add(this.selectDriveCombo);
			this.selectDriveGroup.Location = new System.Drawing.Point(10, 503);
			this.selectDriveGroup.Name = "selectDriveGroup";
			this.selectDriveGroup.Size = new System.Drawing.Size(115, 71);
			this.selectDriveGroup.TabIndex = 7;
			this.selectDriveGroup.TabStop = false;
			this.selectDriveGroup.Text = "ドライブ選択";
			// 
			// setFileExtGroup
			// 
			this.setFileExtGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.setFileExtGroup.Controls.Add(this.listBox1);
			this.setFileExtGroup.Location = new System.Drawing.Point(10, 237);
			this.setFileExtGroup.Name = "setFileExtGroup";
			this.setFileExtGroup.Size = new System.Drawing.Size(128, 250);
			this.setFileExtGroup.TabIndex = 8;
			this.setFileExtGroup.TabStop = false;
			this.setFileExtGroup.Text = "ファイルの種類";
			// 
			// selectTreeView
			// 
			this.selectTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.selectTreeView.CheckBoxes = true;
			this.selectTreeView.ContextMenuStrip = this.contextMenuStrip2;
			this.selectTreeView.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.selectTreeView.ImageIndex = 0;
			this.selectTreeView.ImageList = this.nodeImageList;
			this.selectTreeView.ItemHeight = 20;
			this.selectTreeView.Location = new System.Drawing.Point(145, 13);
			this.selectTreeView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.selectTreeView.Name = "selectTreeView";
			this.selectTreeView.SelectedImageIndex = 0;
			this.selectTreeView.Size = new System.Drawing.Size(402, 574);
			this.selectTreeView.TabIndex = 0;
			this.selectTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.selectTreeView_AfterCheck);
			this.selectTreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.selectTreeView_AfterExpand);
			this.selectTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.selectTreeView_BeforeCollapse);
			this.selectTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.selectTreeView_BeforeExpand);
			this.selectTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.selectTreeView_NodeMouseDoubleClick);
			this.selectTreeView.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.selectTreeView_NodeMouseHover);
			this.selectTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.selectTreeView_MouseDown);
			this.selectTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.selectTreeView_MouseUp);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.フォルダ内容更新RToolStripMenuItem,
            this.名称をコピーCToolStripMenuItem,
            this.フルパスコピーFToolStripMenuItem,
            this.出力先設定SToolStripMenuItem});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(191, 92);
			// 
			// フォルダ内容更新RToolStripMenuItem
			// 
			this.フォルダ内容更新RToolStripMenuItem.Name = "フォルダ内容更新RToolStripMenuItem";
			this.フォルダ内容更新RToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.フォルダ内容更新RToolStripMenuItem.Text = "フォルダ内容更新(&R)";
			this.フォルダ内容更新RToolStripMenuItem.Click += new System.EventHandler(this.reNewFolderToolStripMenuItem_Click);
			// 
			// 名称をコピーCToolStripMenuItem
			// 
			this.名称をコピーCToolStripMenuItem.Name = "名称をコピーCToolStripMenuItem";
			this.名称をコピーCToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.名称をコピーCToolStripMenuItem.Text = "名称をコピー(&C)";
			this.名称をコピーCToolStripMenuItem.Click += new System.EventHandler(this.nameCopyToolStripMenuItem_Click);
			// 
			// フルパスコピーFToolStripMenuItem
			// 
			this.フルパスコピーFToolStripMenuItem.Name = "フルパスコピーFToolStripMenuItem";
			this.フルパスコピーFToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.フルパスコピーFToolStripMenuItem.Text = "フルパスコピー(&F)";
			this.フルパスコピーFToolStripMenuItem.Click += new System.EventHandler(this.fullPathCopyToolStripMenuItem_Click);
			// 
			// 出力先設定SToolStripMenuItem
			// 
			this.出力先設定SToolStripMenuItem.Name = "出力先設定SToolStripMenuItem";
			this.出力先設定SToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.出力先設定SToolStripMenuItem.Text = "出力先設定(&S)";
			this.出力先設定SToolStripMenuItem.Click += new System.EventHandler(this.setOutputDirToolStripMenuItem_Click);
			// 
			// nodeImageList
			// 
			this.nodeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("nodeImageList.ImageStream")));
			this.nodeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.nodeImageList.Images.SetKeyName(0, "DriveNodeIcon1.ico");
			this.nodeImageList.Images.SetKeyName(1, "Folder.ico");
			this.nodeImageList.Images.SetKeyName(2, "FileNodeIcon1.ico");
			this.nodeImageList.Images.SetKeyName(3, "DirNodeIcon1.ico");
			// 
			// outputDirButton
			// 
			this.outputDirButton.BackColor = System.Drawing.Color.Lime;
			this.outputDirButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.outputDirButton.Location = new System.Drawing.Point(10, 13);
			this.outputDirButton.Name = "outputDirButton";
			this.outputDirButton.Size = new System.Drawing.Size(127, 83);
			this.outputDirButton.TabIndex = 9;
			this.outputDirButton.Text = "選択フォルダー\r\nの名称を\r\n出力先フォルダ\r\nーボックスに\r\n書き込む";
			this.outputDirButton.UseVisualStyleBackColor = false;
			this.outputDirButton.Click += new System.EventHandler(this.outputDirButton_Click);
			// 
			// checkCancelButton
			// 
			this.checkCancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.checkCancelButton.Location = new System.Drawing.Point(10, 179);
			this.checkCancelButton.Name = "checkCancelButton";
			this.checkCancelButton.Size = new System.Drawing.Size(125, 41);
			this.checkCancelButton.TabIndex = 10;
			this.checkCancelButton.Text = "全チェックを\r\n外す";
			this.checkCancelButton.UseVisualStyleBackColor = false;
			this.checkCancelButton.Click += new System.EventHandler(this.checkCancelButton_Click);
			// 
			// SelectTreeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(548, 588);
			this.Controls.Add(this.outputDirButton);
			this.Controls.Add(this.setFileExtGroup);
			this.Controls.Add(this.selectDriveGroup);
			this.Controls.Add(this.selectTreeView);
			this.Controls.Add(this.checkCancelButton);
			this.Controls.Add(this.settingButton);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "SelectTreeForm";
			this.Text = "書式選択";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectTreeForm_FormClosing);
			this.contextMenuStrip1.ResumeLayout(false);
			this.selectDriveGroup.ResumeLayout(false);
			this.setFileExtGroup.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
