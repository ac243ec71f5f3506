using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fast_Edit
{
    public partial class FrmModificaTesto : Form
    {
        #region Dichiarazioni

        private FrmList1 oFrmList1;

        #endregion

        public FrmModificaTesto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the text to edit from the open FrmList1 (its sTestoModifica) and opens at the
        /// pointer.
        /// </summary>
        private void FrmModificaTesto_Load(object sender, EventArgs e)
        {
            foreach (Form oForm in Application.OpenForms)
            {
                if (oForm is FrmList1) oFrmList1 = (FrmList1)oForm;
            }
            textBox1.Text = oFrmList1.sTestoModifica;
            this.Location = new Point(Cursor.Position.X - 10, Cursor.Position.Y - 10);
        }

        // OK: il nuovo valore torna a FrmList1
        private void button1_Click(object sender, EventArgs e)
        {
            oFrmList1.sTestoModifica = textBox1.Text;
            Close();
        }

    }
}
