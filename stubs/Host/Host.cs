// Stand-in for the host program: not the real host. It holds only the host's types that the
// plug-in uses, and a small window that loads the plug-ins and "speaks" each talk task by
// writing its text as one line to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FNF.Utility
{
    public enum VoiceType { Default }

    // Stand-in for the speech engine.
    public class BouyomiChan
    {
        private readonly Queue<TalkTask> tasks = new Queue<TalkTask>();

        public event EventHandler<TalkTaskStartedEventArgs> TalkTaskStarted;

        public void AddTalkTask(string text) => this.tasks.Enqueue(new TalkTask { SourceText = text });

        // Takes the oldest task, raises TalkTaskStarted and speaks it unless a handler cancelled it.
        // Returns false when no task is queued.
        public bool TalkNext()
        {
            if (this.tasks.Count == 0)
            {
                return false;
            }
            var e = new TalkTaskStartedEventArgs { TalkTask = this.tasks.Dequeue() };
            this.TalkTaskStarted?.Invoke(this, e);
            if (!e.Cancel)
            {
                Console.WriteLine(e.TalkTask.SourceText);
            }
            return true;
        }

        public class TalkTask
        {
            public string SourceText;
        }

        public class TalkTaskStartedEventArgs : EventArgs
        {
            public TalkTask TalkTask;
            public bool Cancel;
        }
    }
}

namespace FNF.XmlSerializerSetting
{
    public interface ISettingFormData
    {
    }
}

namespace FNF.BouyomiChanApp
{
    using FNF.Utility;
    using FNF.XmlSerializerSetting;

    public interface IPlugin
    {
        string Name { get; }
        string Version { get; }
        string Caption { get; }
        ISettingFormData SettingFormData { get; }
        void Begin();
        void End();
    }

    public static class Pub
    {
        public static ToolStrip ToolStrip;
        public static FormMain FormMain;

        public static void AddTalkTask(string text, int speed, int tone, VoiceType type) => FormMain.BC.AddTalkTask(text);
    }

    public class FormMain : Form
    {
        public readonly BouyomiChan BC = new BouyomiChan();
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        private readonly Timer timer = new Timer { Interval = 50 };

        public FormMain()
        {
            this.Text = "Host";
            this.ClientSize = new System.Drawing.Size(400, 60);
            var button = new Button { Text = "読み上げ", Dock = DockStyle.Right };
            button.Click += (s, e) => Pub.AddTalkTask(this.textBox.Text, -1, -1, VoiceType.Default);
            this.Controls.Add(this.textBox);
            this.Controls.Add(button);
            this.Controls.Add(Pub.ToolStrip = new ToolStrip());
            Pub.FormMain = this;
            // One task a tick, so that a rule that keeps queueing tasks does not freeze the window.
            this.timer.Tick += (s, e) => this.BC.TalkNext();
            this.timer.Start();
        }

        // Creates each class of the Plugin_*.dll files in the folder that implements IPlugin,
        // lists it on standard output and begins it.
        public static List<IPlugin> LoadPlugins(string folder)
        {
            var plugins = Directory.GetFiles(folder, "Plugin_*.dll")
                .SelectMany(f => Assembly.LoadFrom(f).GetTypes())
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IPlugin).IsAssignableFrom(t))
                .Select(t => (IPlugin)Activator.CreateInstance(t)).ToList();
            foreach (var plugin in plugins)
            {
                Console.WriteLine(plugin.Name + " " + plugin.Version + " " + plugin.Caption);
                plugin.Begin();
            }
            return plugins;
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            var form = new FormMain();
            var plugins = LoadPlugins(AppDomain.CurrentDomain.BaseDirectory);
            Application.Run(form);
            plugins.ForEach(p => p.End());
        }
    }
}
