/*
 * Loads a text file of tooltip lines when constructed and hands the lines out one at a time, in
 * file order, as AddColumn registers columns under named grids. Each new column takes the next
 * unread line as its tooltip. The pairing depends only on position, so AddColumn must be called in
 * the same order as the lines in the file. Export1 and Export then write every collected grid and
 * its columns to XML. Export1 puts names and tooltips in child elements; Export puts names in
 * attributes and the tooltip as element text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;

namespace Configurator
{
    /// <summary>
    /// Импорт подсказок.
    /// </summary>
    class ToolTipsImporter
    {
        /// <summary>
        /// Every line of the text file, in read order; CurrentRow is the index of the next line
        /// GetNextRow will return.
        /// </summary>
        private ArrayList Rows = new ArrayList();

        private int CurrentRow = 0;

        /// <summary>
        /// Grids keyed by name; each DGV maps a column name to its tooltip text.
        /// </summary>
        private Dictionary<string, DGV> DGVS = new Dictionary<string, DGV>();


        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public ToolTipsImporter()
        {
            // The whole file is read here, decoded with the system's default ANSI code page.
            StreamReader stream = new StreamReader(@"D:\Files from Kiev\Arhives\Multizone III\tooltips.txt", Encoding.Default);
            string row = "";
            while ((row = stream.ReadLine()) != null) Rows.Add(row);
            stream.Close();
        }


        /// <summary>
        /// Получение следующей строки.
        /// </summary>
        /// <returns>Строка.</returns>
        private string GetNextRow()
        {
            string str = "";
            // Once every line has been used, the literal "Out of range" is returned and CurrentRow
            // stays put, so every later column gets that text as its tooltip instead of an error.
            if (CurrentRow < Rows.Count)
            {
                str = Convert.ToString(Rows[CurrentRow]);
                CurrentRow++;
            }
            else str = "Out of range";
            return str;
        }

        /// <summary>
        /// Добавление столбца в DGV.
        /// </summary>
        /// <param name="dgvName">Имя DGV.</param>
        /// <param name="columnName">Имя столбца.</param>
        public void AddColumn(string dgvName, string columnName)
        {
            // GetNextRow runs before Columns.Add, so a duplicate column name in the same grid
            // still uses up a line before Add throws ArgumentException.
            if (DGVS.ContainsKey(dgvName))
                DGVS[dgvName].Columns.Add(columnName, GetNextRow());
            else
            {
                // The first column for an unknown grid creates the grid, then recurses once; the
                // second call takes the ContainsKey branch.
                DGVS.Add(dgvName, new DGV(dgvName));
                AddColumn(dgvName, columnName);
            }
        }

        /// <summary>
        /// Экспорт данных в XML файл.
        /// </summary>
        public void Export1()
        {
            // Writes UTF-16 XML shaped as Controls Count="n", then DataGridView with Name and
            // NumberOfTips children, then one Column per entry with Name and ToolTip children.
            XmlTextWriter xmlWriter = new XmlTextWriter(@"D:\Files from Kiev\Arhives\Multizone III\tooltips.xml", Encoding.Unicode);
            xmlWriter.WriteStartDocument();
            // Formatting is set before the first element is written, so every element is indented
            // by one tab per nesting level.
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.IndentChar = '\t';
            xmlWriter.Indentation = 1;
            xmlWriter.WriteStartElement("Controls");
            xmlWriter.WriteStartAttribute("Count", null);
            xmlWriter.WriteString(DGVS.Count.ToString());
            xmlWriter.WriteEndAttribute();
            foreach (KeyValuePair<string, DGV> kvp_dgv in DGVS)
            {
                xmlWriter.WriteStartElement("DataGridView");
                xmlWriter.WriteStartElement("Name", null);
                xmlWriter.WriteString(kvp_dgv.Key);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("NumberOfTips", null);
                xmlWriter.WriteString(kvp_dgv.Value.Columns.Count.ToString());
                xmlWriter.WriteEndElement();
                foreach (KeyValuePair<string, string> kvp_column in kvp_dgv.Value.Columns)
                {
                    xmlWriter.WriteStartElement("Column", null);
                    xmlWriter.WriteStartElement("Name", null);
                    xmlWriter.WriteString(kvp_column.Key);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("ToolTip", null);
                    xmlWriter.WriteString(kvp_column.Value);
                    xmlWriter.WriteEndElement();
                    // Closes Column; the two WriteEndElement calls before it closed Name and
                    // ToolTip.
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }

        /// <summary>
        /// Экспорт данных в XML файл.
        /// </summary>
        public void Export()
        {
            // Writes the same data more compactly, as DataGridView Name="…" NumberOfTips="…"
            // containing Column Name="…" elements whose text is the tooltip.
            XmlTextWriter xmlWriter = new XmlTextWriter(@"D:\Files from Kiev\Arhives\Multizone III\tooltips_attributes.xml", Encoding.Unicode);
            xmlWriter.WriteStartDocument();
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.IndentChar = '\t';
            xmlWriter.Indentation = 1;
            xmlWriter.WriteStartElement("Controls");
            xmlWriter.WriteStartAttribute("Count", null);
            xmlWriter.WriteString(DGVS.Count.ToString());
            xmlWriter.WriteEndAttribute();
            foreach (KeyValuePair<string, DGV> kvp_dgv in DGVS)
            {
                xmlWriter.WriteStartElement("DataGridView");
                xmlWriter.WriteStartAttribute("Name", null);
                xmlWriter.WriteString(kvp_dgv.Key);
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("NumberOfTips", null);
                xmlWriter.WriteString(kvp_dgv.Value.Columns.Count.ToString());
                xmlWriter.WriteEndAttribute();
                foreach (KeyValuePair<string, string> kvp_column in kvp_dgv.Value.Columns)
                {
                    xmlWriter.WriteStartElement("Column", null);
                    xmlWriter.WriteStartAttribute("Name", null);
                    xmlWriter.WriteString(kvp_column.Key);
                    xmlWriter.WriteEndAttribute();
                    // The tooltip text has to come after the Name attribute, because attributes
                    // can only be written before an element's content.
                    xmlWriter.WriteString(kvp_column.Value);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }


        /// <summary>
        /// Описание DGV.
        /// </summary>
        class DGV
        {
            /// <summary>
            /// Имя.
            /// </summary>
            public string Name = "";

            /// <summary>
            /// Столбцы.
            /// </summary>
            public Dictionary<string, string> Columns = new Dictionary<string, string>();


            /// <summary>
            /// Конструктор класса.
            /// </summary>
            /// <param name="dgvName">Имя DGV.</param>
            public DGV(string dgvName)
            {
                Name = dgvName;
            }
        }
    }
}
