/*
 * Drives a real Form1 on the shared UI thread through FormUnderTest and checks the rules the form
 * keeps between its grids, with no device attached. Each test opens its own form and sets cells
 * through SetCell or ClickCell, so the grid raises the same events a user's edit does. It then
 * reads cells back through Ui.Get. The expected values are the form's defaults and the links that
 * one edited cell makes to other cells, rows or tables. The form is closed on the UI thread when
 * each using block ends.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Configurator.Tests
{
    public class FormTests
    {
        [Fact]
        public void Form_opens_with_its_grids_filled_and_the_tips_loaded()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                // Each pair is a grid field name and its expected row count. The same list drives
                // the tooltip check below, one XML node per grid.
                var rows = new[] { Tuple.Create("dgvOwners", 10), Tuple.Create("dataGridView7", 10), Tuple.Create("dataGridView5", 10),
                    Tuple.Create("dataGridView14", 10), Tuple.Create("dataGridView1", 4), Tuple.Create("dgvWirelessZones", 12),
                    Tuple.Create("dataGridView3", 2), Tuple.Create("dataGridView8", 2), Tuple.Create("dataGridView6", 2),
                    Tuple.Create("dgvPower", 4), Tuple.Create("dataGridView4", 4), Tuple.Create("dgvIButtons", 20),
                    Tuple.Create("dgvBrelok", 4), Tuple.Create("dgvVoiceWired", 6), Tuple.Create("dgvVoiceRadio", 27) };
                // Row counts are read on the UI thread. The lambda captures r, which is a new
                // variable on each pass of the foreach.
                foreach (var r in rows)
                    Assert.Equal(r.Item2, Ui.Get(() => f.Grid(r.Item1).Rows.Count));
                Assert.Equal("Меньше", f.Cell("dataGridView3", 0, "adc_type"));
                Assert.Equal("Больше", f.Cell("dataGridView3", 1, "adc_type"));
                Assert.Equal("Тревога", f.Cell("dgvBrelok", 2, "brelok_name"));
                // Only some keyfob rows take an SMS text: row 0 is locked and row 2 is open.
                Assert.True(Ui.Get(() => f.Grid("dgvBrelok").Rows[0].Cells["brelok_sms_text"].ReadOnly));
                Assert.False(Ui.Get(() => f.Grid("dgvBrelok").Rows[2].Cells["brelok_sms_text"].ReadOnly));
                Assert.Equal("Приветственное сообщение (5sec)", f.Cell("dgvVoiceWired", 5, "voiceWiredName"));
                Assert.Equal("27", f.Cell("dgvVoiceRadio", 26, "voiceRadioName"));
                // The version box and the end of the window title both come from the assembly's
                // product version, so the test holds no fixed number.
                Assert.Equal(Application.ProductVersion, f.Text("txbConfiguratorVersion"));
                Assert.EndsWith("Версия " + Application.ProductVersion, Ui.Get(() => f.Form.Text));

                XmlDocument tips = new XmlDocument();
                // The tooltip table is read from the embedded resource itself, so the form's
                // answers are compared with the same file rather than with copied text.
                tips.Load(typeof(Form1).Assembly.GetManifestResourceStream("Configurator.Resources.tooltips_attributes.xml"));
                // Fifteen child nodes, one per grid in rows. A grid added to the form needs both
                // an entry here and a node in the resource.
                Assert.Equal(15, tips.DocumentElement.ChildNodes.Count);
                foreach (var r in rows)
                    foreach (DataGridViewColumn column in Ui.Get(() => f.Grid(r.Item1).Columns))
                    {
                        // GetToolTipText is private and is reached through Call, which rethrows
                        // the inner exception so a failing lookup shows its own error.
                        string tip = (string)f.Call("GetToolTipText", r.Item1, column.Name);
                        // SelectSingleNode returns null when a column has no node, and that fails
                        // here with a NullReferenceException. So every column of every listed grid
                        // needs an entry.
                        Assert.Equal(tips.SelectSingleNode("/Controls/DataGridView[@Name='" + r.Item1 + "']/Column[@Name='" + column.Name + "']").InnerText, tip);
                    }
                Assert.Equal("Текст SMS при срабатывании зоны, до 30 символов", f.Call("GetToolTipText", "dataGridView1", "message"));
                // An unknown column does not throw; the form answers with text that begins with
                // ERROR.
                Assert.StartsWith("ERROR", (string)f.Call("GetToolTipText", "dataGridView1", "no_such_column"));
            }
        }

        [Fact]
        public void Group_picker_writes_the_ticked_groups_back_into_the_cell()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                // Typing 5 first lets the picker show that group as already ticked when it opens.
                f.SetCell("dataGridView1", 1, "ZoneGroup", "5");
                // ClickCell makes the cell current and raises CellClick, and the test expects that
                // to open frmGroups.
                f.ClickCell("dataGridView1", 1, "ZoneGroup");
                formGroups groups = f.Control<formGroups>("frmGroups");
                Assert.NotNull(groups);
                Assert.True(Ui.Get(() => groups.Visible));
                // The lambda reads the field from whatever groups holds when it is called. After
                // groups is reassigned below, it reaches the new picker's boxes.
                Func<string, CheckBox> box = name => (CheckBox)typeof(formGroups).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(groups);
                Assert.True(Ui.Get(() => box("gr5").Checked));
                Ui.Do(() =>
                {
                    box("gr5").Checked = false;
                    box("gr0").Checked = true;
                    box("gr2").Checked = true;
                    // OnDeactivate is raised as the picker losing focus would raise it. The test
                    // expects the picker to write its ticks back and hide at that point.
                    typeof(Form).GetMethod("OnDeactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(groups, new object[] { EventArgs.Empty });
                });
                // The ticked groups come back in ascending order joined by a semicolon. Group 5,
                // now unticked, is gone.
                Assert.Equal("0;2", f.Cell("dataGridView1", 1, "ZoneGroup"));
                Assert.False(Ui.Get(() => groups.Visible));

                // "нет" clears every group.
                f.ClickCell("dataGridView4", 0, "exits_group");
                // The field is read again after the click on another grid's group cell, so the
                // boxes used below belong to the picker open now.
                groups = f.Control<formGroups>("frmGroups");
                Ui.Do(() =>
                {
                    box("gr3").Checked = true;
                    box("grNone").Checked = true;
                    typeof(Form).GetMethod("OnDeactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(groups, new object[] { EventArgs.Empty });
                });
                // grNone is ticked together with gr3, and the cell is still empty rather than "3".
                Assert.Equal("", f.Cell("dataGridView4", 0, "exits_group"));
            }
        }

        [Fact]
        public void Output_type_locks_the_cells_that_the_type_does_not_use()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                // g is taken on the test thread, but every read of its cells below is done inside
                // Ui.Do.
                DataGridView g = f.Grid("dataGridView4");
                // The tick on exits_z1 comes first so the type change has a ticked box to clear.
                f.SetCell("dataGridView4", 0, "exits_z1", true);
                f.SetCell("dataGridView4", 0, "exits_type", "Светодиод");
                Ui.Do(() =>
                {
                    foreach (DataGridViewColumn c in g.Columns)
                    {
                        DataGridViewCell cell = g.Rows[0].Cells[c.Index];
                        // Column 0 is skipped. Every other cell of the row except the type itself
                        // must be read-only.
                        if (c.Index > 0) Assert.Equal(c.Name != "exits_type", cell.ReadOnly);
                        // Every checkbox in the row is expected false, so the earlier tick on
                        // exits_z1 has been cleared.
                        if (c is DataGridViewCheckBoxColumn) Assert.False((bool)cell.Value);
                    }
                });
                // Back to a trigger: every option but the pulse length is free again.
                f.SetCell("dataGridView4", 0, "exits_type", "Триггер");
                Ui.Do(() =>
                {
                    foreach (DataGridViewColumn c in g.Columns)
                        if (c.Index > 0) Assert.Equal(c.Name == "exits_dlitelnost_impulsa", g.Rows[0].Cells[c.Index].ReadOnly);
                });
                // The fourth output has no LED mode and goes back to a pulse.
                f.SetCell("dataGridView4", 3, "exits_type", "Светодиод");
                // The LED type is not kept on this row: the cell reads Импульс right after it is
                // set.
                Assert.Equal("Импульс", f.Cell("dataGridView4", 3, "exits_type"));
                // Because the type falls back, the row stays editable rather than being locked as
                // on row 0.
                Assert.False(Ui.Get(() => g.Rows[3].Cells["exits_z1"].ReadOnly));

                f.SetCell("dataGridView4", 1, "exits_type", "Триггер");
                // Trigger locks the pulse length and pulse frees it again, so the lock follows the
                // type in both directions on a row that was never an LED.
                Assert.True(Ui.Get(() => g.Rows[1].Cells["exits_dlitelnost_impulsa"].ReadOnly));
                f.SetCell("dataGridView4", 1, "exits_type", "Импульс");
                Assert.False(Ui.Get(() => g.Rows[1].Cells["exits_dlitelnost_impulsa"].ReadOnly));
            }
        }

        [Fact]
        public void Touch_key_guard_and_outputs_exclude_each_other()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                DataGridView g = f.Grid("dgvIButtons");
                // An output is ticked before the guard box, to show that turning on guard clears
                // outputs already chosen.
                f.SetCell("dgvIButtons", 0, "iBtn_exit2", true);
                f.SetCell("dgvIButtons", 0, "iBtn_on_off_guard", true);
                // The cell holds a boxed false, so Assert.Equal compares it with a boxed false.
                Assert.Equal(false, f.Cell("dgvIButtons", 0, "iBtn_exit2"));
                // With guard on, outputs 1 and 4 must both be locked.
                Assert.True(Ui.Get(() => g.Rows[0].Cells["iBtn_exit1"].ReadOnly && g.Rows[0].Cells["iBtn_exit4"].ReadOnly));
                f.SetCell("dgvIButtons", 0, "iBtn_on_off_guard", false);
                Assert.False(Ui.Get(() => g.Rows[0].Cells["iBtn_exit1"].ReadOnly));

                // The other direction: a ticked output locks the guard box.
                f.SetCell("dgvIButtons", 5, "iBtn_exit3", true);
                Assert.True(Ui.Get(() => g.Rows[5].Cells["iBtn_on_off_guard"].ReadOnly));
                f.SetCell("dgvIButtons", 5, "iBtn_exit1", true);
                f.SetCell("dgvIButtons", 5, "iBtn_exit3", false);
                // Clearing output 3 while output 1 is still ticked keeps the lock, so the lock
                // depends on every output in the row, not on the last change.
                Assert.True(Ui.Get(() => g.Rows[5].Cells["iBtn_on_off_guard"].ReadOnly));
                f.SetCell("dgvIButtons", 5, "iBtn_exit1", false);
                // Only once no output is ticked is the guard box free again.
                Assert.False(Ui.Get(() => g.Rows[5].Cells["iBtn_on_off_guard"].ReadOnly));
            }
        }

        [Fact]
        public void Voltmeter_and_signal_rows_share_their_common_boxes()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                // Ticking one of these shared columns in row 1 must tick it in row 0.
                foreach (string column in new[] { "dataGridViewCheckBoxColumn1", "dataGridViewCheckBoxColumn3", "dataGridViewCheckBoxColumn4" })
                {
                    f.SetCell("dataGridView3", 1, column, true);
                    Assert.Equal(true, f.Cell("dataGridView3", 0, column));
                }
                // Clearing it in row 0 flows back to row 1, so the link runs both ways.
                f.SetCell("dataGridView3", 0, "dataGridViewCheckBoxColumn3", false);
                Assert.Equal(false, f.Cell("dataGridView3", 1, "dataGridViewCheckBoxColumn3"));
                // SMS is set per row.
                f.SetCell("dataGridView3", 0, "dataGridViewCheckBoxColumn2", true);
                // The cell is null, not false: row 1's SMS cell was never set, and the row 0 edit
                // did not touch it.
                Assert.Null(f.Cell("dataGridView3", 1, "dataGridViewCheckBoxColumn2"));

                // The same rule on dataGridView6, written from row 0 and read in row 1.
                foreach (string column in new[] { "dataGridViewCheckBoxColumn7", "dataGridViewCheckBoxColumn9", "dataGridViewCheckBoxColumn10" })
                {
                    f.SetCell("dataGridView6", 0, column, true);
                    Assert.Equal(true, f.Cell("dataGridView6", 1, column));
                }
                f.SetCell("dataGridView6", 0, "dataGridViewCheckBoxColumn8", true);
                Assert.Null(f.Cell("dataGridView6", 1, "dataGridViewCheckBoxColumn8"));
            }
        }

        [Fact]
        public void Ignore_and_arming_delay_times_reach_every_table()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                // Each entry names a table, its ignore-time column and its row count. A value
                // typed in row 1 of any one of them is expected in every row of all six.
                var ignore = new[] { Tuple.Create("dataGridView1", "z_auto_check_time", 4), Tuple.Create("dataGridView3", "a_auto_check_time", 2),
                    Tuple.Create("dataGridView6", "dataGridViewTextBoxColumn13", 2), Tuple.Create("dataGridView8", "temp_ignore_time", 2),
                    Tuple.Create("dgvWirelessZones", "wireless_ignore_time", 12), Tuple.Create("dgvPower", "power_ignore_time", 4) };
                foreach (var source in ignore)
                {
                    // A number per source from its row count and the length of its name:
                    // dataGridView1 gives 4*10+13=53, dgvWirelessZones gives 12*10+16=136, and
                    // dgvPower gives 4*10+8=48.
                    int typed = source.Item3 * 10 + source.Item1.Length;
                    f.SetCell(source.Item1, 1, source.Item2, typed.ToString());
                    foreach (var t in ignore)
                        for (int row = 0; row < t.Item3; row++)
                            Assert.Equal(typed, Convert.ToInt32(f.Cell(t.Item1, row, t.Item2)));
                }
                // The device keeps one byte.
                f.SetCell("dgvPower", 0, "power_ignore_time", "300");
                // 300 typed in the power table reads 255 in the last radio zone, so a value above
                // the byte range is capped before it spreads.
                Assert.Equal(255, f.Cell("dgvWirelessZones", 11, "wireless_ignore_time"));
                f.SetCell("dataGridView1", 0, "z_auto_check_time", "abc");
                // Text that is not a number spreads as 0.
                Assert.Equal(0, f.Cell("dataGridView8", 1, "temp_ignore_time"));

                var arming = new[] { Tuple.Create("dataGridView1", "zone_alarm_offset", 4), Tuple.Create("dataGridView3", "adc_guard_offset_time", 2),
                    Tuple.Create("dgvWirelessZones", "wireless_on_guard_delay_time", 12) };
                foreach (var source in arming)
                {
                    // Arming delays use 7 plus the row count: 11 from dataGridView1, 9 from
                    // dataGridView3 and 19 from dgvWirelessZones.
                    int typed = 7 + source.Item3;
                    f.SetCell(source.Item1, 1, source.Item2, typed.ToString());
                    foreach (var t in arming)
                        for (int row = 0; row < t.Item3; row++)
                            Assert.Equal(typed, Convert.ToInt32(f.Cell(t.Item1, row, t.Item2)));
                }
            }
        }

        [Fact]
        public void Owner_phone_is_copied_into_the_other_owner_tables()
        {
            using (FormUnderTest f = new FormUnderTest())
            {
                // A phone typed in owner row 3 is expected in row 3 of each of the three other
                // owner tables.
                f.SetCell("dgvOwners", 3, "maskedTextBoxColumn1", "+380-50-1234567");
                // dataGridView7 is read by column index 1, not by column name.
                Assert.Equal("+380-50-1234567", Ui.Get(() => f.Grid("dataGridView7").Rows[3].Cells[1].Value));
                Assert.Equal("+380-50-1234567", f.Cell("dataGridView5", 3, "dtmf_owner_phone"));
                Assert.Equal("+380-50-1234567", f.Cell("dataGridView14", 3, "sms_owner_phone"));
                // A null phone reaches dataGridView14 as an empty string.
                f.SetCell("dgvOwners", 3, "maskedTextBoxColumn1", null);
                Assert.Equal("", f.Cell("dataGridView14", 3, "sms_owner_phone"));
                // Row 2 was never edited, so its null shows the copy touches only the edited row.
                Assert.Null(f.Cell("dataGridView5", 2, "dtmf_owner_phone"));

                // The number of calls typed in one row goes to every owner.
                f.SetCell("dgvOwners", 0, "owner_num_of_messages", "3");
                // The typed text "3" reads back as a byte in row 9.
                Assert.Equal((byte)3, f.Cell("dgvOwners", 9, "owner_num_of_messages"));
            }
        }
    }
}
