using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
                f.Click("button5_Click");
                Assert.Equal("OK", f.Text("textBox1"));
                Assert.Equal("Отключиться", f.Text("button5"));
                Assert.True(Ui.Get(() => f.Control<Button>("button1").Enabled && f.Control<Button>("button2").Enabled));
                Assert.Equal(new[] { "STATE" }, device.Commands());

                f.Click("button5_Click");
                Assert.Equal("Подключитсья", f.Text("button5"));
                Assert.False(Ui.Get(() => f.Control<Button>("button1").Enabled));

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
                f.Click("button21_Click");
                // Two full pages, a partial one and five settings bytes.
                Assert.Equal(8, Ui.Get(() => f.Control<ProgressBar>("progressBar2").Maximum));
                Assert.Equal("Остановить", f.Text("button21"));
                Ui.CloseMessageBox("Запись окончена", 60000);
                // The bar resets the button only once it has counted every step.
                Assert.Equal("Записать", f.Text("button21"));
                byte[] image = File.ReadAllBytes(written);
                Assert.Equal(File.ReadAllBytes(aff), image);

                Ui.Do(() => f.Control<ComboBox>("comboBox1").Text = "/dev/ttyNoSuchPort");
                f.Post("button21_Click", f, EventArgs.Empty);
                Ui.CloseMessageBox("Не удалось открыть порт");
                Assert.Equal("Записать", f.Text("button21"));
            }
        }

        [Fact]
        public void Communicator_connects_asks_and_disconnects()
        {
            using (PtyPair pty = new PtyPair())
            using (DeviceStandIn device = new DeviceStandIn("--serial " + pty.Far + " --memory " + DeviceStandIn.Memory("gc_101_sim900.txt")))
            {
                Communicator c = new Communicator("\r\n", "|");
                int established = 0, lost = 0;
                c.ConnectionEstablished += (s, e) => established++;
                c.ConnectionLost += (s, e) => lost++;
                c.DataReceivedToLog += (s, e) => { };
                c.Connect(PtyPair.Port);
                Assert.True(c.ConnectionStatus());
                Assert.Equal(1, established);
                string answer = c.GetAnswer(GC_101_SIM900.Owner.RequestOwner(2));
                Assert.Equal(File.ReadAllLines(DeviceStandIn.Memory("gc_101_sim900.txt")).Single(l => l.StartsWith("GET002\t")).Split('\t')[1], answer);
                Assert.Equal("", new GC_101_SIM900.Owner(answer).Phone);
                // The stand-in answers NO to a command whose CRC does not match, so an answer
                // shows the frame was right.
                Assert.Equal("DONE!", c.GetAnswer("SET5x"));
                c.Disconnect();
                Assert.Equal(1, lost);
                Assert.False(c.ConnectionStatus());
                Assert.Equal(new[] { "PROG", "STATE", "GET002", "SET5x" }, device.Commands());
            }

            using (PtyPair pty = new PtyPair())
            using (DeviceStandIn device = new DeviceStandIn("--serial " + pty.Far + " --memory " + DeviceStandIn.Memory("gc_101_sim900.txt")))
            {
                Process example = DeviceStandIn.Start("mono", Path.Combine(DeviceStandIn.Dir, "ReadOwner.exe") + " " + PtyPair.Port);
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
