/*
 * Hooks the host's talk-task-started event and rewrites each incoming text before it is spoken.
 * Table2 rules run in order. Each rule whose search string occurs does a plain or regex
 * replacement, and then every Table1 command in the text is replaced by its tag, or by one tag
 * picked at random from a comma-separated list. If any rule matched and the text changed, the
 * original task is cancelled and the new text is queued again, one task per line. The tables come
 * from the XML files Form1 writes, and are read by Load at Begin and after each save. While Form1
 * is open, View logs every step to its text box.
 */
using FNF.BouyomiChanApp;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using FNF.XmlSerializerSetting;


namespace Plugin_TextConvert
{
    public class Plugin_TextConvert : FNF.BouyomiChanApp.IPlugin
    {
        private readonly DataSet dataSet1 = new DataSet();
        private readonly DataSet dataSet2 = new DataSet();
        private Form1 form1;
        private ToolStripButton _Button;
        private ToolStripSeparator _Separator;

        private void BC_TalkTaskStarted(object sender, FNF.Utility.BouyomiChan.TalkTaskStartedEventArgs e)
        {
            var SourceText = e.TalkTask.SourceText;
            // The text is normalized the same way as the search strings, so the re-sent text has
            // '）' for every ')', even where no rule applied.
            var Changed = SourceText.Replace(")", "）");
            View("受信 >> " + SourceText);
            if (this.dataSet1 != null && this.dataSet2 != null)
            {
                try
                {
                    var Matched = false;
                    // Rules run in table order, each on the output of the one before, so grid
                    // order matters. For example, "a"→"b" followed by "b"→"c" turns "a" into "c".
                    foreach (DataRow row in this.dataSet2.Tables["Table2"].Rows)
                    {
                        var Search = row["検索文字列"].ToString().Replace(")", "）");
                        var Pattern = "";
                        try
                        {
                            Pattern = row["正規表現"].ToString();
                        }
                        catch
                        {
                        }
                        // An empty search string is found in any text, so a regex rule with one
                        // always runs. A plain rule with one is rejected by Replace and skipped.
                        if (Changed.Contains(Search))
                        {
                            Matched = true;
                            var Replacement = row["置換後"].ToString();

                            try
                            {
                                if (string.IsNullOrEmpty(Pattern))
                                {
                                    Changed = Changed.Replace(Search, Replacement);
                                }
                                else
                                {
                                    // For a regex rule, the search string only decides whether the
                                    // rule runs. The pattern, which is not normalized, does the
                                    // replacing, and it ignores case.
                                    Changed = Regex.Replace(Changed, Pattern, Replacement, RegexOptions.IgnoreCase);
                                }
                            }
                            catch (ArgumentException ex)
                            {
                                // A rule that cannot run, such as an invalid pattern, is logged and
                                // skipped. The other rules still apply.
                                View("エラー >> " + ex.Message);
                                // Skips this rule's command step. Matched is already true, so the
                                // text can still be re-sent.
                                continue;
                            }

                            View("置換後 >> " + Changed);
                            // Command substitution runs over the whole text once per matching
                            // rule, not just over the part a rule changed.
                            foreach (DataRow row1 in this.dataSet1.Tables["Table1"].Rows)
                            {
                                try
                                {
                                    var Command = row1["コマンド"].ToString();
                                    var Tag = row1["ランダムタグ"].ToString();
                                    if (Tag.Contains(","))
                                    {
                                        // Ordering by fresh GUIDs shuffles the pieces, so for
                                        // "x,y,z" each of the three can be chosen.
                                        Tag = Tag.Split(',').OrderBy(x => Guid.NewGuid()).ToArray()[0];
                                        Thread.Sleep(10);
                                    }
                                    Changed = Changed.Replace(Command, Tag);
                                    View("コマンド置換 >> " + Changed);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    // Re-sends only if some rule matched and the text changed. Otherwise the
                    // original task is spoken unchanged, since re-sending the same text would run
                    // the same rules again without end.
                    if (Matched && !string.IsNullOrEmpty(Changed) && Changed != SourceText)
                    {
                        if (Changed.Contains("\n"))
                        {
                            // Each line becomes its own talk task.
                            foreach (var Line in Changed.Split('\n'))
                            {
                                View("再送信 >> " + Line);
                                // Cancelling stops the host from speaking the original text.
                                e.Cancel = true;
                                Pub.AddTalkTask(Line, -1, -1, FNF.Utility.VoiceType.Default);
                            }
                        }
                        else
                        {
                            View("再送信 >> " + Changed);
                            e.Cancel = true;
                            Pub.AddTalkTask(Changed, -1, -1, FNF.Utility.VoiceType.Default);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Logs only while the settings window is open. Otherwise the text is dropped.
        /// </summary>
        private void View(string text)
        {
            if (this.form1 != null)
            {
                this.form1.richTextBox1.AppendText(text + "\n");
                this.form1.richTextBox1.SelectionStart = this.form1.richTextBox1.Text.Length;
                this.form1.richTextBox1.ScrollToCaret();
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Only one window exists at a time. Form1_FormClosed clears the field, so the next
            // click opens a new one.
            if (this.form1 == null)
            {
                this.form1 = new Form1(this);
                this.form1.Show();
                this.form1.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e) => this.form1 = null;

        /// <summary>
        /// Replaces both tables only when both files exist. Otherwise the tables loaded earlier
        /// stay in use. Clear empties the rows before ReadXml, so rows are not added twice.
        /// </summary>
        public void Load()
        {
            var Data1Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\BranoTor\Random.xml";
            var Data2Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\BranoTor\TextConvert.xml";
            if (System.IO.File.Exists(Data1Path) && System.IO.File.Exists(Data2Path))
            {
                this.dataSet1.Clear();
                this.dataSet1.ReadXml(Data1Path);
                this.dataSet2.Clear();
                this.dataSet2.ReadXml(Data2Path);
            }
        }

        public void Begin()
        {
            this.Load();
            using (this.form1 = new Form1(this))
            {
                this._Separator = new ToolStripSeparator();
            }
            Pub.ToolStrip.Items.Add(this._Separator);
            this._Button = new ToolStripButton()
            {
                ToolTipText = "Text Convert の設定",
                Image = Properties.Resources.アイコン
            };
            this._Button.Click += new EventHandler(this.Button_Click);
            Pub.ToolStrip.Items.Add(this._Button);
            // Subscribes after Load, so the first talk event already sees the saved rules.
            Pub.FormMain.BC.TalkTaskStarted += new EventHandler<FNF.Utility.BouyomiChan.TalkTaskStartedEventArgs>(this.BC_TalkTaskStarted);
            this.form1 = null;
        }

        public void End()
        {
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler that Begin added.
            Pub.FormMain.BC.TalkTaskStarted -= new EventHandler<FNF.Utility.BouyomiChan.TalkTaskStartedEventArgs>(this.BC_TalkTaskStarted);
            // Takes back what Begin() added, so that a later Begin() does not add it twice.
            this.form1?.Close();
            Pub.ToolStrip.Items.Remove(this._Separator);
            Pub.ToolStrip.Items.Remove(this._Button);
            // Saves user settings, including the window Location that Form1 binds to them.
            Properties.Settings.Default.Save();
        }
        public string Caption { get { return "文章を予め変換します。"; } }
        public string Name { get { return "Text Convert"; } }
        public ISettingFormData SettingFormData { get { return null; } }
        public string Version { get { return "2020/05/30版"; } }
    }
}
