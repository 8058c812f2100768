/*
 * Connects Form1 or a bare Communicator to one end of a PtyPair, with a DeviceStandIn process on
 * the other end that records the commands it receives, then checks both the UI state and that
 * command log. The refusal test replaces the device with BootLoaderRefusing, which runs the loader
 * handshake on a background thread and records each packet in a shared list under a lock. Run and
 * HoldsOpen shell out to readlink and ls over /proc to show whether the port's pty descriptor was
 * closed. The using blocks dispose the form first, then the device, then the pty pair.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComCommunicator;
using Encoders;
using Xunit;

namespace Configurator.Tests
{
    /// <summary>
    /// Jobs over the serial cable: a socat pty pair, the stand-in on the far end, the program on
    /// /dev/ttyUSB9 (run with the shim of stubs/serial preloaded).
    /// </summary>
    public class SerialTests
    {
        [Fact]
        public void Cable_connect_checks_the_controller_state()
        {
            using (PtyPair pty = new PtyPair())
            using (DeviceStandIn device = new DeviceStandIn("--serial " + pty.Far))
            using (FormUnderTest f = new FormUnderTest())
            {
                Assert.Contains(PtyPair.Port, Ui.Get(() => f.Control<ComboBox>("comboBox1").Items.Cast<string>().ToArray()));
                Ui.Do(() => f.Control<ComboBox>("comboBox1").Text = PtyPair.Port);
                // Connecting sends STATE alone and enables read and write.
                f.Click("button5_Click");
                Assert.Equal("OK", f.Text("textBox1"));
                Assert.Equal("Отключиться", f.Text("button5"));
                Assert.True(Ui.Get(() => f.Control<Button>("button1").Enabled && f.Control<Button>("button2").Enabled));
                Assert.Equal(new[] { "STATE" }, device.Commands());

                // A read waiting for its answer (Mono raises no DataReceived) is stopped by the
                // disconnect, and the port it opened is closed.
                string pts = Run("readlink", "-f " + PtyPair.Port).Trim();
                // The read sends GET001 and then waits for its answer, so the disconnect below
                // lands mid-read.
                f.Click("button1_Click");
                Assert.True(Ui.WaitFor(() => device.Commands().Contains("GET001")));
                f.Click("button5_Click");
                Ui.CloseMessageBox("");
                Assert.Equal("Подключитсья", f.Text("button5"));
                Assert.False(Ui.Get(() => f.Control<Button>("button1").Enabled));
                // The 7 s pause gives a reader that was not stopped time to send more, and the log
                // must still end at GET001.
                Thread.Sleep(7000);
                Assert.Equal(new[] { "STATE", "GET001" }, device.Commands());
                // No entry in /proc/<pid>/fd may still point at the pty once the read is stopped.
                Assert.False(HoldsOpen(pts));

                // Read or write pressed again while the first one waits: the first is aborted,
                // not left talking beside the second.
                foreach (string job in new[] { "button1_Click", "button2_Click" })
                {
                    // The count taken before the click lets the wait confirm that the first job
                    // has sent and is waiting before the second click.
                    int sent = device.Commands().Length;
                    f.Click(job);
                    Assert.True(Ui.WaitFor(() => device.Commands().Length > sent));
                    // The form's thread field for this job is captured now, so it can be checked
                    // after the second click replaces it.
                    Thread first = f.Control<Thread>(job == "button1_Click" ? "readerThread" : "writerThread");
                    f.Click(job);
                    Ui.CloseMessageBox("");
                    Assert.True(Ui.WaitFor(() => !first.IsAlive));
                    // stopThreads ends the second job, so the next loop pass starts with no job
                    // running.
                    f.Call("stopThreads");
                    Ui.CloseMessageBox("");
                }

                // A port that does not exist must leave the button at "connect" and the status box
                // empty.
                Ui.Do(() => f.Control<ComboBox>("comboBox1").Text = "/dev/ttyNoSuchPort");
                f.Post("button5_Click", f, EventArgs.Empty);
                Ui.CloseMessageBox("");
                Assert.Equal("Подключитсья", f.Text("button5"));
                Assert.Equal("", f.Text("textBox1"));
            }
        }

        [Fact]
        public void Firmware_update_writes_the_image_through_the_boot_loader()
        {
            string aff = Path.GetTempFileName() + ".aff";
            string written = Path.GetTempFileName();
            // i * 7 wraps into a byte, giving a varied pattern, so any misplaced or dropped byte
            // shows up in the image comparison.
            byte[] program = Enumerable.Range(0, 700).Select(i => (byte)(i * 7)).ToArray();
            byte[] settings = { 0x10, 0x00, 0xFF, 0x42, 0x7F };
            using (BinaryWriter w = new BinaryWriter(File.Create(aff)))
            {
                w.Write(program.Length);
                w.Write(program);
                w.Write(settings.Length);
                w.Write(settings);
            }
            using (PtyPair pty = new PtyPair())
            using (DeviceStandIn device = new DeviceStandIn("--serial " + pty.Far + " --loader " + written))
            using (FormUnderTest f = new FormUnderTest())
            {
                f.Post("button19_Click", f, EventArgs.Empty);
                Ui.AnswerFileDialog(aff);
                Assert.True(Ui.WaitFor(() => f.Text("textBox6") == aff), f.Text("textBox6"));

                Ui.Do(() => f.Control<ComboBox>("comboBox1").Text = PtyPair.Port);
                // 700 program bytes make two full pages and a partial one, and with five settings
                // bytes the bar's maximum is 3 + 5 = 8.
                f.Click("button21_Click");
                // Two full pages, a partial one and five settings bytes.
                Assert.Equal(8, Ui.Get(() => f.Control<ProgressBar>("progressBar2").Maximum));
                Assert.Equal("Остановить", f.Text("button21"));
                Ui.CloseMessageBox("Запись окончена", 60000);
                // The bar resets the button only once it has counted every step.
                Assert.Equal("Записать", f.Text("button21"));
                byte[] image = File.ReadAllBytes(written);
                // The device's output must equal the whole .aff file byte for byte, length fields
                // included.
                Assert.Equal(File.ReadAllBytes(aff), image);

                Ui.Do(() => f.Control<ComboBox>("comboBox1").Text = "/dev/ttyNoSuchPort");
                // Posted because the failure message box would block a direct call; the button
                // must stay at "write".
                f.Post("button21_Click", f, EventArgs.Empty);
                Ui.CloseMessageBox("Не удалось открыть порт");
                Assert.Equal("Записать", f.Text("button21"));
            }
        }

        [Fact]
        public void Firmware_update_resends_refused_packets_and_stops_after_ten_refusals()
        {
            string aff = Path.GetTempFileName();
            using (BinaryWriter w = new BinaryWriter(File.Create(aff)))
            {
                w.Write(600);
                w.Write(new byte[600]);
                w.Write(3);
                w.Write(new byte[] { 1, 2, 3 });
            }
            // Program packets at addresses 0, 1 and 2, with 2 refused once and resent, then
            // settings bytes 0 and 1.
            string[] start = { "P0", "P1", "P2?", "P2", "B0", "B1" };
            // With 1 refusal, settings byte 2 is resent and accepted; with 10, it is refused ten
            // times and no eleventh attempt may follow.
            foreach (int refusals in new[] { 1, 10 })
            using (PtyPair pty = new PtyPair())
            using (FormUnderTest f = new FormUnderTest())
            {
                List<string> seen = new List<string>();
                // The thread is a background one so it cannot keep the process alive, and it ends
                // by itself when the pty closes.
                new Thread(() => BootLoaderRefusing(pty.Far, refusals, seen)) { IsBackground = true }.Start();
                Ui.Do(() => f.Control<TextBox>("textBox6").Text = aff);
                Ui.Do(() => f.Control<ComboBox>("comboBox1").Text = PtyPair.Port);
                f.Click("button21_Click");
                if (refusals == 1)
                {
                    Ui.CloseMessageBox("Запись окончена", 60000);
                    // The loader thread writes seen, so the list is read under the same lock.
                    lock (seen) Assert.Equal(start.Concat(new[] { "B2?", "B2" }), seen);
                }
                else
                {
                    Ui.CloseMessageBox("Ошибка записи", 60000);
                    Ui.CloseMessageBox("Запись остановлена");
                    lock (seen) Assert.Equal(start.Concat(Enumerable.Repeat("B2?", 10)), seen);
                }
            }
        }

        /// <summary>
        /// The boot loader of the stand-in, played here so that it can refuse what it received, as
        /// a controller does after a line error: the last program packet once, the last settings
        /// byte as many times as asked. Ends when the pty pair goes.
        /// </summary>
        static void BootLoaderRefusing(string tty, int refusals, List<string> seen)
        {
            try
            {
                // Separate read and write streams open the same tty, with a one-byte buffer so
                // that each byte moves at once.
                using (FileStream input = new FileStream(tty, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                using (FileStream output = new FileStream(tty, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    // ReadByte returns -1 at the end of the stream; EndOfStreamException is an
                    // IOException, so the catch below ends the thread quietly when the pty closes.
                    Func<int> read = () => { int b = input.ReadByte(); if (b < 0) throw new EndOfStreamException(); return b; };
                    Action<string> send = text => { output.Write(System.Text.Encoding.ASCII.GetBytes(text), 0, text.Length); output.Flush(); };
                    // The handshake waits for 'D', '<' and 'D' in turn, skipping any other byte,
                    // and gives the fixed answers that let the updater go on.
                    while (read() != 'D') { }
                    send("M");
                    while (read() != '<') { }
                    send("10001");
                    while (read() != 'D') { }
                    send("A");
                    int refused = 0;
                    while (true)
                    {
                        Thread.Sleep(200);
                        // "P" asks for the next program packet: a two-byte big-endian address,
                        // with 0xFFFF ending the program phase.
                        send("P");
                        int address = read() << 8 | read();
                        if (address == 0xFFFF) break;
                        int size = read() << 8 | read();
                        // The loop runs i from 0 to size inclusive, so size + 1 bytes are
                        // consumed.
                        for (int i = 0; i <= size; i++) read();
                        // refused++ == 0 is true only the first time address 2 arrives, so the
                        // resent packet is accepted.
                        bool refuse = address == 2 && refused++ == 0;
                        lock (seen) seen.Add("P" + address + (refuse ? "?" : ""));
                        send(refuse ? "?" : "!");
                    }
                    send("OK!");
                    // The counter restarts for the settings phase, which counts its own refusals.
                    refused = 0;
                    while (true)
                    {
                        Thread.Sleep(200);
                        send("B");
                        int high = read(), low = read();
                        // FF FF as the two address bytes ends the settings phase; otherwise two
                        // more bytes follow and are skipped.
                        if (high == 0xFF && low == 0xFF) break;
                        read();
                        read();
                        // refused++ < refusals refuses byte 2 on its first refusals arrivals:
                        // once, or ten times.
                        bool refuse = low == 2 && refused++ < refusals;
                        lock (seen) seen.Add("B" + low + (refuse ? "?" : ""));
                        send(refuse ? "?" : "!");
                    }
                }
            }
            catch (IOException) { }
        }

        /// <summary>Whether this process has the pty (its /dev/pts path) open.</summary>
        static bool HoldsOpen(string pts)
        {
            // Each line of ls -l on /proc/<pid>/fd ends in "-> target", so a match means this
            // process still holds a descriptor on the pty.
            return Run("ls", "-l /proc/" + Process.GetCurrentProcess().Id + "/fd").Split('\n').Any(l => l.EndsWith("-> " + pts));
        }

        static string Run(string file, string arguments)
        {
            Process p = DeviceStandIn.Start(file, arguments);
            // Standard output is read to the end before WaitForExit, so a full pipe cannot block
            // the child.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        [Fact]
        public void Communicator_connects_asks_and_disconnects()
        {
            using (PtyPair pty = new PtyPair())
            using (DeviceStandIn device = new DeviceStandIn("--serial " + pty.Far + " --memory " + DeviceStandIn.Memory("gc_101_sim900.txt")))
            {
                // The two arguments are the line end and the separator that Communicator puts
                // around the CRC.
                Communicator c = new Communicator("\r\n", "|");
                int established = 0, lost = 0;
                c.ConnectionEstablished += (s, e) => established++;
                c.ConnectionLost += (s, e) => lost++;
                c.DataReceivedToLog += (s, e) => { };
                string pts = Run("readlink", "-f " + PtyPair.Port).Trim();
                // Connecting again closes the port the first Connect opened.
                c.Connect(PtyPair.Port);
                // Each Connect sends PROG and STATE and fires ConnectionEstablished, so two calls
                // give a count of 2.
                c.Connect(PtyPair.Port);
                Assert.True(c.ConnectionStatus());
                Assert.Equal(2, established);
                string answer = c.GetAnswer(GC_101_SIM900.Owner.RequestOwner(2));
                // The answer must equal the text after the tab on the memory file's GET002 line.
                Assert.Equal(File.ReadAllLines(DeviceStandIn.Memory("gc_101_sim900.txt")).Single(l => l.StartsWith("GET002\t")).Split('\t')[1], answer);
                Assert.Equal("", new GC_101_SIM900.Owner(answer).Phone);
                // The stand-in answers NO to a command whose CRC does not match, so an answer
                // shows the frame was right.
                Assert.Equal("DONE!", c.GetAnswer("SET5x"));

                // Mono raises no DataReceived, so a batch keeps waiting for its answer: a second
                // batch takes its place, and Disconnect stops that one before closing the port.
                c.WorkStarted += (s, e) => { };
                // Only GET004 reaches the device log, which shows that the first batch was
                // replaced before it sent anything.
                c.SendData(new List<string> { "GET003" }, Communicator.WorkTypes.Read);
                c.SendData(new List<string> { "GET004" }, Communicator.WorkTypes.Read);
                Assert.True(Ui.WaitFor(() => device.Commands().Contains("GET004")));
                c.Disconnect();
                // The private DataSender thread, read through reflection, must have ended by the
                // time Disconnect returns.
                Assert.False(((Thread)typeof(Communicator).GetField("DataSender", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c)).IsAlive);
                // Only the Disconnect fires ConnectionLost; the second Connect did not.
                Assert.Equal(1, lost);
                Assert.False(c.ConnectionStatus());
                Assert.Equal(new[] { "PROG", "STATE", "PROG", "STATE", "GET002", "SET5x", "GET004" }, device.Commands());
                Assert.False(HoldsOpen(pts));
            }

            using (PtyPair pty = new PtyPair())
            using (DeviceStandIn device = new DeviceStandIn("--serial " + pty.Far + " --memory " + DeviceStandIn.Memory("gc_101_sim900.txt")))
            {
                Process example = DeviceStandIn.Start("mono", Path.Combine(DeviceStandIn.Dir, "ReadOwner.exe") + " " + PtyPair.Port);
                // The example is given 30 s and killed if it has not exited, so a hang fails the
                // test instead of blocking it.
                bool exited = example.WaitForExit(30000);
                if (!exited) example.Kill();
                Assert.True(exited);
                string output = example.StandardOutput.ReadToEnd();
                Assert.Equal(0, example.ExitCode);
                Assert.Contains("owner 1: phone +380501234567", output);
                Assert.Contains("calls True, sms False", output);
                Assert.Contains("disconnected", output);
            }
        }
    }
}
