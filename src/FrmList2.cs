/*
 * A borderless, topmost popup that lists up to 15 saved text entries read from "Lista Copia.xml"
 * in the folder exposed by the first open form. The current clipboard text is added at the top
 * when it is new. Rows of 20 pixels are drawn into an off-screen buffer that OnPaint and Ridisegna
 * copy to the window, with the row under the pointer highlighted. A left click copies that entry
 * back to the clipboard and closes the form. The form also closes 2.5 seconds after loading unless
 * the pointer enters it, or when the pointer leaves, and every close writes the list back to the
 * file.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Fast_Edit
{
    public partial class FrmList2 : Form
    {
        #region Dichiarazioni

        /// <summary>
        /// Top of the highlighted row in pixels, always a multiple of 20.
        /// </summary>
        private int iY = 0;
        /// <summary>
        /// Row under the pointer, taken from the last mouse move; it is checked against oList.Count
        /// before use.
        /// </summary>
        private int iLineaAttiva = 0;
        private string sPercorso = "";
        private string sFileAppunti = "";
        private List<string> oList = new List<string>();
        private XmlDocument oXmlDocument = new XmlDocument();
        Fast_File oFast_File = new Fast_File();
        Fast_Text oFast_Text = new Fast_Text();
        Fast_TOOLS oFast_TOOLS = new Fast_TOOLS();
        /// <summary>
        /// Stays true while the pointer is in the tooltip zone, so the tooltip is shown once per
        /// entry into that zone instead of on every move.
        /// </summary>
        private bool bTipAttivo = false;

        private BufferedGraphicsContext context;
        private BufferedGraphics grafx;

        /// <summary>
        /// Set to 2 in the constructor and not changed in this class, so Ridisegna renders the
        /// buffer straight to the window.
        /// </summary>
        private byte bufferingMode;

        #endregion

        /// <summary>
        /// Loads the saved entries, puts a new clipboard text first, trims the list to 15, sizes
        /// the form and allocates the paint buffer. If the file is missing or unreadable, the catch
        /// keeps only the clipboard text, if there is any.
        /// </summary>
        public FrmList2()
        {
            InitializeComponent();
            sPercorso = ((FormMain)Application.OpenForms[0]).sPathDate;
            sFileAppunti = "Lista Copia.xml";
            string sClipX = Clipboard.GetText();

            try
            {
                // With no resolver, loading fetches no external resources such as a DTD.
                oXmlDocument.XmlResolver = null;
                oXmlDocument.Load(sPercorso + "\\" + sFileAppunti);
                foreach (XmlElement ele in oXmlDocument.GetElementsByTagName("Stringa"))
                {
                    oList.Add(ele.InnerText);
                }
                // An empty clipboard or an already saved text adds nothing; a duplicate keeps its
                // old position instead of moving to the top.
                if (sClipX != "" && !oList.Contains(sClipX))
                {
                    oList.Insert(0, sClipX);
                }
            }
            catch
            {
                if (sClipX != "")
                {
                    oList.Insert(0, sClipX);
                }
            }


            // Entries are removed from the end: with 15 saved plus a new clipboard text, the new
            // text stays first and the last saved entry is dropped.
            while (oList.Count > 15)
            {
                oList.RemoveAt(oList.Count - 1);
            }

            // (Count - 1) * 20 + 20 equals Count * 20, one 20-pixel row per entry; e.g. 6 entries
            // give 120 pixels.
            this.Height = ((oList.Count - 1) * 20) + 20;

            // The handler is attached after the first Height change, so the constructor allocates
            // the first buffer itself.
            this.Resize += new EventHandler(OnResize);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            bufferingMode = 2;
            context = BufferedGraphicsManager.Current;
            context.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
            using (Graphics oGraphics = this.CreateGraphics())
                grafx = context.Allocate(oGraphics, new Rectangle(0, 0, this.Width, this.Height));
            DrawToBuffer(grafx.Graphics);
        }

        private void FrmList_Load(object sender, EventArgs e)
        {
            // Redraws once the form is loaded and starts the 2.5-second auto-close timer.
            DrawToBuffer(grafx.Graphics);
            this.Refresh();
            timer1.Start();
        }

        private void FrmList2_FormClosed(object sender, FormClosedEventArgs e)
        {
            SalvaLista();
        }

        private void FrmList2_MouseEnter(object sender, EventArgs e)
        {
            // Entering the form cancels the auto-close; Focus lets keys such as Delete reach
            // ProcessCmdKey.
            timer1.Stop();
            this.Focus();
        }

        #region Eventi

        /// <summary>
        /// Maps the pointer to a row by integer division: e.Y = 47 gives row 2, highlighted from y
        /// 40. A pointer 8 to 24 pixels from the right edge, where multi-line entries show their
        /// marker, displays the whole entry as a tooltip.
        /// </summary>
        private void FrmList_MouseMove(object sender, MouseEventArgs e)
        {
            iY = e.Y;
            iLineaAttiva = iY / 20;
            iY = iLineaAttiva * 20;
            Ridisegna();

            if (e.X > this.Width - 24 && e.X < this.Width - 8)
            {
                if (!bTipAttivo && iLineaAttiva < oList.Count)
                {
                    bTipAttivo = true;
                    ToolTip oToolTip = new ToolTip(this.components);
                    oToolTip.InitialDelay = 50;
                    oToolTip.AutoPopDelay = 4000;
                    // Mono apre il tip sotto il puntatore, che lo chiude subito: va appena più in basso
                    oToolTip.Show(oList[iLineaAttiva], this, e.X, e.Y + 20, oToolTip.AutoPopDelay);
                }
            }
            else bTipAttivo = false;
        }

        /// <summary>
        /// Copies the highlighted entry back to the clipboard. iLineaAttiva comes from the last
        /// mouse move; in an empty list it points past the end and the click does nothing.
        /// </summary>
        private void FrmList_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (iLineaAttiva >= oList.Count) break;
                    Clipboard.SetText(oList[iLineaAttiva]);
                    Close();
                    break;
                case MouseButtons.Right:
                    break;
            }
        }

        /// <summary>
        /// Closes only when the pointer's screen position lies outside the form, with the bottom 5
        /// pixels counted as outside; a leave event raised while the pointer is still over the form
        /// keeps it open.
        /// </summary>
        private void FrmList_MouseLeave(object sender, EventArgs e)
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
        #endregion

        #region Ridisegna


        /// <summary>
        /// Ridisegna changes Height on every redraw, so each resize disposes the old buffer and
        /// allocates one of the new size before drawing; otherwise rows beyond the old size would
        /// fall outside the buffer.
        /// </summary>
        void OnResize(object sender, EventArgs e)
        {
            context.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
            if (grafx != null)
            {
                grafx.Dispose();
                grafx = null;
            }

            using (Graphics oGraphics = this.CreateGraphics())
                grafx = context.Allocate(oGraphics, new Rectangle(0, 0, this.Width, this.Height));
            DrawToBuffer(grafx.Graphics);
            this.Refresh();
        }
        /// <summary>
        /// Paints the white background, the highlight band at iY, and for each entry the text
        /// EstraiFinoA returns for it and "\n", a plus marker for entries that contain a line
        /// break, and an orange divider. Background, band and dividers go to grafx.Graphics while
        /// text and markers go to g; every call here passes grafx.Graphics, so both land in the
        /// same buffer.
        /// </summary>
        private void DrawToBuffer(Graphics g)
        {
            grafx.Graphics.FillRectangle(Brushes.White, new Rectangle(1, 1, Width - 2, Height - 2));
            // Width - 12 leaves 5 pixels on the left and 7 on the right; a height of 18 fits
            // inside the 20-pixel row, above the divider.
            grafx.Graphics.FillRectangle(Brushes.Moccasin , new Rectangle(5, iY + 1, Width -12, 18));

            int iDistanzaDall_Alto = 0;
            foreach (string s in oList)
            {
                using (Font oFont = new Font("Verdana", 10, System.Drawing.FontStyle.Regular))
                    g.DrawString(oFast_Text.EstraiFinoA(s, "\n"), oFont, Brushes.Black, 10, 2 + iDistanzaDall_Alto);

                if (s.Contains("\n"))
                {
                    // The circle spans Width-24 to Width-8, the same band MouseMove uses for the
                    // tooltip; the two lines below form a plus centred at Width-16.
                    g.FillEllipse(Brushes.LightGray, Width - 24, 2 + iDistanzaDall_Alto, 16, 16);
                    using (Pen oPen = new Pen(Brushes.Black, 2))
                    {
                        g.DrawLine(oPen, Width - 16, 6 + iDistanzaDall_Alto, Width - 16, 14 + iDistanzaDall_Alto);
                        g.DrawLine(oPen, Width - 20, 10 + iDistanzaDall_Alto, Width - 12, 10 + iDistanzaDall_Alto);
                    }
                    

                }

                using (Pen oPen = new Pen(Brushes.DarkOrange))
                    grafx.Graphics.DrawLine(oPen, 5, 20 + iDistanzaDall_Alto, Width -8 , 20 + iDistanzaDall_Alto);
                iDistanzaDall_Alto += 20;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Renders the contents of the buffer to the specified surface.
            grafx.Render(e.Graphics);
        }

        public void Ridisegna()
        {
            // Height is reset from the count first, so after a delete the form shrinks by 20
            // pixels and OnResize replaces the buffer before this method draws into it.
            this.Height = ((oList.Count - 1) * 20) + 20;
            DrawToBuffer(grafx.Graphics);

            if (bufferingMode == 2)
                using (Graphics oGraphics = Graphics.FromHwnd(this.Handle))
                    grafx.Render(oGraphics);
            else
                this.Refresh();
        }
        #endregion

        #region Salva Lista

        /// <summary>
        /// Overwrites the list file. If the folder is missing it is created, then the list is saved.
        /// </summary>
        private void SalvaLista()
        {
            // Writes one Stringa element per entry under an Appunti root, in list order, which is
            // the shape the constructor reads back by tag name. When the folder is missing, a
            // message box is shown before the folder is created and the save runs again.
            if (Directory.Exists(sPercorso))
            {
                XmlWriterSettings oSettings = new XmlWriterSettings();
                oSettings.Indent = true;
                oSettings.NewLineOnAttributes = true;
                // i caratteri non ammessi in XML (come i codici di controllo) vanno scritti come &#x..;
                oSettings.CheckCharacters = false;
                using (XmlWriter oXmlWriter = XmlWriter.Create(sPercorso + "\\" + sFileAppunti, oSettings))
                {
                    oXmlWriter.WriteStartDocument();
                    oXmlWriter.WriteStartElement("Appunti");
                    foreach (string s in oList)
                    {
                        oXmlWriter.WriteElementString("Stringa", s);
                    }
                    oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteEndDocument();
                    oXmlWriter.Flush();
                    oXmlWriter.Close();
                }

            }
            else
            {
                MessageBox.Show("Il file non è stato trovato!");
                Directory.CreateDirectory(sPercorso);
                SalvaLista();
            }

        }

        /// <summary>
        /// Same writer, but for a folder and file chosen by the caller; the parameters hide the
        /// fields, so the form's usual file is not touched here.
        /// </summary>
        private void SalvaLista(string sPercorso, string sFileAppunti)
        {
            if (Directory.Exists(sPercorso))
            {
                XmlWriterSettings oSettings = new XmlWriterSettings();
                oSettings.Indent = true;
                oSettings.NewLineOnAttributes = true;
                oSettings.CheckCharacters = false;
                using (XmlWriter oXmlWriter = XmlWriter.Create(sPercorso + "\\" + sFileAppunti, oSettings))
                {
                    oXmlWriter.WriteStartDocument();
                    oXmlWriter.WriteStartElement("Appunti");
                    foreach (string s in oList)
                    {
                        oXmlWriter.WriteElementString("Stringa", s);
                    }
                    oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteEndDocument();
                    oXmlWriter.Flush();
                    oXmlWriter.Close();
                }

            }
            else
            {
                MessageBox.Show("Il file non è stato trovato!");
                Directory.CreateDirectory(sPercorso);
                SalvaLista(sPercorso, sFileAppunti);
            }

        }
        #endregion

        private void salvaConNomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.InitialDirectory = sPercorso;
            SFD.Filter = "Files XML (*.xml)|*.xml";
            if (SFD.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // Element 0 of EstraiPach_NomeFile's result is passed as the folder and element 1
                // as the file name. Closing afterwards also saves the list to its usual file.
                SalvaLista(oFast_Text.EstraiPach_NomeFile(SFD.FileName)[0], oFast_Text.EstraiPach_NomeFile(SFD.FileName)[1]);
                Close();
            }
        }

        private void eliminaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With one entry left, a blank " " entry takes its place instead of emptying the list,
            // whatever row is highlighted, so the form keeps one row and the file one element.
            if (oList.Count == 1)
            {
                oList.Add(" ");
                oList.RemoveAt(0);
                SalvaLista();
                Ridisegna();
            }
            else
            {
                // An index outside the list leaves the list unchanged.
                if (iLineaAttiva < 0 || iLineaAttiva >= oList.Count)
                {
                }
                else
                {
                    oList.RemoveAt(iLineaAttiva);
                    SalvaLista();
                    Ridisegna();
                }
            }
        }

        // Mono non registra le ShortcutKeys del menu contestuale: le passa qui
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The context menu's shortcuts go through EseguiScorciatoia first; when it returns
            // false, the key goes on to the normal handling.
            return oFast_TOOLS.EseguiScorciatoia(contextMenuStrip1, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        private void contextMenuStrip1_MouseLeave(object sender, EventArgs e)
        {
            contextMenuStrip1.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs 2.5 seconds after Load unless MouseEnter stopped the timer; closing also saves
            // the list.
            Close();
        }

    }
}
