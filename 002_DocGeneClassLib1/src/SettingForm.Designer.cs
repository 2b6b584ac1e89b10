namespace DocGeneClassLib1
{
	partial class SettingForm
	{
		private System.ComponentModel.IContainer components = null;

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
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.dataTreeView = new System.Windows.Forms.TreeView();
			this.selectTreeButton = new System.Windows.Forms.Button();
			this.outputDirLabel = new System.Windows.Forms.Label();
			this.outputDirTextBox = new System.Windows.Forms.TextBox();
			this.macroChangeCheckBox = new System.Windows.Forms.CheckBox();
			this.backTextButton = new System.Windows.Forms.Button();
			this.nextTextButton = new System.Windows.Forms.Button();
			this.macroTableButton = new System.Windows.Forms.Button();
			this.generateButton = new System.Windows.Forms.Button();
			this.settingListGroup = new System.Windows.Forms.GroupBox();
			this.settingListBox = new System.Windows.Forms.ListBox();
			this.registerButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.settingListGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.dataTreeView);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.selectTreeButton);
			this.splitContainer1.Panel2.Controls.Add(this.outputDirLabel);
			this.splitContainer1.Panel2.Controls.Add(this.outputDirTextBox);
			this.splitContainer1.Panel2.Controls.Add(this.macroChangeCheckBox);
			this.splitContainer1.Panel2.Controls.Add(this.backTextButton);
			this.splitContainer1.Panel2.Controls.Add(this.nextTextButton);
			this.splitContainer1.Panel2.Controls.Add(this.macroTableButton);
			this.splitContainer1.Panel2.Controls.Add(this.generateButton);
			this.splitContainer1.Panel2.Controls.Add(this.settingListGroup);
			this.splitContainer1.Size = new System.Drawing.Size(800, 578);
			this.splitContainer1.SplitterDistance = 501;
			this.splitContainer1.TabIndex = 0;
			// 
			// dataTreeView
			// 
			this.dataTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataTreeView.HideSelection = false;
			this.dataTreeView.LabelEdit = true;
			this.dataTreeView.Location = new System.Drawing.Point(0, 0);
			this.dataTreeView.Name = "dataTreeView";
			this.dataTreeView.ShowNodeToolTips = true;
			this.dataTreeView.Size = new System.Drawing.Size(501, 578);
			this.dataTreeView.TabIndex = 0;
			this.dataTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.dataTreeView_AfterLabelEdit);
			// 
			// selectTreeButton
			// 
			this.selectTreeButton.Location = new System.Drawing.Point(12, 12);
			this.selectTreeButton.Name = "selectTreeButton";
			this.selectTreeButton.Size = new System.Drawing.Size(270, 40);
			this.selectTreeButton.TabIndex = 0;
			this.selectTreeButton.Text = "ファイル・フォルダを選択する";
			this.selectTreeButton.UseVisualStyleBackColor = true;
			this.selectTreeButton.Click += new System.EventHandler(this.selectTreeButton_Click);
			// 
			// outputDirLabel
			// 
			this.outputDirLabel.AutoSize = true;
			this.outputDirLabel.Location = new System.Drawing.Point(12, 64);
			this.outputDirLabel.Name = "outputDirLabel";
			this.outputDirLabel.Size = new System.Drawing.Size(98, 13);
			this.outputDirLabel.TabIndex = 1;
			this.outputDirLabel.Text = "出力先フォルダ";
			// 
			// outputDirTextBox
			// 
			this.outputDirTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.outputDirTextBox.Location = new System.Drawing.Point(12, 82);
			this.outputDirTextBox.Name = "outputDirTextBox";
			this.outputDirTextBox.Size = new System.Drawing.Size(270, 20);
			this.outputDirTextBox.TabIndex = 2;
			// 
			// macroChangeCheckBox
			// 
			this.macroChangeCheckBox.AutoSize = true;
			this.macroChangeCheckBox.Location = new System.Drawing.Point(12, 112);
			this.macroChangeCheckBox.Name = "macroChangeCheckBox";
			this.macroChangeCheckBox.Size = new System.Drawing.Size(200, 17);
			this.macroChangeCheckBox.TabIndex = 3;
			this.macroChangeCheckBox.Text = "ファイル内のマクロを置換する";
			this.macroChangeCheckBox.UseVisualStyleBackColor = true;
			// 
			// backTextButton
			// 
			this.backTextButton.Location = new System.Drawing.Point(12, 145);
			this.backTextButton.Name = "backTextButton";
			this.backTextButton.Size = new System.Drawing.Size(130, 30);
			this.backTextButton.TabIndex = 4;
			this.backTextButton.Text = "名前を戻す";
			this.backTextButton.UseVisualStyleBackColor = true;
			this.backTextButton.Click += new System.EventHandler(this.backTextButton_Click);
			// 
			// nextTextButton
			// 
			this.nextTextButton.Location = new System.Drawing.Point(152, 145);
			this.nextTextButton.Name = "nextTextButton";
			this.nextTextButton.Size = new System.Drawing.Size(130, 30);
			this.nextTextButton.TabIndex = 5;
			this.nextTextButton.Text = "名前を進める";
			this.nextTextButton.UseVisualStyleBackColor = true;
			this.nextTextButton.Click += new System.EventHandler(this.nextTextButton_Click);
			// 
			// macroTableButton
			// 
			this.macroTableButton.Location = new System.Drawing.Point(12, 185);
			this.macroTableButton.Name = "macroTableButton";
			this.macroTableButton.Size = new System.Drawing.Size(130, 30);
			this.macroTableButton.TabIndex = 6;
			this.macroTableButton.Text = "代入マクロ表";
			this.macroTableButton.UseVisualStyleBackColor = true;
			this.macroTableButton.Click += new System.EventHandler(this.macroTableButton_Click);
			// 
			// generateButton
			// 
			this.generateButton.BackColor = System.Drawing.Color.Yellow;
			this.generateButton.Location = new System.Drawing.Point(152, 185);
			this.generateButton.Name = "generateButton";
			this.generateButton.Size = new System.Drawing.Size(130, 30);
			this.generateButton.TabIndex = 7;
			this.generateButton.Text = "生成";
			this.generateButton.UseVisualStyleBackColor = false;
			this.generateButton.Click += new System.EventHandler(this.generateButton_Click);
			// 
			// settingListGroup
			// 
			this.settingListGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.settingListGroup.Controls.Add(this.settingListBox);
			this.settingListGroup.Controls.Add(this.registerButton);
			this.settingListGroup.Controls.Add(this.deleteButton);
			this.settingListGroup.Location = new System.Drawing.Point(12, 230);
			this.settingListGroup.Name = "settingListGroup";
			this.settingListGroup.Size = new System.Drawing.Size(270, 336);
			this.settingListGroup.TabIndex = 8;
			this.settingListGroup.TabStop = false;
			this.settingListGroup.Text = "出力設定リスト";
			// 
			// settingListBox
			// 
			this.settingListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.settingListBox.FormattingEnabled = true;
			this.settingListBox.Location = new System.Drawing.Point(8, 20);
			this.settingListBox.Name = "settingListBox";
			this.settingListBox.Size = new System.Drawing.Size(254, 264);
			this.settingListBox.TabIndex = 0;
			this.settingListBox.SelectedIndexChanged += new System.EventHandler(this.settingListBox_SelectedIndexChanged);
			// 
			// registerButton
			// 
			this.registerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.registerButton.Location = new System.Drawing.Point(8, 296);
			this.registerButton.Name = "registerButton";
			this.registerButton.Size = new System.Drawing.Size(120, 30);
			this.registerButton.TabIndex = 1;
			this.registerButton.Text = "登録";
			this.registerButton.UseVisualStyleBackColor = true;
			this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.deleteButton.Location = new System.Drawing.Point(140, 296);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(120, 30);
			this.deleteButton.TabIndex = 2;
			this.deleteButton.Text = "削除";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// SettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 578);
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "SettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ドキュメント生成";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
			this.Load += new System.EventHandler(this.SettingForm_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.settingListGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TreeView dataTreeView;
		private System.Windows.Forms.Button selectTreeButton;
		private System.Windows.Forms.Label outputDirLabel;
		private System.Windows.Forms.TextBox outputDirTextBox;
		private System.Windows.Forms.CheckBox macroChangeCheckBox;
		private System.Windows.Forms.Button backTextButton;
		private System.Windows.Forms.Button nextTextButton;
		private System.Windows.Forms.Button macroTableButton;
		private System.Windows.Forms.Button generateButton;
		private System.Windows.Forms.GroupBox settingListGroup;
		private System.Windows.Forms.ListBox settingListBox;
		private System.Windows.Forms.Button registerButton;
		private System.Windows.Forms.Button deleteButton;
	}
}
