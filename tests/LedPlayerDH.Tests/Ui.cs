/*
 * Runs every test body on one background STA thread that takes actions from a queue, and points
 * the Mono registry and the working directory into a fresh temporary folder. Run posts a body,
 * blocks the test thread until it finishes, disposes any forms left open, then rethrows its
 * exception. The other helpers must be called from inside a Run body: they reach private fields
 * and methods by reflection, pump messages, and answer dialogs that pop up during an action.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DH_LED_Player;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//测试辅助：所有窗口在同一个界面线程上运行；注册表与配置文件放在临时目录
static class Ui
{
    /// <summary>
    /// Consumed by exactly one thread, so posted bodies run one at a time in order.
    /// </summary>
    static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
    /// <summary>
    /// The GUID gives each test process its own folder.
    /// </summary>
    public static readonly string Dir = Path.Combine(Path.GetTempPath(), "ledplayer-test-" + Guid.NewGuid().ToString("N"));

    static Ui()
    {
        Directory.CreateDirectory(Dir);
        // Under Mono, this redirects the file-backed registry, so Registry.LocalMachine writes
        // land in Dir.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
        Environment.CurrentDirectory = Dir;
        // Background, so the endless consuming loop does not keep the process alive; WinForms
        // dialogs need the STA apartment.
        var thread = new Thread(() => { foreach (var a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action body)
    {
        Exception error = null;
        var done = new ManualResetEventSlim();
        queue.Add(() =>
        {
            try { body(); }
            catch (Exception e) { error = e; }
            finally
            {
                // Runs even when the body throws, so the next test starts with no open windows.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                done.Set();
            }
        });
        done.Wait();
        // Capture keeps the original stack trace from the UI thread.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    //启动主窗口；clean 时先删除上次保存的参数
    public static MainForm Start(bool clean = true)
    {
        // False means a missing key is not an error.
        if (clean) Registry.LocalMachine.DeleteSubKeyTree("Software\\WELTANIX", false);
        var form = new MainForm();
        form.Show();
        // Lets the messages queued by Show, such as Load, be handled before the form is used.
        Application.DoEvents();
        return form;
    }

    public static T Get<T>(object o, string name)
    {
        var f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        return (T)f.GetValue(o);
    }

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
    }

    //第 no 幕节目的字段
    public static T Screen<T>(MainForm form, int no, string field)
    {
        // GetField without flags finds only public fields of the program item.
        object item = Get<Array>(form, "ProgramList").GetValue(no);
        return (T)item.GetType().GetField(field).GetValue(item);
    }

    public static void Click(object form, string item)
    {
        Get<ToolStripItem>(form, item).PerformClick();
        Application.DoEvents();
    }

    public static bool Pump(Func<bool> until, int ms = 10000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (!until() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // Checked once more, so the result reflects the final state even after a timeout.
        return until();
    }

    //在文件对话框中输入文件名并按打开/保存
    public static void ChooseFile(Form dialog, string path)
    {
        var controls = new List<Control> { dialog };
        // The list grows while being walked, giving a breadth-first walk over every nested
        // control.
        for (int i = 0; i < controls.Count; i++) controls.AddRange(controls[i].Controls.Cast<Control>());
        // The editable plain ComboBox is the file name box.
        controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        ((Button)dialog.AcceptButton).PerformClick();
    }

    //执行 action，期间弹出的对话框交给 handle（缺省：消息框按确定，其它窗口关闭）；返回各对话框的消息或标题
    public static List<string> Dialogs(Action action, Action<Form> handle = null)
    {
        var seen = new List<string>();
        var handled = new HashSet<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // handled.Add makes each dialog counted and answered only once across ticks.
                if (f is MainForm || !f.Visible || !handled.Add(f)) continue;
                // Only the application's own message boxes have this field.
                var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                if (text != null) f.DialogResult = DialogResult.OK;
                else if (handle != null) f.BeginInvoke(handle, f);       //在定时器事件之外处理，以便其中弹出的对话框也能关闭
                else f.Close();
            }
        };
        // ShowDialog inside action keeps pumping messages, so the timer still ticks on this thread
        // while action is blocked.
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        return seen;
    }
}
