/*
 * Runs Form1 handlers that need no controller, driving a FormUnderTest by handler and control name
 * and using Ui to act on the form's thread, wait on conditions and answer file dialogs and message
 * boxes. The settings test saves grid cells and text fields to XML, changes every one of them,
 * then loads the file and expects the saved values back. The other tests fetch the GPRS test page
 * over TCP, refresh the port list, and launch the maker link through an explorer command found on
 * a PATH that the test puts first.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Configurator.Tests
{
    /// <summary>
    /// Form1 jobs that need no controller.
    /// </summary>
    public class OfflineJobTests
    {
        [Fact]
        public void Settings_are_saved_to_XML_and_loaded_back()
        {
            // GetTempFileName creates an empty file, so appending ".xml" gives a path that does
            // not exist yet, and the File.Exists wait below only passes once the save has written
            // it.
            string file = Path.GetTempFileName() + ".xml";
            using (FormUnderTest f = new FormUnderTest())
            {
                f.SetCell("dgvOwners", 0, "owner_num_of_messages", "2");
                f.SetCell("dgvOwners", 1, "maskedTextBoxColumn1", "+380671112233");
                f.SetCell("dgvOwners", 1, "owner_w5", true);
                f.SetCell("dataGridView1", 2, "type", "Пост-снят");
                f.SetCell("dataGridView1", 2, "message", "Гараж");
                Ui.Do(() =>
                {
                    f.Control<TextBox>("txtAP_name").Text = "apn.test";
                    f.Control<MaskedTextBox>("mtbPinCode").Text = "54321";
                    f.Control<CheckBox>("chbMoneyCheckIsOn").Checked = true;
                });
                // The handler is posted so that the file dialog it opens can be answered with the
                // path on the next line.
                f.Post("button3_Click", f, EventArgs.Empty);
                Ui.AnswerFileDialog(file);
                // Waiting for the closing tag as well as the file keeps the test from reading a
                // half-written file.
                Assert.True(Ui.WaitFor(() => File.Exists(file) && File.ReadAllText(file).EndsWith("</Settings>")));

                // Every saved value is changed here, including a null message cell and cleared
                // text fields, so the checks after loading can only pass if the load restores
                // them.
                f.SetCell("dgvOwners", 1, "maskedTextBoxColumn1", "+1000");
                f.SetCell("dgvOwners", 1, "owner_w5", false);
                f.SetCell("dataGridView1", 2, "type", "Замыкание");
                f.SetCell("dataGridView1", 2, "message", null);
                Ui.Do(() =>
                {
                    f.Control<TextBox>("txtAP_name").Text = "";
                    f.Control<MaskedTextBox>("mtbPinCode").Text = "";
                    f.Control<CheckBox>("chbMoneyCheckIsOn").Checked = false;
                });
                f.Post("button4_Click", f, EventArgs.Empty);
                Ui.AnswerFileDialog(file);
                // The APN text coming back shows that the load has run, so the cells are checked
                // only after this wait.
                Assert.True(Ui.WaitFor(() => f.Text("txtAP_name") == "apn.test"));
                Assert.Equal("+380671112233", f.Cell("dgvOwners", 1, "maskedTextBoxColumn1"));
                // Only dgvOwners was set, yet the loaded phone is expected in dataGridView14's
                // sms_owner_phone column as well.
                Assert.Equal("+380671112233", f.Cell("dataGridView14", 1, "sms_owner_phone"));
                Assert.Equal(true, f.Cell("dgvOwners", 1, "owner_w5"));
                Assert.Equal("Пост-снят", f.Cell("dataGridView1", 2, "type"));
                Assert.Equal("Гараж", f.Cell("dataGridView1", 2, "message"));
                Assert.Equal("54321", f.Text("mtbPinCode"));
                Assert.True(Ui.Get(() => f.Control<CheckBox>("chbMoneyCheckIsOn").Checked));
                // With no message box, the whole file loaded without an error being reported.
                Assert.False(Ui.HasMessageBox());

                // A grid the form does not have is reported, and the rest of the file still loads.
                File.WriteAllText(file, File.ReadAllText(file).Replace("Name=\"dataGridView1\"", "Name=\"dgvRemoved\""));
                // Clearing the APN again makes the wait below prove that this second load went on
                // past the reported grid.
                Ui.Do(() => f.Control<TextBox>("txtAP_name").Text = "");
                f.Post("button4_Click", f, EventArgs.Empty);
                Ui.AnswerFileDialog(file);
                Assert.StartsWith("Не найден DataGridView dgvRemoved", Ui.CloseMessageBox("Не найден DataGridView"));
                Assert.True(Ui.WaitFor(() => f.Text("txtAP_name") == "apn.test"));
            }
        }

        [Fact]
        public void GPRS_test_page_is_served_on_port_80()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                f.Post("button18_Click_1", f, EventArgs.Empty);
                TcpClient client = null;
                // Connecting is retried for up to 10000 ms, because a SocketException only means
                // the page server is not listening yet.
                Assert.True(Ui.WaitFor(() => { try { client = new TcpClient("127.0.0.1", 80); return true; } catch (SocketException) { return false; } }, 10000));
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    byte[] request = Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
                    stream.Write(request, 0, request.Length);
                    stream.ReadTimeout = 10000;
                    string response = "";
                    byte[] buffer = new byte[4096];
                    // Reading stops once the text ends with the closing html tag, and the 10 s
                    // ReadTimeout turns a stalled server into a failed read rather than a hang.
                    while (!response.EndsWith("</html>"))
                        response += Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                    Assert.StartsWith("HTTP/1.1 200 OK\r\n", response);
                    // The body starts after the blank line that ends the headers, and the + 4
                    // skips that "\r\n\r\n".
                    string body = response.Substring(response.IndexOf("\r\n\r\n") + 4);
                    Assert.Contains("<title>TEST PAGE2</title>", body);
                    // The Content-Length header must equal the ASCII byte count of the body that
                    // actually arrived.
                    Assert.Contains("Content-Length: " + Encoding.ASCII.GetByteCount(body) + "\r\n", response);
                }
                // Once the handler has returned, port 80 is free again for the GPRS link.
                Ui.Do(() =>
                {
                    // Start throws if anything still holds port 80, so a successful bind proves
                    // the page server released it.
                    TcpListener gprs = new TcpListener(IPAddress.Any, 80);
                    gprs.Start();
                    gprs.Stop();
                });
            }
        }

        [Fact]
        public void Port_list_is_filled_at_start_and_refreshed_without_doubles()
        {
            // The pty port exists before the form is built, so the list filled at startup must
            // already contain it.
            using (PtyPair pty = new PtyPair())
            using (FormUnderTest f = new FormUnderTest())
            {
                string[] first = Ui.Get(() => f.Control<ComboBox>("comboBox1").Items.Cast<string>().ToArray());
                Assert.Contains(PtyPair.Port, first);
                f.Call("textBox1_DoubleClick", f, EventArgs.Empty);
                string[] again = Ui.Get(() => f.Control<ComboBox>("comboBox1").Items.Cast<string>().ToArray());
                // Comparing the sorted lists checks that the refresh yields the same names the
                // same number of times, with no entry added twice.
                Assert.Equal(first.OrderBy(p => p), again.OrderBy(p => p));
                Ui.Do(() => f.Control<ComboBox>("comboBox1").SelectedItem = PtyPair.Port);
                // Choosing the item must also store it in Form1's private com_port field, which is
                // read here through reflection.
                Assert.Equal(PtyPair.Port, typeof(Form1).GetField("com_port", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f.Form));
            }
        }

        [Fact]
        public void Maker_link_opens_its_address_in_explorer()
        {
            string log = Path.GetTempFileName();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The stubs directory goes first on PATH (":" is the Unix separator), so the explorer
            // command the form starts is looked up there first; EXPLORER_LOG names the file that
            // the test then expects to hold its argument.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(DeviceStandIn.Root, "stubs") + ":" + path);
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            try
            {
                using (FormUnderTest f = new FormUnderTest())
                {
                    f.Call("linkLabel1_LinkClicked", f, new LinkLabelLinkClickedEventArgs(null));
                    Assert.True(Ui.WaitFor(() => File.ReadAllText(log) != ""));
                    // The log must hold exactly the link label's text and a newline, that is, the
                    // address passed unchanged.
                    Assert.Equal(f.Text("linkLabel1") + "\n", File.ReadAllText(log));
                    Assert.False(Ui.HasMessageBox());
                }
            }
            finally
            {
                // PATH and EXPLORER_LOG are restored even if an assert fails, because later tests
                // run in the same process.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("EXPLORER_LOG", null);
            }
        }
    }
}
