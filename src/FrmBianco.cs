/*
 * A borderless, topmost popup with two clipboard transforms. One turns multi-line clipboard text
 * into a C# string literal split over concatenated lines; the other turns text X into X =
 * X.Replace("", ""). Each button writes the result back to the clipboard and closes the form,
 * which also closes when the pointer leaves its area.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Fast_Edit
{
    public partial class FrmBianco : Form
    {
        #region Dichiarazioni

        private string sPercorso = ((FormMain)Application.OpenForms[0]).sPathDate;
        private string sFileAppunti = "AppuntiUtility2.xml";
        private XmlDocument oXmlDocument;
        Fast_Text oFast_Text = new Fast_Text();

        #endregion

        public FrmBianco()
        {
            InitializeComponent();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string sStringa = Clipboard.GetText();
            sStringa = sStringa.Replace("\r", "");
            sStringa = sStringa.Replace("\n", "£");
            sStringa = sStringa.Replace("\\", "\\\\");
            sStringa = sStringa.Replace("\"", "\\\"");
            // Line breaks are marked with £ before escaping, so the backslash and quote escaping
            // leaves them alone. Example: two lines a and "b" become "a\n" + newline "\"b\"". Any
            // £ already in the text also becomes a line split.
            sStringa = sStringa.Replace("£", "\\n\" +\r\n\"");

            sStringa = "\"" + sStringa + "\"";

            Clipboard.SetText(sStringa);
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string sStringa = Clipboard.GetText();
            sStringa = sStringa + " = " + sStringa + ".Replace(\"\", \"\")";

            Clipboard.SetText(sStringa);
            Close();
        }

        private void FrmBianco_MouseLeave(object sender, EventArgs e)
        {
            int iX = Cursor.Position.X;
            int iY = Cursor.Position.Y;
            if (iX > this.Location.X &&
                iX < this.Location.X + this.Width &&
                iY > this.Location.Y &&
                iY < this.Location.Y + this.Height - 5)
            {
            }
            else
            {
                Close();
            }
        }

    }
}
