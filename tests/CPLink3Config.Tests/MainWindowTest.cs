using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CPLink3ControlLib;
using Xunit;

namespace CPLink3Config.Tests
{
    /// <summary>
    /// Each test gets its own stand-in data folder (with the sample host.xml) and the real main window,
    /// started as the program starts it.
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        protected readonly string DataDir;
        protected global::CPLink3Config.CPLink3Config Window;
        // texts of the dialogs and message boxes answered so far
        protected readonly List<string> Dialogs = new List<string>();

        protected MainWindowTest()
        {
            DataDir = Path.Combine(Path.GetTempPath(), "cplink3-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("CPLINK3_STANDIN_DIR", DataDir);
        }

        public void Dispose()
        {
            if (Window != null)
            {
                Answering(() => Window.Close(), f => Click(f, "No") || Click(f, "OK"));
                Window.Dispose();
            }
            Environment.SetEnvironmentVariable("CPLINK3_STANDIN_DIR", null);
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }

        protected string HostXml { get { return Path.Combine(DataDir, "host.xml"); } }

        /// <summary>Stores clients in the stand-in as if applied before the program starts.</summary>
        protected static void StoreClients(params string[] nameAndIp)
        {
            CplConfig config = new CplConfig();
            for (int i = 0; i < nameAndIp.Length; i += 2)
            {
                CplCfgClient client = new CplCfgClient();
                client.General.Name = nameAndIp[i];
                client.General.IpAddress = (uint)System.Net.IPAddress.Parse(nameAndIp[i + 1]).Address;
                config.CfgClients.Add(client);
            }
            Store(config);
        }

        /// <summary>Applies config to the stand-in and waits until it is stored.</summary>
        protected static void Store(CplConfig config)
        {
            CplConfigWriterClass writer = new CplConfigWriterClass();
            ManualResetEvent done = new ManualResetEvent(false);
            writer.ApplyConfigComplete += (c, s) => done.Set();
            CplConfigStatus status = new CplConfigStatusClass();
            writer.ApplyConfigStart(config, ref status);
            Assert.True(done.WaitOne(10000));
        }

        /// <summary>The configuration the stand-in holds now.</summary>
        protected static CplConfig StoredConfig()
        {
            CplConfig config;
            CplConfigStatus status = null;
            new CplConfigReaderClass().RetrieveConfig(out config, ref status);
            return config;
        }

        protected void Start(string commandLineFile = null)
        {
            Window = new global::CPLink3Config.CPLink3Config(commandLineFile);
            Window.Show();
            Pump();
        }

        protected T Get<T>(string field) where T : class
        {
            return Get<T>(Window, field);
        }

        protected static T Get<T>(object owner, string field) where T : class
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        protected void ClickButton(string name)
        {
            Get<Button>(name).PerformClick();
            Pump();
        }

        /// <summary>Enters text as a user does: focus, type, then leave the box for the grid.</summary>
        protected void Type(TextBox box, string text)
        {
            Edit(box, () => box.Text = text);
        }

        /// <summary>Changes a control as a user does: focus it, change it, then leave it for the grid.</summary>
        protected void Edit(Control box, Action change)
        {
            box.Focus();
            Pump();
            change();
            Grid.Focus();
            Pump();
        }

        protected DataGridView Grid { get { return Get<DataGridView>("dg_clients"); } }

        protected List<CplCfgClientInternal> Clients
        {
            get { return Get<System.ComponentModel.BindingList<CplCfgClientInternal>>("CplConfigInternalAll").ToList(); }
        }

        protected static void Pump(int ms = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        protected static void Until(Func<bool> condition, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs action while a timer hands each window it opens (message boxes, dialogs) to answer,
        /// until answer returns true for it. The window texts go to Dialogs.
        /// </summary>
        protected void Answering(Action action, Func<Form, bool> answer)
        {
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f != Window && f.Visible && !answered.Contains(f))
                    {
                        Dialogs.Add(f.Text + ": " + TextOf(f));
                        if (answer(f))
                            answered.Add(f);
                        else
                            Dialogs.RemoveAt(Dialogs.Count - 1);
                    }
                }
            };
            timer.Start();
            try { action(); Pump(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Clicks the button of form f whose text (without the mnemonic) is text.</summary>
        protected static bool Click(Form f, string text)
        {
            Button b = All(f).OfType<Button>().FirstOrDefault(c => c.Text.Replace("&", "") == text && c.Visible);
            if (b == null)
                return false;
            b.PerformClick();
            return true;
        }

        protected static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        private static string TextOf(Form f)
        {
            // a message box draws its text; Mono keeps it in the field msgbox_text
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text != null ? (string)text.GetValue(f) : string.Join(" ", All(f).Select(c => c.Text));
        }
    }
}
