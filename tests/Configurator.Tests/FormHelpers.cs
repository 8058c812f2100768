using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Configurator.Tests
{
    /// <summary>
    /// One UI thread for all form tests; forms are created and driven on it, as the program does.
    /// </summary>
    static class Ui
    {
        static Control marshal;

        // Not a static constructor: the UI thread sets marshal, which would wait for the
        // type initializer that waits for it.
        static Control Marshal()
        {
            lock (typeof(Ui))
            {
                if (marshal == null) StartThread();
            }
            return marshal;
        }

        static void StartThread()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    Control control = new Control();
                    control.CreateControl();
                    marshal = control;
                }
                catch (Exception e) { error = e; }
                ready.Set();
                if (error == null) Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!ready.WaitOne(30000)) throw new TimeoutException("the UI thread did not start");
            if (error != null) throw new InvalidOperationException("the UI thread did not start", error);
        }

        public static void Do(Action action) { Get(() => { action(); return true; }); }

        /// <summary>
        /// Runs on the UI thread. A handler that stays in a message box nobody expected would
        /// hold the run forever: after two minutes the boxes are closed and the test fails.
        /// </summary>
        public static T Get<T>(Func<T> func)
        {
            IAsyncResult call = Marshal().BeginInvoke(func);
            if (!call.AsyncWaitHandle.WaitOne(120000))
            {
                string open = OpenFormsText();
                foreach (Form box in OpenForms().Where(IsMessageBox))
                    box.BeginInvoke(new Action(box.Close));
                throw new TimeoutException("the UI thread is held; open: " + open);
            }
            return (T)Marshal().EndInvoke(call);
        }

        /// <summary>For handlers that block the UI thread in a modal loop (dialogs, message boxes).</summary>
        public static void Post(Action action) { Marshal().BeginInvoke(action); }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                if (condition()) return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        static List<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                try { forms.Add(Application.OpenForms[i]); } catch (ArgumentOutOfRangeException) { }
            }
            return forms;
        }

        static bool IsMessageBox(Form form) { return form.GetType().Name == "MessageBoxForm"; }

        static string OpenFormsText()
        {
            return string.Join(" | ", OpenForms().Select(f => f.Text + ": " + (IsMessageBox(f) ? MessageText(f) : "")));
        }

        public static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>Waits for a message box whose text contains the given text and closes it, as a user does.</summary>
        public static string CloseMessageBox(string contains, int milliseconds = 30000)
        {
            Form box = null;
            WaitFor(() => (box = OpenForms().FirstOrDefault(f => IsMessageBox(f) && MessageText(f).Contains(contains))) != null, milliseconds);
            if (box == null)
                throw new TimeoutException("no message box with \"" + contains + "\"; open: " + OpenFormsText());
            string text = MessageText(box);
            box.Invoke(new Action(box.Close));
            return text;
        }

        public static bool HasMessageBox()
        {
            return OpenForms().Any(IsMessageBox);
        }

        /// <summary>Types the file name into an open file dialog and presses its Save or Open button.</summary>
        public static void AnswerFileDialog(string fileName)
        {
            Form dialog = null;
            if (!WaitFor(() => (dialog = OpenForms().FirstOrDefault(f => f.GetType().Name == "DialogForm")) != null))
                throw new TimeoutException("no file dialog");
            dialog.Invoke(new Action(() =>
            {
                Control label = dialog.Controls.Cast<Control>().First(c => c is Label && c.Text == "File name:");
                ComboBox name = dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && Math.Abs(c.Top - label.Top) < 10);
                name.Text = fileName;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }));
        }
    }

    /// <summary>
    /// A Form1 opened as the program opens it, with its private members reached by reflection.
    /// </summary>
    class FormUnderTest : IDisposable
    {
        public readonly Form1 Form;

        public FormUnderTest()
        {
            Form = Ui.Get(() => { Form1 f = new Form1(); f.Show(); return f; });
        }

        public T Control<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public DataGridView Grid(string name) { return Control<DataGridView>(name); }

        public object Cell(string grid, int row, string column)
        {
            return Ui.Get(() => Grid(grid).Rows[row].Cells[column].Value);
        }

        public string Text(string control) { return Ui.Get(() => Control<Control>(control).Text); }

        /// <summary>Calls a private method of the form on the UI thread.</summary>
        public object Call(string method, params object[] args)
        {
            MethodInfo m = typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            try { return Ui.Get(() => m.Invoke(Form, args)); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Calls a handler that opens a modal dialog without waiting for it.</summary>
        public void Post(string method, params object[] args)
        {
            MethodInfo m = typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            Ui.Post(() => m.Invoke(Form, args));
        }

        public void Click(string handler) { Call(handler, this, EventArgs.Empty); }

        /// <summary>A user's click on a cell: it becomes current, then the grid raises CellClick.</summary>
        public void ClickCell(string grid, int row, string column)
        {
            Ui.Do(() =>
            {
                DataGridView g = Grid(grid);
                g.CurrentCell = g.Rows[row].Cells[column];
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(g, new object[] { new DataGridViewCellEventArgs(g.Columns[column].Index, row) });
            });
        }

        /// <summary>A value typed or ticked into a cell; the grid raises CellValueChanged.</summary>
        public void SetCell(string grid, int row, string column, object value)
        {
            Ui.Do(() => Grid(grid).Rows[row].Cells[column].Value = value);
        }

        public void Dispose()
        {
            Ui.Do(() => Form.Close());
        }
    }

    /// <summary>
    /// The controller stand-in (stubs/Device), started as the README starts it.
    /// </summary>
    class DeviceStandIn : IDisposable
    {
        // CodeBase, not Location: the runner runs a shadow copy of this assembly.
        public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(DeviceStandIn).Assembly.CodeBase).LocalPath);
        public static readonly string Root = Path.GetFullPath(Path.Combine(Dir, "../../../../.."));
        public readonly string Log = Path.GetTempFileName();
        Process process;

        public DeviceStandIn(string arguments)
        {
            process = Start("mono", Path.Combine(Dir, "Device.exe") + " " + arguments + " --log " + Log);
        }

        public static Process Start(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            // Not the runner's own streams: a child left running would hold them open.
            info.RedirectStandardInput = info.RedirectStandardError = true;
            return Process.Start(info);
        }

        public static string Memory(string file) { return Path.Combine(Root, "stubs/Device", file); }

        public string[] Commands() { return File.ReadAllLines(Log); }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
        }
    }

    /// <summary>
    /// A socat pty pair: the configurator's end at /dev/ttyUSB9, the stand-in's end at Far.
    /// </summary>
    class PtyPair : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        public readonly string Far = "/tmp/device-tty";
        Process socat;

        public PtyPair()
        {
            // A killed socat leaves its links behind.
            File.Delete(Port);
            File.Delete(Far);
            socat = DeviceStandIn.Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + Far);
            if (!Ui.WaitFor(() => File.Exists(Port) && File.Exists(Far), 5000))
                throw new InvalidOperationException("socat made no pty pair");
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
        }
    }
}
