using System;
using System.Windows.Forms;
using System.Drawing;

namespace DocGeneClassLib1
{
    public class Info_Form1 : System.Windows.Forms.Form
    {
            public System.Windows.Forms.Label programName;
            public System.Windows.Forms.TextBox commentTextBox;

            private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows フォーム デザイナで生成されたコード

            /// <summary>
            /// デザイナ サポートに必要なメソッドです。 
            /// このメソッドの内容をコード エディタで変更しないでください。
            /// </summary>
            private void InitializeComponent()
            {
                this.SuspendLayout();

                // ツール名　　---------------------------------
                this.programName = new System.Windows.Forms.Label();
                this.programName.AutoSize = true;
                this.programName.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                this.programName.Location = new System.Drawing.Point(12, 9);
                this.programName.Name = "programName";
                this.programName.Size = new System.Drawing.Size(88, 16);
                this.programName.TabIndex = 0;
                this.programName.Text = "プログラム";
                

                //   コメント  --------------------------------
                this.commentTextBox = new System.Windows.Forms.TextBox();

                this.commentTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
                this.commentTextBox.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
                this.commentTextBox.AcceptsReturn = true;
                this.commentTextBox.AcceptsTab = true;
                this.commentTextBox.Location = new System.Drawing.Point(13, 28);
                this.commentTextBox.Multiline = true;
                this.commentTextBox.Name = "commentTextBox";
                this.commentTextBox.Size = new System.Drawing.Size(259, 94);
                this.commentTextBox.TabIndex = 1;
                this.commentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.commentTextBox.Text = "コメントコメント";
                this.commentTextBox.ReadOnly = true;
                this.commentTextBox.TextChanged += new System.EventHandler(this.commentTextBox_TextChanged);
                this.commentTextBox.BorderStyle = BorderStyle.FixedSingle;
                // 完成！
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
                this.ClientSize = new System.Drawing.Size(284, 135);
                this.Controls.Add(this.commentTextBox);
                this.Controls.Add(this.programName);
                this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                this.Name = "Info_Form1";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.TopMost = true;
                this.ResumeLayout(false);
                this.PerformLayout();
            }


        #endregion



            public Info_Form1()
            {
                InitializeComponent();
            }

            public Info_Form1(string Name, string infoComment)
                : this()
            {
                this.programName.Text = Name;
                this.commentTextBox.Text = infoComment;
            }

            public Info_Form1(string Name, string infoComment, int timeCount) // モードレスメッセージボックス。時間が経つと消える
                : this()
            {
                this.programName.Text = Name;
                this.commentTextBox.Text = infoComment;

                // 表示
                System.Timers.Timer Timer1 = new System.Timers.Timer();
                Timer1.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
                Timer1.Interval = timeCount;
                showFlag = false;
                Timer1.Enabled = true;

                this.Show();
                this.commentTextBox.DeselectAll();
                while (showFlag == false)
                {
                    Application.DoEvents();
                }
                Timer1.Dispose();

                this.Close();
            }

            private bool showFlag;

            private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
            {
                showFlag = true;
            }





            private void commentTextBox_TextChanged(object sender, EventArgs e)
            {

            }

    }
}
