/*
 * A settings window for two tables: Table1 maps a command string to a random tag, and Table2 holds
 * search string, regex and replacement rules; each table is bound to its own grid. Form1_Load
 * reads both tables from XML files under local application data, but only when both files exist.
 * Saving, by button or on close, first runs LoopBackCheck, then writes both files with schema and
 * calls the plugin's Load so that its own copies of the tables re-read them. The row buttons move
 * or delete the current row in the bound DataTable, with the grid's new-row placeholder switched
 * off meanwhile.
 */
using System.IO;
using System.Windows.Forms;

namespace Plugin_TextConvert
{
    public partial class Form1 : Form
    {
        // ランダム
        private string Data1Path;
        // TextConvert
        private string Data2Path;
        /// <summary>
        /// The plugin that opened this window. WriteXml calls its Load after every save, because
        /// the plugin keeps separate DataSets that only change when the files are re-read.
        /// </summary>
        private readonly Plugin_TextConvert _Plugin_TextConvert;

        /// <summary>
        /// The plugin passes itself in, so that this window can make it reload after a save.
        /// </summary>
        public Form1(Plugin_TextConvert Plugin_TextConvert)
        {
            this._Plugin_TextConvert = Plugin_TextConvert;
            this.InitializeComponent();
        }
        // フォームロード
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // パス連結
            this.Data1Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\BranoTor\Random.xml";
            // These paths must match the ones in Plugin_TextConvert.Load, which reads what
            // WriteXml writes. WriteXml relies on this handler having set them first.
            this.Data2Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\BranoTor\TextConvert.xml";
            // データロード
            if (File.Exists(this.Data1Path) && File.Exists(this.Data2Path))
            {
                // Mono's DataGridView mis-tracks rows added while the new-row placeholder is on,
                // so it is switched off while rows are added or removed.
                this.dataGridView1.AllowUserToAddRows = this.dataGridView2.AllowUserToAddRows = false;
                // If only one of the two files exists, neither is read and both grids start empty.
                // A later save then writes both files, replacing the one that existed.
                this.dataSet1.ReadXml(this.Data1Path);
                this.dataSet2.ReadXml(this.Data2Path);
                this.dataGridView1.AllowUserToAddRows = this.dataGridView2.AllowUserToAddRows = true;
            }
        }
        // 閉じる時
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing always saves and applies the edits, without asking.
            this.WriteXml();
        }
        // 保存ボタンを押した時
        private void SaveData_Click(object sender, System.EventArgs e)
        {
            this.WriteXml();
        }

        private void WriteXml()
        {
            // LoopBackCheck only shows a warning. The save below goes ahead either way.
            this.LoopBackCheck();
            // XML 保存
            Directory.CreateDirectory(Path.GetDirectoryName(this.Data1Path));
            // The schema keeps the tables and columns in the file even when a table is empty.
            this.dataSet1.WriteXml(this.Data1Path, System.Data.XmlWriteMode.WriteSchema);
            this.dataSet2.WriteXml(this.Data2Path, System.Data.XmlWriteMode.WriteSchema);

            // Both files exist at this point, so the plugin's Load always replaces its tables with
            // what was just written.
            this._Plugin_TextConvert.Load();
        }
        // 選択行上へボタンを押した時
        private void UP_Random_Click(object sender, System.EventArgs e)
        {
            // With no current row, CurrentRow is null and the exception ends up in the empty
            // catch, so the click does nothing.
            try
            {
                this.dataGridView1.AllowUserToAddRows = false;
                // The grid row index is used directly as the DataTable row index.
                var I = this.dataGridView1.CurrentRow.Index;
                // The top row cannot move up.
                if (I > 0)
                {
                    System.Data.DataTable dataTable = this.dataSet1.Tables["Table1"];
                    // The values are copied into a new row first, because removing the row from
                    // its DataTable deletes the DataRow.
                    var r = dataTable.NewRow();
                    r.ItemArray = dataTable.Rows[I].ItemArray;

                    this.dataSet1.Tables["Table1"].Rows.RemoveAt(I);
                    I -= 1;
                    this.dataSet1.Tables["Table1"].Rows.InsertAt(r, I);
                    // Moves the current cell to the moved row, in the same column, so that
                    // repeated clicks keep moving the same row.
                    this.dataGridView1.CurrentCell = this.dataGridView1[this.dataGridView1.CurrentCell.ColumnIndex, I];
                    this.dataGridView1.Refresh();
                }
            }
            catch
            {
            }
            // Runs after the try whether or not an exception was caught, so the placeholder row
            // always comes back.
            this.dataGridView1.AllowUserToAddRows = true;
        }
        // 選択行下へボタンを押した時
        private void DOWN_Random_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.dataGridView1.AllowUserToAddRows = false;
                var I = this.dataGridView1.CurrentRow.Index;
                // Count is the number of rows in the bound list, so the last row cannot move down.
                // For example, with 3 rows, I = 2 is not less than 2.
                if (I < this.dataGridView1.BindingContext[this.dataGridView1.DataSource, this.dataGridView1.DataMember].Count - 1)
                {
                    System.Data.DataTable dataTable = this.dataSet1.Tables["Table1"];
                    var r = dataTable.NewRow();
                    r.ItemArray = dataTable.Rows[I].ItemArray;

                    this.dataSet1.Tables["Table1"].Rows.RemoveAt(I);
                    I += 1;
                    this.dataSet1.Tables["Table1"].Rows.InsertAt(r, I);
                    this.dataGridView1.CurrentCell = this.dataGridView1[this.dataGridView1.CurrentCell.ColumnIndex, I];
                    this.dataGridView1.Refresh();
                }
            }
            catch
            {
            }
            this.dataGridView1.AllowUserToAddRows = true;
        }
        // 選択行削除ボタンを押した時
        private void Delete_Random_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.dataGridView1.AllowUserToAddRows = false;
                var I = this.dataGridView1.CurrentRow.Index;
                this.dataSet1.Tables["Table1"].Rows.RemoveAt(I);
                this.dataGridView1.CurrentCell = this.dataGridView1[this.dataGridView1.CurrentCell.ColumnIndex, I];
                this.dataGridView1.Refresh();
            }
            catch
            {
            }
            this.dataGridView1.AllowUserToAddRows = true;
        }
        // 選択行上へボタンを押した時
        private void UP_Convert_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same steps as UP_Random_Click, on Table2 and dataGridView2.
                this.dataGridView2.AllowUserToAddRows = false;
                var I = this.dataGridView2.CurrentRow.Index;
                if (I > 0)
                {
                    System.Data.DataTable dataTable = this.dataSet2.Tables["Table2"];
                    var r = dataTable.NewRow();
                    r.ItemArray = dataTable.Rows[I].ItemArray;

                    this.dataSet2.Tables["Table2"].Rows.RemoveAt(I);
                    I -= 1;
                    this.dataSet2.Tables["Table2"].Rows.InsertAt(r, I);
                    this.dataGridView2.CurrentCell = this.dataGridView2[this.dataGridView2.CurrentCell.ColumnIndex, I];
                    this.dataGridView2.Refresh();
                }
            }
            catch
            {
            }
            this.dataGridView2.AllowUserToAddRows = true;
        }
        // 選択行下へボタンを押した時
        private void DOWN_Convert_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same steps as DOWN_Random_Click, on Table2 and dataGridView2.
                this.dataGridView2.AllowUserToAddRows = false;
                var I = this.dataGridView2.CurrentRow.Index;
                if (I < this.dataGridView2.BindingContext[this.dataGridView2.DataSource, this.dataGridView2.DataMember].Count - 1)
                {
                    System.Data.DataTable dataTable = this.dataSet2.Tables["Table2"];
                    var r = dataTable.NewRow();
                    r.ItemArray = dataTable.Rows[I].ItemArray;

                    this.dataSet2.Tables["Table2"].Rows.RemoveAt(I);
                    I += 1;
                    this.dataSet2.Tables["Table2"].Rows.InsertAt(r, I);
                    this.dataGridView2.CurrentCell = this.dataGridView2[this.dataGridView2.CurrentCell.ColumnIndex, I];
                    this.dataGridView2.Refresh();
                }
            }
            catch
            {
            }
            this.dataGridView2.AllowUserToAddRows = true;
        }
        // 選択行削除ボタンを押した時
        private void Delete_Convert_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same steps as Delete_Random_Click, on Table2 and dataGridView2.
                this.dataGridView2.AllowUserToAddRows = false;
                var I = this.dataGridView2.CurrentRow.Index;
                this.dataSet2.Tables["Table2"].Rows.RemoveAt(I);
                this.dataGridView2.CurrentCell = this.dataGridView2[this.dataGridView2.CurrentCell.ColumnIndex, I];
                this.dataGridView2.Refresh();
            }
            catch
            {
            }
            this.dataGridView2.AllowUserToAddRows = true;
        }
        // 値が変更された時
        private void DataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e) => this.LoopBackCheck();

        /// <summary>
        /// Warns when a rule's output would contain its own search string. The plugin sends
        /// replaced text back through the same rules, so such a rule would match again each time.
        /// It checks each Table2 row's replacement, and also every Table1 random tag, because tags
        /// are also inserted into the output. It stops after the first warning, so it shows at most
        /// one message per call.
        /// </summary>
        private void LoopBackCheck()
        {
            try
            {
                const string Message = "ループバックが発生する可能性があります。\n置換後の文字列に検索文字列を含める事は出来ません。";

                foreach (System.Data.DataRow row in this.dataSet2.Tables["Table2"].Rows)
                {
                    // ')' becomes '）' in both the search string and the text being checked, the
                    // same way BC_TalkTaskStarted does, so this check sees text as the plugin
                    // compares it. For example, a search of "w" with a replacement of "ww" warns.
                    // An empty search string is found in any text, so it always warns.
                    var Search = row["検索文字列"].ToString().Replace(")", "）");

                    if (row["置換後"].ToString().Replace(")", "）").Contains(Search))
                    {
                        MessageBox.Show(Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        return;
                    }

                    foreach (System.Data.DataRow row1 in this.dataSet1.Tables["Table1"].Rows)
                    {
                        if (row1["ランダムタグ"].ToString().Replace(")", "）").Contains(Search))
                        {
                            MessageBox.Show(Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            return;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With a handler attached, the grid does not show its own error dialog for a bad cell
        /// value. The error is simply ignored.
        /// </summary>
        private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void DataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
