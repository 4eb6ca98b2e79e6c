/*
 * Tests the text-convert plug-in through the host's own types: each test writes the plug-in's rule
 * and tag tables as XML under a temporary data folder, loads the plug-in with
 * FormMain.LoadPlugins, then queues talk tasks or drives its settings window. Speak pumps the host
 * queue by hand, so no message loop is needed for talk tasks. Parallel runs are disabled because
 * the tests share process-wide state: Pub.FormMain and Pub.ToolStrip, Console.Out,
 * Application.OpenForms and the XDG_DATA_HOME variable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FNF.BouyomiChanApp;
using FNF.Utility;
using Plugin_TextConvert;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the plug-in the way the host stand-in joins it. The data folder is emptied after each test.
public class PluginTests : IDisposable
{
    /// <summary>
    /// Static, so every test in one run uses the same random folder. It is not created here; Write
    /// creates the folders it needs.
    /// </summary>
    private static readonly string dataHome = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly FormMain host;
    /// <summary>
    /// One entry per started task: its text, or null when a handler cancelled it.
    /// </summary>
    private readonly List<string> spoken = new List<string>();
    /// <summary>
    /// Null until Begin; tests that end the plug-in themselves set it back to null so Dispose does
    /// not end it twice.
    /// </summary>
    private IPlugin plugin;

    public PluginTests()
    {
        // Set before the host and plug-in are created, so DataFile points where the tests expect
        // the plug-in's files.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        // The FormMain constructor replaces Pub.FormMain and Pub.ToolStrip, so each test starts
        // with an empty queue and toolbar.
        this.host = new FormMain();
    }

    public void Dispose()
    {
        // Copied first, because disposing a form changes the OpenForms collection being walked.
        foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
        {
            form.Dispose();
        }
        this.plugin?.End();
        this.host.Dispose();
        // Removes the XML files and anything else saved there, so a later test such as
        // NothingIsConvertedWhenADataFileIsMissing sees no leftover file.
        if (Directory.Exists(this.DataFile("")))
        {
            Directory.Delete(this.DataFile(""), true);
        }
    }

    private string DataFile(string name) => Path.Combine(dataHome, "BranoTor", name);

    private void Write(string name, string table, string[] columns, string[][] rows)
    {
        // Columns added by name only are string columns; each row array must have one value per
        // column.
        var dataSet = new DataSet();
        var dataTable = dataSet.Tables.Add(table);
        Array.ForEach(columns, c => dataTable.Columns.Add(c));
        Array.ForEach(rows, r => dataTable.Rows.Add(r));
        Directory.CreateDirectory(Path.GetDirectoryName(this.DataFile(name)));
        // With the schema written, a file with no rows, such as Tags(), still carries its columns.
        dataSet.WriteXml(this.DataFile(name), XmlWriteMode.WriteSchema);
    }

    // Each rule: 検索文字列, 正規表現, 置換後.
    private void Rules(params string[][] rows) => this.Write("TextConvert.xml", "Table2", new[] { "検索文字列", "正規表現", "置換後" }, rows);

    // Each tag: コマンド, ランダムタグ.
    private void Tags(params string[][] rows) => this.Write("Random.xml", "Table1", new[] { "コマンド", "ランダムタグ" }, rows);

    private void Begin()
    {
        // Single requires exactly one IPlugin class among the Plugin_*.dll files; LoadPlugins has
        // already printed its line and called Begin.
        this.plugin = FormMain.LoadPlugins(AppDomain.CurrentDomain.BaseDirectory).Single();
        // Added after the plug-in's Begin has run, so any handler it added there runs first and
        // this one sees its Cancel.
        this.host.BC.TalkTaskStarted += (s, e) => this.spoken.Add(e.Cancel ? null : e.TalkTask.SourceText);
    }

    // Queues the texts and runs the host's queue; returns the texts spoken, in order.
    private string[] Speak(params string[] texts)
    {
        this.spoken.Clear();
        // Goes through Pub.FormMain, which the constructor set to this.host; the host ignores
        // speed, tone and voice.
        Array.ForEach(texts, t => Pub.AddTalkTask(t, -1, -1, VoiceType.Default));
        // Tasks queued while a task starts are picked up in the same pass; the cap of 100 bounds
        // the run if tasks keep being queued.
        for (var i = 0; i < 100 && this.host.BC.TalkNext(); i++)
        {
        }
        // Dropping nulls leaves only texts that were actually spoken.
        return this.spoken.Where(t => t != null).ToArray();
    }

    private Form1 OpenSettings()
    {
        // The plug-in's button follows its separator, so it is the last ToolStripButton.
        Pub.ToolStrip.Items.OfType<ToolStripButton>().Last().PerformClick();
        return Application.OpenForms.OfType<Form1>().Single();
    }

    private static void Press(Form form, string button) => ((Button)form.Controls[button]).PerformClick();

    private static DataTable Table(DataGridView grid) => ((DataSet)grid.DataSource).Tables[grid.DataMember];

    // Runs the action and closes the modal warning from a timer; returns its caption, or null.
    private static string Warning(Action action)
    {
        string caption = null;
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Modal);
            if (box != null)
            {
                caption = box.Text;
                box.Close();
            }
        };
        timer.Start();
        action();
        timer.Dispose();
        return caption;
    }

    [Fact]
    public void RegistersWithTheHost()
    {
        this.Rules(new[] { "a", "", "b" });
        this.Tags();
        var stdout = Console.Out;
        var output = new StringWriter();
        // Captures the line LoadPlugins writes for the plug-in; the original writer is restored
        // straight after.
        Console.SetOut(output);
        this.Begin();
        Console.SetOut(stdout);
        Assert.Equal("Text Convert 2020/05/30版 文章を予め変換します。", output.ToString().Trim());
        var items = Pub.ToolStrip.Items;
        Assert.IsType<ToolStripSeparator>(items[0]);
        Assert.Equal("Text Convert の設定", items[1].ToolTipText);
        Assert.NotNull(items[1].Image);
        Assert.Equal(new[] { "b" }, this.Speak("a"));
        // After End, "a" is spoken unchanged, so conversion stops with the plug-in.
        this.plugin.End();
        this.plugin = null;
        Assert.Equal(new[] { "a" }, this.Speak("a"));
    }

    [Fact]
    public void ConvertsEachTalkTask()
    {
        this.Rules(new[] { "hello", "", "hi <r>" });
        this.Tags(new[] { "<r>", "there" });
        this.Begin();
        // "hello" becomes "hi <r>", then the tag's only option gives "hi there world".
        Assert.Equal(new[] { "hi there world" }, this.Speak("hello world"));
    }

    [Fact]
    public void SettingsWindowShowsRulesAndLogsTasks()
    {
        this.Rules(new[] { "a", "", "b" }, new[] { "c", "", "d" }, new[] { "e", "", "f" });
        this.Tags(new[] { "<r>", "x" });
        this.Begin();
        var form = this.OpenSettings();
        // A second click must not open a second Form1, or OpenSettings' Single would fail.
        this.OpenSettings();
        Assert.Equal(new[] { "a", "c", "e" }, Table((DataGridView)form.Controls["dataGridView2"]).Rows.Cast<DataRow>().Select(r => r["検索文字列"]));
        Assert.Equal(3, ((DataGridView)form.Controls["dataGridView2"]).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        Assert.Equal("x", Table((DataGridView)form.Controls["dataGridView1"]).Rows[0]["ランダムタグ"]);
        this.Speak("a");
        // The log shows the converted text being queued again and received once more as "b".
        Assert.Equal("受信 >> a\n置換後 >> b\nコマンド置換 >> b\n再送信 >> b\n受信 >> b\n", form.richTextBox1.Text);
    }

    [Theory]
    [InlineData("dataGridView1", "UP_Random", "DOWN_Random", "Delete_Random")]
    [InlineData("dataGridView2", "UP_Convert", "DOWN_Convert", "Delete_Convert")]
    public void EditsTheRuleOrder(string gridName, string up, string down, string delete)
    {
        this.Rules(new[] { "a", "", "" }, new[] { "b", "", "" }, new[] { "c", "", "" });
        this.Tags(new[] { "a", "" }, new[] { "b", "" }, new[] { "c", "" });
        this.Begin();
        var form = this.OpenSettings();
        var grid = (DataGridView)form.Controls[gridName];
        Func<string> order = () => string.Concat(Table(grid).Rows.Cast<DataRow>().Select(r => r[0]));
        // Cells are indexed column first; moving row 2 up gives "acb" and keeps the cursor in the
        // moved row, at (1, 1).
        grid.CurrentCell = grid[1, 2];
        Press(form, up);
        Assert.Equal("acb", order());
        Assert.Equal(new Point(1, 1), grid.CurrentCellAddress);
        grid.CurrentCell = grid[0, 0];
        Press(form, down);
        Assert.Equal("cab", order());
        Assert.Equal(new Point(0, 1), grid.CurrentCellAddress);
        Press(form, down);
        // The second press, on the last row, changes nothing.
        Press(form, down);
        Assert.Equal("cba", order());
        grid.CurrentCell = grid[0, 2];
        Press(form, delete);
        Press(form, delete);
        Press(form, delete);
        // Three presses empty the table; the fourth, on an empty grid, must be harmless.
        Press(form, delete);
        Assert.Equal("", order());
        Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
    }

    [Fact]
    public void ClosingTheWindowSavesAndApplies()
    {
        this.Begin();
        var form = this.OpenSettings();
        // No files were written before Begin; closing saves both tables, even the untouched one,
        // and the new rule applies at once.
        Table((DataGridView)form.Controls["dataGridView2"]).Rows.Add("a", "", "b");
        form.Close();
        Assert.True(File.Exists(this.DataFile("Random.xml")));
        Assert.Equal(new[] { "b" }, this.Speak("a"));
    }

    [Fact]
    public void WarnsOfLoopBackAndStillSaves()
    {
        this.Rules(new[] { "a", "", "b" });
        this.Tags();
        this.Begin();
        var form = this.OpenSettings();
        var grid = (DataGridView)form.Controls["dataGridView2"];
        // A replacement "ab" still holds the search text "a", so a warning appears; "c" does not.
        Assert.Equal("警告", Warning(() => grid[2, 0].Value = "ab"));
        Assert.Null(Warning(() => grid[2, 0].Value = "c"));
        Table((DataGridView)form.Controls["dataGridView1"]).Rows.Add("<r>", "x,a");
        Assert.Equal("警告", Warning(() => Press(form, "SaveData")));
        // The edits were saved despite the warning: "a" now becomes "c".
        Assert.Equal(new[] { "c" }, this.Speak("a"));
    }

    [Fact]
    public void EndSavesTheWindowPosition()
    {
        this.Begin();
        var form = this.OpenSettings();
        form.Location = new Point(40, 60);
        this.plugin.End();
        this.plugin = null;
        // The settings file is searched for across the whole data folder; exactly one must exist.
        Assert.Contains("40, 60", File.ReadAllText(Directory.GetFiles(dataHome, "user.config", SearchOption.AllDirectories).Single()));
    }

    [Fact]
    public void RegexRuleNeedsItsLiteralTextAndIgnoresCase()
    {
        this.Rules(new[] { "abc", @"ABC\d", "Z" });
        this.Tags();
        this.Begin();
        // "abc x" holds the literal text, but the pattern finds nothing to replace.
        Assert.Equal(new[] { "ABC3", "abc x", "Z Z x" }, this.Speak("abc1 ABC2 x", "ABC3", "abc x"));
    }

    [Fact]
    public void HalfWidthParenthesisIsReadAsFullWidth()
    {
        this.Rules(new[] { "a)", "", "b" });
        this.Tags();
        this.Begin();
        // Both the half-width and the full-width form match the rule.
        Assert.Equal(new[] { "b", "b" }, this.Speak("a)", "a）"));
    }

    [Fact]
    public void RulesRunInTableOrderOnThePreviousResult()
    {
        this.Rules(new[] { "ab", "", "X" }, new[] { "a", "", "Y" }, new[] { "X", "", "Z" });
        this.Tags();
        this.Begin();
        // "ab" becomes "X"; rule two finds no "a" in "X"; rule three turns it into "Z".
        Assert.Equal(new[] { "Z" }, this.Speak("ab"));
    }

    [Fact]
    public void RandomTagGivesOneOptionOrItsWholeText()
    {
        this.Rules(new[] { "go", "", "<r>:<w>" });
        this.Tags(new[] { "<r>", "1,2,3" }, new[] { "<w>", "whole" });
        this.Begin();
        var results = this.Speak(Enumerable.Repeat("go", 30).ToArray());
        Assert.All(results, r => Assert.Matches("^[123]:whole$", r));
        // With three options, 30 identical picks are very unlikely, so this checks that the choice
        // varies.
        Assert.True(results.Distinct().Count() > 1);
    }

    [Fact]
    public void MultiLineResultIsQueuedOneTaskPerLine()
    {
        this.Rules(new[] { "nl", "", "one\ntwo" });
        this.Tags();
        this.Begin();
        // "nl end" becomes "one\ntwo end", spoken as two tasks.
        Assert.Equal(new[] { "one", "two end" }, this.Speak("nl end"));
    }

    [Fact]
    public void TextWithNoMatchIsSpokenUncancelled()
    {
        this.Rules(new[] { "a", "", "b" });
        this.Tags();
        this.Begin();
        this.Speak("xyz");
        // Checked on spoken itself: no null, so the task was neither cancelled nor queued again.
        Assert.Equal(new[] { "xyz" }, this.spoken);
    }

    [Fact]
    public void NothingIsConvertedWhenADataFileIsMissing()
    {
        this.Rules(new[] { "a", "", "b" });
        this.Begin();
        // Only the rule file exists, so "a" is spoken as is.
        Assert.Equal(new[] { "a" }, this.Speak("a"));
    }

    [Fact]
    public void SavingReloadsWithoutDuplicatingRules()
    {
        this.Rules(new[] { "a", "", "b" });
        this.Tags(new[] { "<r>", "x" });
        this.Begin();
        var form = this.OpenSettings();
        Press(form, "SaveData");
        this.Speak("a");
        // After saving, one conversion must still log exactly one コマンド置換 line.
        Assert.Single(form.richTextBox1.Lines, l => l.StartsWith("コマンド置換"));
    }
}
