using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CPLink3ControlLib;
using Xunit;

namespace CPLink3Config.Tests
{
    /// <summary>
    /// Helpers for the tests of the dialogs the main window opens: open a dialog from its button and
    /// use it while it is shown, read host.xml, reach members of the program's internal types.
    /// Dialogs left open (the modeless ones) are closed after each test.
    /// </summary>
    public abstract class DialogTest : MainWindowTest, IDisposable
    {
        void IDisposable.Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Window).ToList())
                Answering(() => f.Close(), g => Click(g, "Yes") || Click(g, "OK"));
            Dispose();
        }

        /// <summary>
        /// Clicks the main window's button; once the form of type typeName shows, runs use with it and
        /// then closes it (answering Yes to a closing prompt). Message boxes before it get OK.
        /// </summary>
        protected void InDialog(string button, string typeName, Action<Form> use)
        {
            bool used = false;
            Answering(() => ClickButton(button), f =>
            {
                if (f.GetType().Name != typeName)
                    return Click(f, "OK");
                if (!used)
                {
                    used = true;
                    try { Pump(); use(f); }
                    finally
                    {
                        if (!f.IsDisposed)
                            Answering(() => f.Close(), g => Click(g, "Yes"));
                    }
                }
                return true;
            });
            Assert.True(used, typeName + " was not shown");
        }

        /// <summary>The open form of the given type, once it shows.</summary>
        protected static T OpenForm<T>() where T : Form
        {
            T form = null;
            Until(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return form;
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        protected static object Prop(object owner, string property)
        {
            return owner.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner, null);
        }

        /// <summary>Raises a mouse event on a control as the user's mouse would (OnMouseDown etc.).</summary>
        protected static void Mouse(Control c, string what, int x, int y)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>Whether the X server shows the window of that title to the user (xwininfo: IsViewable).</summary>
        protected static bool OnScreen(string title)
        {
            return X("xwininfo", "-name \"" + title + "\"").Contains("IsViewable");
        }

        /// <summary>A right click of the user's mouse (xdotool) at a point of a control.</summary>
        protected static void RightClick(Control c, System.Drawing.Point p)
        {
            System.Drawing.Point s = c.PointToScreen(p);
            X("xdotool", "mousemove " + s.X + " " + s.Y + " click 3");
            Pump(300);
        }

        private static string X(string tool, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        protected XmlDocument Host()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(HostXml);
            return doc;
        }

        protected void EditHost(Action<XmlDocument> edit)
        {
            XmlDocument doc = Host();
            edit(doc);
            doc.Save(HostXml);
        }

        /// <summary>Stores clients (name, IP) with their USB, serial and graphics components active.</summary>
        protected static void StoreActiveClients(params string[] nameAndIp)
        {
            StoreClients(nameAndIp);
            CplConfig config = StoredConfig();
            foreach (CplCfgClient client in config.CfgClients)
            {
                client.RemoteUsbServer.Active = true;
                client.RemoteSerialServer.Active = true;
                client.RemoteDisplay.Active = true;
            }
            Store(config);
        }
    }
}
