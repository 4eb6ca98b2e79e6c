namespace Plugin_TextConvert
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataSet2 = new System.Data.DataSet();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.コマンドDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ランダムタグ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.検索文字列DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.正規表現DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.置換後DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.Delete_Random = new System.Windows.Forms.Button();
            this.DOWN_Random = new System.Windows.Forms.Button();
            this.UP_Random = new System.Windows.Forms.Button();
            this.Delete_Convert = new System.Windows.Forms.Button();
            this.DOWN_Convert = new System.Windows.Forms.Button();
            this.UP_Convert = new System.Windows.Forms.Button();
            this.SaveData = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "コマンド";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "ランダムタグ";
            // 
            // dataSet2
            // 
            this.dataSet2.DataSetName = "NewDataSet";
            this.dataSet2.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable2});
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5});
            this.dataTable2.TableName = "Table2";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "検索文字列";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "正規表現";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "置換後";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.コマンドDataGridViewTextBoxColumn,
            this.ランダムタグ});
            this.dataGridView1.DataMember = "Table1";
            this.dataGridView1.DataSource = this.dataSet1;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(600, 85);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView1_DataError);
            // 
            // コマンドDataGridViewTextBoxColumn
            // 
            this.コマンドDataGridViewTextBoxColumn.DataPropertyName = "コマンド";
            this.コマンドDataGridViewTextBoxColumn.HeaderText = "コマンド";
            this.コマンドDataGridViewTextBoxColumn.Name = "コマンドDataGridViewTextBoxColumn";
            this.コマンドDataGridViewTextBoxColumn.Width = 150;
            // 
            // ランダムタグ
            // 
            this.ランダムタグ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ランダムタグ.DataPropertyName = "ランダムタグ";
            this.ランダムタグ.HeaderText = "ランダムタグ";
            this.ランダムタグ.Name = "ランダムタグ";
            // 
            // dataGridView2
            // 
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.検索文字列DataGridViewTextBoxColumn,
            this.正規表現DataGridViewTextBoxColumn,
            this.置換後DataGridViewTextBoxColumn});
            this.dataGridView2.DataMember = "Table2";
            this.dataGridView2.DataSource = this.dataSet2;
            this.dataGridView2.Location = new System.Drawing.Point(13, 137);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 21;
            this.dataGridView2.Size = new System.Drawing.Size(599, 162);
            this.dataGridView2.TabIndex = 5;
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView2_CellValueChanged);
            this.dataGridView2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView2_DataError);
            // 
            // 検索文字列DataGridViewTextBoxColumn
            // 
            this.検索文字列DataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.検索文字列DataGridViewTextBoxColumn.DataPropertyName = "検索文字列";
            this.検索文字列DataGridViewTextBoxColumn.HeaderText = "検索文字列";
            this.検索文字列DataGridViewTextBoxColumn.Name = "検索文字列DataGridViewTextBoxColumn";
            // 
            // 正規表現DataGridViewTextBoxColumn
            // 
            this.正規表現DataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.正規表現DataGridViewTextBoxColumn.DataPropertyName = "正規表現";
            this.正規表現DataGridViewTextBoxColumn.HeaderText = "正規表現";
            this.正規表現DataGridViewTextBoxColumn.Name = "正規表現DataGridViewTextBoxColumn";
            // 
            // 置換後DataGridViewTextBoxColumn
            // 
            this.置換後DataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.置換後DataGridViewTextBoxColumn.DataPropertyName = "置換後";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.置換後DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.置換後DataGridViewTextBoxColumn.HeaderText = "置換後";
            this.置換後DataGridViewTextBoxColumn.Name = "置換後DataGridViewTextBoxColumn";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(12, 339);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(600, 64);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = "";
            // 
            // Delete_Random
            // 
            this.Delete_Random.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Delete_Random.Location = new System.Drawing.Point(472, 103);
            this.Delete_Random.Name = "Delete_Random";
            this.Delete_Random.Size = new System.Drawing.Size(140, 23);
            this.Delete_Random.TabIndex = 4;
            this.Delete_Random.Text = "選択行削除";
            this.Delete_Random.UseVisualStyleBackColor = true;
            this.Delete_Random.Click += new System.EventHandler(this.Delete_Random_Click);
            // 
            // DOWN_Random
            // 
            this.DOWN_Random.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DOWN_Random.Location = new System.Drawing.Point(426, 103);
            this.DOWN_Random.Name = "DOWN_Random";
            this.DOWN_Random.Size = new System.Drawing.Size(40, 23);
            this.DOWN_Random.TabIndex = 3;
            this.DOWN_Random.Text = "▽";
            this.DOWN_Random.UseVisualStyleBackColor = true;
            this.DOWN_Random.Click += new System.EventHandler(this.DOWN_Random_Click);
            // 
            // UP_Random
            // 
            this.UP_Random.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UP_Random.Location = new System.Drawing.Point(380, 103);
            this.UP_Random.Name = "UP_Random";
            this.UP_Random.Size = new System.Drawing.Size(40, 23);
            this.UP_Random.TabIndex = 2;
            this.UP_Random.Text = "△";
            this.UP_Random.UseVisualStyleBackColor = true;
            this.UP_Random.Click += new System.EventHandler(this.UP_Random_Click);
            // 
            // Delete_Convert
            // 
            this.Delete_Convert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Delete_Convert.Location = new System.Drawing.Point(472, 305);
            this.Delete_Convert.Name = "Delete_Convert";
            this.Delete_Convert.Size = new System.Drawing.Size(140, 23);
            this.Delete_Convert.TabIndex = 8;
            this.Delete_Convert.Text = "選択行削除";
            this.Delete_Convert.UseVisualStyleBackColor = true;
            this.Delete_Convert.Click += new System.EventHandler(this.Delete_Convert_Click);
            // 
            // DOWN_Convert
            // 
            this.DOWN_Convert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DOWN_Convert.Location = new System.Drawing.Point(426, 305);
            this.DOWN_Convert.Name = "DOWN_Convert";
            this.DOWN_Convert.Size = new System.Drawing.Size(40, 23);
            this.DOWN_Convert.TabIndex = 7;
            this.DOWN_Convert.Text = "▽";
            this.DOWN_Convert.UseVisualStyleBackColor = true;
            this.DOWN_Convert.Click += new System.EventHandler(this.DOWN_Convert_Click);
            // 
            // UP_Convert
            // 
            this.UP_Convert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UP_Convert.Location = new System.Drawing.Point(380, 305);
            this.UP_Convert.Name = "UP_Convert";
            this.UP_Convert.Size = new System.Drawing.Size(40, 23);
            this.UP_Convert.TabIndex = 6;
            this.UP_Convert.Text = "△";
            this.UP_Convert.UseVisualStyleBackColor = true;
            this.UP_Convert.Click += new System.EventHandler(this.UP_Convert_Click);
            // 
            // SaveData
            // 
            this.SaveData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveData.Location = new System.Drawing.Point(13, 409);
            this.SaveData.Name = "SaveData";
            this.SaveData.Size = new System.Drawing.Size(600, 29);
            this.SaveData.TabIndex = 10;
            this.SaveData.Text = "保存して反映する";
            this.SaveData.UseVisualStyleBackColor = true;
            this.SaveData.Click += new System.EventHandler(this.SaveData_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 450);
            this.Controls.Add(this.SaveData);
            this.Controls.Add(this.Delete_Convert);
            this.Controls.Add(this.DOWN_Convert);
            this.Controls.Add(this.UP_Convert);
            this.Controls.Add(this.Delete_Random);
            this.Controls.Add(this.DOWN_Random);
            this.Controls.Add(this.UP_Random);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::Plugin_TextConvert.Properties.Settings.Default.Location;
            this.MinimumSize = new System.Drawing.Size(435, 412);
            this.Name = "Form1";
            this.Text = "Text Convert";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Plugin_TextConvert.Properties.Settings.Default, "Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataSet dataSet1;
        private System.Data.DataTable dataTable1;
        private System.Data.DataSet dataSet2;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView2;
        public System.Windows.Forms.RichTextBox richTextBox1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn コマンドDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ランダムタグ;
        private System.Windows.Forms.Button Delete_Random;
        private System.Windows.Forms.Button DOWN_Random;
        private System.Windows.Forms.Button UP_Random;
        private System.Windows.Forms.Button Delete_Convert;
        private System.Windows.Forms.Button DOWN_Convert;
        private System.Windows.Forms.Button UP_Convert;
        private System.Windows.Forms.Button SaveData;
        private System.Windows.Forms.DataGridViewTextBoxColumn 検索文字列DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 正規表現DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 置換後DataGridViewTextBoxColumn;
    }
}
