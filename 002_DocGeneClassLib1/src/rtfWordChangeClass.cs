/*
 * Defines two things. The first is a form whose only control is a RichTextBox filling the client
 * area, exposed as a public field. The second is a cell type derived from the DataGridView
 * combo-box cell that stores a count of items to display. Setting the count through the public
 * property checks that it lies from 1 to 100 and repaints the owning grid. The internal setter
 * stores the value with neither the check nor the repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DocGeneClassLib1
{
    //Class for change text in rtf 
    public class rtfWordChangeForm : Form
    {
        /// <summary>
        /// Public, so code outside the form can fill and read the box directly.
        /// </summary>
        public RichTextBox rtfBox;

        public rtfWordChangeForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        //Windows Form Designer で生成されたコード

        private void InitializeComponent()
        {
            this.rtfBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();

            // 
            // rtfBox
            //
            this.rtfBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfBox.Location = new System.Drawing.Point(0, 0);
            this.rtfBox.Name = "rtfBox";
            this.rtfBox.Size = new System.Drawing.Size(586, 234);
            this.rtfBox.TabIndex = 0;
            this.rtfBox.Text = "";
            //
            // rtfWordChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 234);
            this.Controls.Add(this.rtfBox);
            this.Name = "rtfWordChangeForm";
            this.Text = "rtfWordChangeForm";
            this.ResumeLayout(false);
        }
    }

    //For Text change in datagridview
    internal class DataGridViewRadioButtonCell : DataGridViewComboBoxCell, IDataGridViewEditingCell
    {
        /// <summary>
        /// Defaults to 3 in the constructor; the public setter keeps it from 1 to 100.
        /// </summary>
        private int maxDisplayedItems;

        public DataGridViewRadioButtonCell() : base()
        {
            this.maxDisplayedItems = 3;
        }

        public int MaxDisplayedItems
        {
            get
            {
                return this.maxDisplayedItems;
            }
            set
            {
                // For example, 0 or 101 throws ArgumentOutOfRangeException, while 1 and 100 are
                // accepted.
                if (value < 1 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("MaxDisplayedItems");
                }
                this.maxDisplayedItems = value;
                // The repaint is skipped when the cell is not yet in a grid or its grid is
                // disposed or being disposed.
                if (this.DataGridView != null && !this.DataGridView.IsDisposed && !this.DataGridView.Disposing)
                {
                    // A RowIndex of -1 means the cell is not tied to one row, so the whole column
                    // is invalidated; otherwise only this cell's value is refreshed.
                    if (this.RowIndex == -1)
                    {
                        this.DataGridView.InvalidateColumn(this.ColumnIndex);
                    }
                    else
                    {
                        this.DataGridView.UpdateCellValue(this.ColumnIndex, this.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// These auto-properties only store the values that IDataGridViewEditingCell asks for.
        /// </summary>
        public bool EditingCellValueChanged
        {
            get;
            set;
        }

        public object EditingCellFormattedValue
        {
            get;
            set;
        }

        public void PrepareEditingCellForEdit(bool selectAll)
        {
        }

        public object GetEditingCellFormattedValue(DataGridViewDataErrorContexts context)
        {
            Object obj = new Object();
            return obj;
        }

        /// <summary>
        /// Write-only, and skips both the range check and the grid refresh that the public setter
        /// performs.
        /// </summary>
        internal int MaxDisplayedItemsInternal
        {
            set
            {
                this.maxDisplayedItems = value;
            }
        }
    }
}
