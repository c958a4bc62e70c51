namespace EDID_Wizard {
    using System;
    
    
    public partial class EstablishedTimingView : System.Windows.Forms.UserControl, PageInfo {
        
        /// <summary>
        ///		由 InitializeComponent 需要的設計工具變數。
        ///		請勿修改或移除這個變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView resolutionGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn resolutionItems;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button butClearAll;
        private System.Windows.Forms.Button butSelectAll;
        private System.Windows.Forms.Label labClearAll;
        private System.Windows.Forms.Label labSelectAll;
        
        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle checkItemsDataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.resolutionGridView = new System.Windows.Forms.DataGridView();
            this.checkItems = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.resolutionItems = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.butClearAll = new System.Windows.Forms.Button();
            this.butSelectAll = new System.Windows.Forms.Button();
            this.labClearAll = new System.Windows.Forms.Label();
            this.labSelectAll = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // resolutionGridView
            // 
            this.resolutionGridView.AllowUserToAddRows = false;
            this.resolutionGridView.AllowUserToDeleteRows = false;
            this.resolutionGridView.AllowUserToResizeColumns = false;
            this.resolutionGridView.AllowUserToResizeRows = false;
            this.resolutionGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.resolutionGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resolutionGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resolutionGridView.ColumnHeadersVisible = false;
            this.resolutionGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkItems,
            this.resolutionItems});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.resolutionGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.resolutionGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.resolutionGridView.Location = new System.Drawing.Point(11, 37);
            this.resolutionGridView.Margin = new System.Windows.Forms.Padding(0);
            this.resolutionGridView.Name = "resolutionGridView";
            this.resolutionGridView.ReadOnly = true;
            this.resolutionGridView.RowHeadersVisible = false;
            this.resolutionGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(203)))), ((int)(((byte)(245)))));
            this.resolutionGridView.RowTemplate.Height = 23;
            this.resolutionGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.resolutionGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resolutionGridView.Size = new System.Drawing.Size(327, 395);
            this.resolutionGridView.TabIndex = 0;
            this.resolutionGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.resolutionGridView_CellClick);
            // 
            // checkItems
            // 
            this.checkItems.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.checkItems.DataPropertyName = "checkItems";
            checkItemsDataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            checkItemsDataGridViewCellStyle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            checkItemsDataGridViewCellStyle.NullValue = false;
            this.checkItems.DefaultCellStyle = checkItemsDataGridViewCellStyle;
            this.checkItems.HeaderText = "checkItems";
            this.checkItems.Name = "checkItems";
            this.checkItems.ReadOnly = true;
            this.checkItems.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.checkItems.Width = 40;
            // 
            // resolutionItems
            // 
            this.resolutionItems.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.resolutionItems.DataPropertyName = "resolutionItems";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resolutionItems.DefaultCellStyle = dataGridViewCellStyle3;
            this.resolutionItems.HeaderText = "resolution";
            this.resolutionItems.Name = "resolutionItems";
            this.resolutionItems.ReadOnly = true;
            this.resolutionItems.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.resolutionItems.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(91)))), ((int)(((byte)(154)))));
            this.label3.Location = new System.Drawing.Point(9, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 14);
            this.label3.TabIndex = 62;
            this.label3.Text = "Established Timings";
            // 
            // butClearAll
            // 
            this.butClearAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.butClearAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.butClearAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.butClearAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.butClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butClearAll.ForeColor = System.Drawing.Color.Black;
            this.butClearAll.Location = new System.Drawing.Point(11, 435);
            this.butClearAll.Name = "butClearAll";
            this.butClearAll.Size = new System.Drawing.Size(126, 23);
            this.butClearAll.TabIndex = 63;
            this.butClearAll.Text = "Clear All";
            this.butClearAll.UseVisualStyleBackColor = false;
            this.butClearAll.MouseLeave += new System.EventHandler(this.but_MouseLeave);
            this.butClearAll.Click += new System.EventHandler(this.butClearAll_Click);
            this.butClearAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.butColor_MouseDown);
            this.butClearAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.butColor_MouseUp);
            this.butClearAll.MouseEnter += new System.EventHandler(this.but_MouseEnter);
            // 
            // butSelectAll
            // 
            this.butSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.butSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.butSelectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.butSelectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.butSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSelectAll.Location = new System.Drawing.Point(143, 435);
            this.butSelectAll.Name = "butSelectAll";
            this.butSelectAll.Size = new System.Drawing.Size(195, 23);
            this.butSelectAll.TabIndex = 64;
            this.butSelectAll.Text = "Select  All";
            this.butSelectAll.UseVisualStyleBackColor = false;
            this.butSelectAll.MouseLeave += new System.EventHandler(this.but_MouseLeave);
            this.butSelectAll.Click += new System.EventHandler(this.butSelectAll_Click);
            this.butSelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.butColor_MouseDown);
            this.butSelectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.butColor_MouseUp);
            this.butSelectAll.MouseEnter += new System.EventHandler(this.but_MouseEnter);
            // 
            // labClearAll
            // 
            this.labClearAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.labClearAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labClearAll.Location = new System.Drawing.Point(11, 435);
            this.labClearAll.Name = "labClearAll";
            this.labClearAll.Size = new System.Drawing.Size(126, 23);
            this.labClearAll.TabIndex = 65;
            this.labClearAll.Text = "Clear All";
            this.labClearAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labClearAll.Paint += new System.Windows.Forms.PaintEventHandler(this.labDis_Paint);
            // 
            // labSelectAll
            // 
            this.labSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.labSelectAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labSelectAll.Location = new System.Drawing.Point(143, 435);
            this.labSelectAll.Name = "labSelectAll";
            this.labSelectAll.Size = new System.Drawing.Size(195, 23);
            this.labSelectAll.TabIndex = 66;
            this.labSelectAll.Text = "Select All";
            this.labSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labSelectAll.Paint += new System.Windows.Forms.PaintEventHandler(this.labDis_Paint);
            // 
            // EstablishedTimingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(203)))), ((int)(((byte)(245)))));
            this.Controls.Add(this.labSelectAll);
            this.Controls.Add(this.labClearAll);
            this.Controls.Add(this.butSelectAll);
            this.Controls.Add(this.butClearAll);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.resolutionGridView);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EstablishedTimingView";
            this.Size = new System.Drawing.Size(344, 461);
            ((System.ComponentModel.ISupportInitialize)(this.resolutionGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
