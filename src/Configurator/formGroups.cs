/*
 * A small popup that edits a grid cell holding group numbers 0–7 as a semicolon-separated list.
 * The constructor turns the cell value into checked boxes. Deactivate writes the boxes back to the
 * cell and hides the form. The "нет" box and the numbered boxes clear each other.
 */
using System;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Форма "Группы".
    /// </summary>
    public partial class formGroups : Form
    {
        private DataGridViewCell Cell = null;

        /// <summary>
        /// InitializeComponent must run before the boxes are set. For a value of "1;3", gr1 and gr3
        /// are checked. An empty or null value checks grNone. Tokens other than 0–7 are ignored.
        /// </summary>
        public formGroups(DataGridViewCell cell)
        {
            Cell = cell;
            InitializeComponent();
            string str = Convert.ToString(Cell.Value);
            if (str.Length == 0) grNone.Checked = true;
            foreach (string s in str.Split(';'))
            {
                if (s == "0") gr0.Checked = true;
                if (s == "1") gr1.Checked = true;
                if (s == "2") gr2.Checked = true;
                if (s == "3") gr3.Checked = true;
                if (s == "4") gr4.Checked = true;
                if (s == "5") gr5.Checked = true;
                if (s == "6") gr6.Checked = true;
                if (s == "7") gr7.Checked = true;
            }
        }

        // Deactivate.
        private void formGroups_Deactivate(object sender, EventArgs e)
        {
            // Builds the list in ascending order. For gr1 and gr3 this gives ";1;3", and the
            // leading ";" is removed to leave "1;3". With nothing checked the cell gets "".
            Cell.Value = (gr0.Checked) ? "0" : "";
            Cell.Value += (gr1.Checked) ? ";1" : "";
            Cell.Value += (gr2.Checked) ? ";2" : "";
            Cell.Value += (gr3.Checked) ? ";3" : "";
            Cell.Value += (gr4.Checked) ? ";4" : "";
            Cell.Value += (gr5.Checked) ? ";5" : "";
            Cell.Value += (gr6.Checked) ? ";6" : "";
            Cell.Value += (gr7.Checked) ? ";7" : "";
            Cell.Value = (Cell.Value.ToString().StartsWith(";")) ? Cell.Value.ToString().Substring(1, Cell.Value.ToString().Length - 1) : Cell.Value.ToString();
            this.Hide();
        }

        private void grNone_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the numbered boxes fires gr0_CheckedChanged, but that handler only acts on
            // a checked box, so the two handlers don't loop.
            if (grNone.Checked)
            {
                gr0.Checked = false;
                gr1.Checked = false;
                gr2.Checked = false;
                gr3.Checked = false;
                gr4.Checked = false;
                gr5.Checked = false;
                gr6.Checked = false;
                gr7.Checked = false;
            }
        }

        private void gr0_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked) grNone.Checked = false;
        }
    }
}
