/*
 * Shows the .xml files of the program folder in a drop-down, keeps the chosen name in sFile, and
 * opens the three popup windows just under the mouse pointer. The file list is rebuilt when the
 * form is built and each time the drop-down opens. Each rebuild reselects sFile, so a file added
 * on disk shows up without losing the current choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fast_Edit
{
    public partial class FormMain : Form
    {
        #region Dichiarazioni

        public string sPathDate;
        public string sFile = "Appunti.xml";
        Fast_File oFast_File = new Fast_File();

        #endregion

        public FormMain()
        {
            InitializeComponent();
            // le liste stanno nella cartella del programma
            sPathDate = oFast_File.GetCurrentPath();
            CaricaFiles();
        }

        /// <summary>
        /// Refills the drop-down with the xml files of sPathDate and selects sFile.
        /// </summary>
        private void CaricaFiles()
        {
            comboBox1.Items.Clear();
            foreach (string sNome in oFast_File.EstraiFiles(sPathDate, "*.xml"))
            {
                comboBox1.Items.Add(sNome);
            }
            // Clear leaves nothing selected, so the stored name is put back after the refill.
            comboBox1.SelectedItem = sFile;
        }

        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            CaricaFiles();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection is skipped, so sFile is never cleared.
            if (comboBox1.SelectedItem != null)
            {
                sFile = comboBox1.SelectedItem.ToString();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MostraAlPuntatore(new FrmList1());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            MostraAlPuntatore(new FrmList2());
        }

        private void button3_Click(object sender, EventArgs e)
        {
            MostraAlPuntatore(new FrmBianco());
        }

        // apre il popup con il puntatore al suo interno
        private void MostraAlPuntatore(Form oForm)
        {
            oForm.StartPosition = FormStartPosition.Manual;
            // The 10-pixel offset puts the pointer inside the new window: a pointer at (500, 300)
            // places the top-left corner at (490, 290).
            oForm.Location = new Point(Cursor.Position.X - 10, Cursor.Position.Y - 10);
            oForm.Show();
        }

    }
}
