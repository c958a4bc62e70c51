namespace EDID_Wizard
{
    partial class VideoDataView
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.videoResolutionGridView = new System.Windows.Forms.DataGridView();
            this.checkItem = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.resolution = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.VideoData_BlockSize = new System.Windows.Forms.Label();
            this.labMaxCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbNative = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.butClearAll = new System.Windows.Forms.Button();
            this.labClearAll = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.videoResolutionGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // videoResolutionGridView
            // 
            this.videoResolutionGridView.AllowUserToAddRows = false;
            this.videoResolutionGridView.AllowUserToDeleteRows = false;
            this.videoResolutionGridView.AllowUserToResizeColumns = false;
            this.videoResolutionGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(254)))));
            this.videoResolutionGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.videoResolutionGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.videoResolutionGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.videoResolutionGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.videoResolutionGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.videoResolutionGridView.ColumnHeadersVisible = false;
            this.videoResolutionGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkItem,
            this.resolution});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.videoResolutionGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.videoResolutionGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.videoResolutionGridView.Location = new System.Drawing.Point(20, 78);
            this.videoResolutionGridView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.videoResolutionGridView.MultiSelect = false;
            this.videoResolutionGridView.Name = "videoResolutionGridView";
            this.videoResolutionGridView.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.videoResolutionGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.videoResolutionGridView.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoResolutionGridView.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.videoResolutionGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(203)))), ((int)(((byte)(245)))));
            this.videoResolutionGridView.RowTemplate.Height = 23;
            this.videoResolutionGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.videoResolutionGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.videoResolutionGridView.Size = new System.Drawing.Size(297, 345);
            this.videoResolutionGridView.TabIndex = 0;
            this.videoResolutionGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.videoResolutionGridView_CellClick);
            // 
            // checkItem
            // 
            this.checkItem.DataPropertyName = "checkItem";
            this.checkItem.HeaderText = "";
            this.checkItem.MinimumWidth = 25;
            this.checkItem.Name = "checkItem";
            this.checkItem.ReadOnly = true;
            this.checkItem.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.checkItem.Width = 25;
            // 
            // resolution
            // 
            this.resolution.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.resolution.DataPropertyName = "resolution";
            this.resolution.HeaderText = "Resolution";
            this.resolution.Name = "resolution";
            this.resolution.ReadOnly = true;
            this.resolution.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.resolution.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.resolution.Width = 270;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 431);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Data Block Size:";
            // 
            // VideoData_BlockSize
            // 
            this.VideoData_BlockSize.Location = new System.Drawing.Point(133, 431);
            this.VideoData_BlockSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.VideoData_BlockSize.Name = "VideoData_BlockSize";
            this.VideoData_BlockSize.Size = new System.Drawing.Size(28, 14);
            this.VideoData_BlockSize.TabIndex = 3;
            // 
            // labMaxCount
            // 
            this.labMaxCount.AutoSize = true;
            this.labMaxCount.Location = new System.Drawing.Point(79, 61);
            this.labMaxCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labMaxCount.Name = "labMaxCount";
            this.labMaxCount.Size = new System.Drawing.Size(234, 14);
            this.labMaxCount.TabIndex = 2;
            this.labMaxCount.Text = "Resolution: multi-selection under 31";
            this.labMaxCount.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Native:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cbNative
            // 
            this.cbNative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNative.FormattingEnabled = true;
            this.cbNative.Location = new System.Drawing.Point(92, 36);
            this.cbNative.Name = "cbNative";
            this.cbNative.Size = new System.Drawing.Size(225, 22);
            this.cbNative.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(91)))), ((int)(((byte)(154)))));
            this.label11.Location = new System.Drawing.Point(9, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 14);
            this.label11.TabIndex = 239;
            this.label11.Text = "Video Data";
            // 
            // butClearAll
            // 
            this.butClearAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.butClearAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.butClearAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.butClearAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.butClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butClearAll.Location = new System.Drawing.Point(192, 427);
            this.butClearAll.Name = "butClearAll";
            this.butClearAll.Size = new System.Drawing.Size(125, 23);
            this.butClearAll.TabIndex = 240;
            this.butClearAll.Text = "Clear All";
            this.butClearAll.UseVisualStyleBackColor = false;
            this.butClearAll.MouseLeave += new System.EventHandler(this.butClearAll_MouseLeave);
            this.butClearAll.Click += new System.EventHandler(this.butClearAll_Click);
            this.butClearAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.butColor_MouseDown);
            this.butClearAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.butColor_MouseUp);
            this.butClearAll.MouseEnter += new System.EventHandler(this.butClearAll_MouseEnter);
            // 
            // labClearAll
            // 
            this.labClearAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.labClearAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labClearAll.Location = new System.Drawing.Point(192, 427);
            this.labClearAll.Name = "labClearAll";
            this.labClearAll.Size = new System.Drawing.Size(125, 23);
            this.labClearAll.TabIndex = 241;
            this.labClearAll.Text = "Clear All";
            this.labClearAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labClearAll.Paint += new System.Windows.Forms.PaintEventHandler(this.labDis_Paint);
            // 
            // VideoDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(203)))), ((int)(((byte)(245)))));
            this.Controls.Add(this.labClearAll);
            this.Controls.Add(this.butClearAll);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbNative);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.VideoData_BlockSize);
            this.Controls.Add(this.labMaxCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.videoResolutionGridView);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VideoDataView";
            this.Size = new System.Drawing.Size(344, 461);
            ((System.ComponentModel.ISupportInitialize)(this.videoResolutionGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView videoResolutionGridView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label VideoData_BlockSize;
        private System.Windows.Forms.Label labMaxCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbNative;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button butClearAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn resolution;
        private System.Windows.Forms.Label labClearAll;
    }
}
