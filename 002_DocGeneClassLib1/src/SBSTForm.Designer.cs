using System;
using System.Windows.Forms;

namespace DocGeneClassLib1
{
    public class SBSTForm : Form
    {
        // フォームデザイナで作成したソースはここに記録される
        private System.ComponentModel.IContainer components=null;
        private SplitContainer splitContainer1;
        private DataGridViewTextBoxColumn PupMacroList;
        private DataGridViewTextBoxColumn CdownMacro;
        private DataGridViewTextBoxColumn PCtext;
        public DataGridView PCdataGridView;
        public DataGridView PATHdataGridView;
        private DataGridViewTextBoxColumn DirdownMacro;
        private DataGridViewTextBoxColumn DirupMacro;
        private DataGridViewTextBoxColumn Dirtext;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.PCdataGridView = new System.Windows.Forms.DataGridView();
            this.PupMacroList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CdownMacro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PCtext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATHdataGridView = new System.Windows.Forms.DataGridView();
            this.DirdownMacro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DirupMacro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dirtext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PCdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PATHdataGridView)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.PCdataGridView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.PATHdataGridView);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(744, 283);
            this.splitContainer1.SplitterDistance = 366;
            this.splitContainer1.TabIndex = 2;
            // 
            // PCdataGridView
            // 
            this.PCdataGridView.AllowUserToAddRows = false;
            this.PCdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PCdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PupMacroList,
            this.CdownMacro,
            this.PCtext});
            this.PCdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PCdataGridView.Location = new System.Drawing.Point(0, 0);
            this.PCdataGridView.Name = "PCdataGridView";
            this.PCdataGridView.RowTemplate.Height = 21;
            this.PCdataGridView.Size = new System.Drawing.Size(366, 283);
            this.PCdataGridView.TabIndex = 0;
            this.PCdataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PCdataGridView_CellContentDoubleClick);
            this.PCdataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.PCdataGridView_CellMouseEnter);
            this.PCdataGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.PCdataGridView_CellMouseLeave);
            // 
            // PupMacroList
            // 
            this.PupMacroList.HeaderText = "親子代入マクロ表（P系列）";
            this.PupMacroList.Name = "PupMacroList";
            this.PupMacroList.ReadOnly = true;
            this.PupMacroList.Width = 96;
            // 
            // CdownMacro
            // 
            this.CdownMacro.HeaderText = "親子代入マクロ表（C系列）";
            this.CdownMacro.Name = "CdownMacro";
            this.CdownMacro.ReadOnly = true;
            // 
            // PCtext
            // 
            this.PCtext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PCtext.HeaderText = "代入されるテキスト";
            this.PCtext.Name = "PCtext";
            this.PCtext.ReadOnly = true;
            // 
            // PATHdataGridView
            // 
            this.PATHdataGridView.AllowUserToAddRows = false;
            this.PATHdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PATHdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DirdownMacro,
            this.DirupMacro,
            this.Dirtext});
            this.PATHdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PATHdataGridView.Location = new System.Drawing.Point(0, 0);
            this.PATHdataGridView.Name = "PATHdataGridView";
            this.PATHdataGridView.RowTemplate.Height = 21;
            this.PATHdataGridView.Size = new System.Drawing.Size(374, 283);
            this.PATHdataGridView.TabIndex = 0;
            this.PATHdataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PATHdataGridView_CellContentDoubleClick);
            this.PATHdataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.PATHdataGridView_CellMouseEnter);
            this.PATHdataGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.PATHdataGridView_CellMouseLeave);
            // 
            // DirdownMacro
            // 
            this.DirdownMacro.HeaderText = "ディレクトリ代入マクロ（F系列）";
            this.DirdownMacro.Name = "DirdownMacro";
            this.DirdownMacro.ReadOnly = true;
            this.DirdownMacro.Width = 104;
            // 
            // DirupMacro
            // 
            this.DirupMacro.HeaderText = "ディレクトリ代入マクロ（R系列）";
            this.DirupMacro.Name = "DirupMacro";
            this.DirupMacro.ReadOnly = true;
            this.DirupMacro.Width = 104;
            // 
            // Dirtext
            // 
            this.Dirtext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Dirtext.HeaderText = "代入されるテキスト";
            this.Dirtext.Name = "Dirtext";
            this.Dirtext.ReadOnly = true;
            // 
            // SBSTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 283);
            this.Controls.Add(this.splitContainer1);
            this.Name = "SBSTForm";
            this.Text = "代入マクロ対応表";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.SBSTForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PCdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PATHdataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        public SBSTForm()
        {
            InitializeComponent();
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void PCdataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (PCdataGridView.SelectedCells.Count == 1) Clipboard.SetText((String)PCdataGridView.SelectedCells[0].Value);
        }

        private void PATHdataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (PATHdataGridView.SelectedCells.Count == 1) Clipboard.SetText((String)PATHdataGridView.SelectedCells[0].Value);

        }

        #endregion

        private void PCdataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            PCdataGridView[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void PCdataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            PCdataGridView[e.ColumnIndex, e.RowIndex].Selected = false;
        }

        private void PATHdataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            PATHdataGridView[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void PATHdataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            PATHdataGridView[e.ColumnIndex, e.RowIndex].Selected = false;

        }

        private void SBSTForm_Shown(object sender, EventArgs e)
        {
            PCdataGridView.CurrentCell = null;
            PATHdataGridView.CurrentCell = null;
        }

    }

}
