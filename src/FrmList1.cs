/*
 * Shows a borderless, topmost popup listing text snippets read from an XML file, one "Stringa"
 * element per snippet, and drawn as 20-pixel rows into an off-screen buffer. A plain left click
 * copies the hovered snippet to the clipboard and closes the popup. With Ctrl or Shift held,
 * clicks instead build up a combined clipboard text and leave it open. The folder and file name
 * come from the first open form, cast to FormMain, and SalvaLista rewrites that file after each
 * context-menu edit. MouseMove sets iLineaAttiva, the row that clicks, menu commands and the
 * tooltip all act on. timer1 closes the popup if the mouse never enters it, and timer2 opens
 * FrmTip after a hover over the icon column.
 */
namespace Fast_Edit {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Xml;
    using System.IO;


    public partial class FrmList1 : Form {


        private BufferedGraphicsContext context;
        /// <summary>
        /// Off-screen image that OnPaint and Ridisegna copy to the window; OnResize replaces it
        /// whenever the form's size changes.
        /// </summary>
        private BufferedGraphics        grafx;
        /// <summary>
        /// The constructor sets this to 2, and with 2 Ridisegna renders straight to the window
        /// handle instead of calling Refresh.
        /// </summary>
        private byte                    bufferingMode;
        private byte                    count;
        /// <summary>
        /// Screen position for FrmTip, taken once when a hover over the icon column starts.
        /// </summary>
        private System.Drawing.Point    oPoint;
        /// <summary>
        /// Reassigned for every row in DrawToBuffer and disposed right after that row's text is
        /// drawn.
        /// </summary>
        private System.Drawing.Font     oFont;
        private System.Drawing.Brush    oBrush;
        private Fast_Draw               oFast_Draw;

        bool      b = false;
        int       i = 0;
        int       iY = 0;  //per evidenziare la linea attiva
        // mi dice quale è la riga attiva (quella dove passa il mouse)
        int       iLineaAttiva = 0; // la riga attiva...
        string    s = "";

        string sPathProgram = "";

        public string      sTestoModifica; // per passare il nuovo valore a FrmModificaTesto
        string             sPercorso = "";
        string             sFileAppunti = "";
        /// <summary>
        /// Collects snippets from Ctrl/Shift clicks. It is never cleared, so a later plain click
        /// puts all of them in front of the clicked row.
        /// </summary>
        string             sStringaPIU = "";
        /// <summary>
        /// Snippets in file order. Screen row n shows oList[n], and SalvaLista writes exactly this
        /// list back.
        /// </summary>
        List<string>       oList = new List<string>();
        List<string>       oListSelezionati = new List<string>(); // mi serve per diversificare le selezioni multiple
        System.Xml.XmlDocument oXmlDocument = new System.Xml.XmlDocument();
        Fast_File              oFast_File = new Fast_File();
        Fast_Text              oFast_Text = new Fast_Text();
        Fast_TOOLS             oFast_TOOLS = new Fast_TOOLS();

        /// <summary>
        /// Stops each MouseMove inside the icon column from restarting timer2 and moving oPoint.
        /// </summary>
        bool      bTipAttivo = false;
        /// <summary>
        /// Set by KeyDown and cleared by KeyUp; MouseUp reads these flags to choose between copying
        /// and accumulating.
        /// </summary>
        bool      bSHIFT = false;
        bool      bCTRL = false;

    public FrmList1() {
        InitializeComponent();

        // prende da FormMain
        sPercorso = (System.Windows.Forms.Application.OpenForms[0] as FormMain).sPathDate;
        sPathProgram = sPercorso;
        sFileAppunti = (System.Windows.Forms.Application.OpenForms[0] as FormMain).sFile;


        // CARICA appunti
        try {
            // With no resolver, Load does not fetch external resources such as a DTD.
            oXmlDocument.XmlResolver = null;
            oXmlDocument.Load(sPercorso + "\\" + sFileAppunti);
            // Collects the text of every element named Stringa, wherever it sits, in document
            // order.
            foreach (System.Xml.XmlElement oElement in oXmlDocument.GetElementsByTagName("Stringa")) {
                oList.Add(oElement.InnerText);
            }
        } catch {
            // Any failure, such as a missing file or malformed XML, leaves oList empty and shows
            // only this message.
            MessageBox.Show("Il file non è stato trovato!");
        }

        // Each row is 20 pixels and the last is 22: five snippets give 4*20+22 = 102, and an empty
        // list gives 2.
        this.Height = ((oList.Count - 1) * 20) + 22;

        // The handler is attached after the height is set above, so that change does not reach
        // OnResize; the buffer is therefore allocated by hand below.
        this.Resize += new EventHandler(OnResize);
        // The form paints itself in OnPaint and skips background erasing, so copying the buffer is
        // the only drawing and the rows do not flicker.
        this.SetStyle(ControlStyles.UserPaint |
                      ControlStyles.AllPaintingInWmPaint, true);
        bufferingMode = 2;
        count = 0;
        context = BufferedGraphicsManager.Current;
        // One pixel larger than the form, so that allocating a buffer for the whole form fits
        // within the context's limit.
        context.MaximumBuffer = new Size(
            this.Width + 1, this.Height + 1);
        using (Graphics oGraphics = this.CreateGraphics())
            grafx = context.Allocate(oGraphics,
                   new Rectangle(0,0, this.Width, this.Height));
        DrawToBuffer(grafx.Graphics);

    }

    private void FrmList_Load(object sender, EventArgs e) {
        DrawToBuffer(grafx.Graphics);
        this.Refresh();
        // timer1 closes the form after 2500 ms unless MouseEnter stops it first.
        timer1.Start();
    }

// focus ========================
    private void FrmList1_MouseEnter(object sender, EventArgs e)
    {
       timer1.Stop();
       // Taking focus lets KeyDown and KeyUp see Ctrl and Shift here.
       this.Focus();
    }
// fine focus ======================

// focus ========================
    private void FrmList_MouseMove(object sender, MouseEventArgs e) {
      iY = e.Y;                                                                //cambiatori            
      // Integer division maps the pointer to a row: y = 47 gives row 2, and iY becomes 40, the top
      // of the highlight band. Below the last snippet the row number reaches oList.Count or more,
      // which the handlers check for.
      iLineaAttiva = iY / 20;  // la linea attiva...
      iY = iLineaAttiva * 20;
      Ridisegna();

        // parte il tQPopUpTooltip se si passa col mouse in Icona
        // tQPopUpTooltip gli passa il testo a seconda della linea attiva
        // l' oPoint serve a visualizzare il menu sotto il mouse!
        if (e.X > 6 && e.X < 18) {
            // timer2 starts only when the pointer enters the column, and leaving stops it, so the
            // tip needs a one-second hover with x between 7 and 17.
            if (!bTipAttivo) {
                timer2.Start();
                bTipAttivo = true;
                // rimedio per colpa di MoveForm()
                // posiziona il tip dove esso appare..
                oPoint = new System.Drawing.Point((base.Location.X + e.X) - 4, (base.Location.Y + e.Y) - 4);
            }
        }
        else {
            timer2.Stop();
            bTipAttivo = false;
        }

    }
// fine focus ======================

// focus ========================
    private void FrmList_MouseLeave(object sender, EventArgs e) {

        int iX = Control.MousePosition.X;
        int iY = Control.MousePosition.Y;
        
        // MousePosition and Location are both screen coordinates. The form closes only when the
        // pointer is really outside its rectangle, and the bottom 5 pixels count as outside.
        if ((iX > Location.X) && (iX < Location.X + this.Width) && (iY > Location.Y) && (iY < Location.Y + this.Height - 5)) { 
        }
        else {
            this.Close();
        }
        
        
        if ((iY > Location.Y) && (iY < Location.Y + this.Height - 5)) { 
        }
        else {
            this.Close();
        }

 }
// fine focus ======================
    // multi selezioni...
    private void FrmList1_MouseDown(object sender, MouseEventArgs e) { 
        switch (e.Button){
            case MouseButtons.Left:
            // The row is taken from iLineaAttiva set by the last MouseMove, so a click without a
            // prior move hits row 0. Selection is stored by text, so duplicate snippets are
            // highlighted together. Below the last row (or in an empty list) nothing happens.
            if (iLineaAttiva >= oList.Count) break;
            oListSelezionati.Add(oList[iLineaAttiva]);
            Ridisegna();
            break;
            case MouseButtons.Right:
            break;
            case MouseButtons.Middle:
            break;
        }
    }

    private void FrmList1_MouseUp(object sender, MouseEventArgs e) {
        // si mette in clip e chiude la finestra...
        switch (e.Button){
            case MouseButtons.Left:
            if (iLineaAttiva >= oList.Count) break;
            // A plain click copies the accumulated text followed by the row: Ctrl-click "a",
            // Ctrl-click "b", then click "c" gives "a\nb\nc".
            if ((!bCTRL) && (!bSHIFT)) {
            System.Windows.Forms.Clipboard.SetText(sStringaPIU + oList[iLineaAttiva]);
                Close();
            }
            else {
                // With both keys held the row is appended twice, once ending in "\n" and once in "
                // ". The clipboard is updated on every click and the form stays open.
                if (bCTRL) {
                    sStringaPIU = sStringaPIU + oList[iLineaAttiva] + "\n";
                }
                if (bSHIFT) {
                    sStringaPIU = sStringaPIU + oList[iLineaAttiva] + " ";
                }
                System.Windows.Forms.Clipboard.SetText(sStringaPIU);
            }
            break;
            case MouseButtons.Right:
            break;
            case MouseButtons.Middle:
            break;
        }      

    }

// focus ========================
    private void FrmList_KeyDown(object sender, KeyEventArgs e)
    {
       if (e.KeyCode == Keys.ShiftKey) {
        bSHIFT = true;
        // The UpArrow cursor marks accumulate mode for as long as a modifier is held.
        this.Cursor = System.Windows.Forms.Cursors.UpArrow;
       }
       if (e.KeyCode == Keys.ControlKey) {
        bCTRL = true;
        this.Cursor = System.Windows.Forms.Cursors.UpArrow;
       }
       
       if (bCTRL && e.KeyCode == Keys.Up) {
       }

       if (bCTRL && e.KeyCode == Keys.Down) {
       }
       
       if (bCTRL && e.KeyCode == Keys.V) {
       }
 
       if (bCTRL && e.KeyCode == Keys.Delete) {
       }
    
    }

    // Mono non registra le ShortcutKeys del menu contestuale: le passa qui
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
        // A matching menu item runs and the key counts as handled, so Ctrl+Up moves the row up and
        // Delete removes it; other keys go to the base handler.
        return oFast_TOOLS.EseguiScorciatoia(contextMenuStrip1, keyData) || base.ProcessCmdKey(ref msg, keyData);
    }

    private void FrmList_KeyUp(object sender, KeyEventArgs e)
    {
       if (e.KeyCode == Keys.ShiftKey) {
        bSHIFT = false;
        this.Cursor = System.Windows.Forms.Cursors.Arrow;
       }
       if (e.KeyCode == Keys.ControlKey) {
        bCTRL = false;
        this.Cursor = System.Windows.Forms.Cursors.Arrow;
       }
    }
// fine focus ======================


    private void OnResize(object sender, EventArgs e) {
        context.MaximumBuffer=new Size(this.Width + 1, this.Height + 1);
        if (grafx != null) {
            // The old buffer is disposed before a new one of the current size is allocated.
            grafx.Dispose();
            grafx = null;
        }
        using (Graphics oGraphics = this.CreateGraphics())
            grafx = context.Allocate(oGraphics,
                      new Rectangle(0,0, this.Width, this.Height));
        count = 6;
        DrawToBuffer(grafx.Graphics);
        this.Refresh();
    }

    /// <summary>
    /// The background, the highlight and the lines go to grafx.Graphics, and the text and numbers
    /// go to g. Every caller passes grafx.Graphics, so all of it lands in one buffer. Row n has its
    /// text at y = 2+20n and its separator line at y = 20+20n.
    /// </summary>
    private void DrawToBuffer(Graphics g) {
       oFast_Draw = new Fast_Draw(g);
       
       grafx.Graphics.FillRectangle(Brushes.White,
                  1, 1, this.Width - 2,
                  this.Height - 2);
       // la differenza di 27 del width... è per il ContextStrip
       grafx.Graphics.FillRectangle(Brushes.PaleTurquoise, 20, iY + 1
       , this.Width - 27, 18);

       int iy = 0; // incrementa lo spostamento della posizione dello spot
       int i = 1; // numera le linee 
       foreach (string s in oList) {
        // Selection is matched by text, so every row equal to a selected snippet is drawn bold in
        // dark blue at 11 points.
        if(oListSelezionati.Contains(s)) {
            oFont = new System.Drawing.Font("Verdana", 11, System.Drawing.FontStyle.Bold);
            oBrush = new System.Drawing.SolidBrush(System.Drawing.Color.DarkBlue);
        }
        else {
            oFont = new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Regular);
            oBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        }
       // Each row shows only what Fast_Text.EstraiFinoA returns for the snippet and "\n"; the dot
       // below marks snippets that contain a line feed.
       g.DrawString(oFast_Text.EstraiFinoA(s, "\n"), oFont, oBrush, 22, 2 + iy);
       oFont.Dispose();
       oBrush.Dispose();
       
       // cambio del pallino a luce accesa se la stringa contiene LF/c 
       if (s.Contains("\n")) {
           int iX = 2;
           // cambiato colore spot luce accesa
           oFast_Draw.FillCircle1(System.Drawing.Brushes.GreenYellow, iX + 5, 8 + iy, 12);
        }
       
       // Row numbers start at 1 and sit in the icon column, to the left of the vertical line at x
       // = 18.
       using (Font oFontNumero = new Font("Verdana", 6, FontStyle.Regular))
           g.DrawString(i.ToString(), oFontNumero, Brushes.DarkCyan,  
                        2, 1 + iy);
       using (Pen oPen = new System.Drawing.Pen(System.Drawing.Brushes.DarkTurquoise))
           grafx.Graphics.DrawLine(oPen, 5, 20 + iy, this.Width - 8, 20 + iy); 
        iy += 20;
        i++;
       } 
       using (Pen oPen = new System.Drawing.Pen(System.Drawing.Brushes.DarkTurquoise))
           grafx.Graphics.DrawLine(oPen, 18, 2, 18, this.Height - 2);
    }

    protected override void OnPaint(PaintEventArgs e) {
        // Only copies the buffer, so anything not drawn by DrawToBuffer never appears on screen.
        grafx.Render(e.Graphics);
    }
    
    public void Ridisegna() {
       // When rows are added or removed, changing Height raises Resize, and OnResize reallocates
       // the buffer before the draw below.
       this.Height = ((oList.Count - 1) * 20) + 22;
       DrawToBuffer(grafx.Graphics);
        // Rendering through the window handle shows the change at once, without waiting for a
        // paint message.
        if (bufferingMode == 2)
            using (Graphics oGraphics = System.Drawing.Graphics.FromHwnd(this.Handle))
                grafx.Render(oGraphics);
        else
            this.Refresh();
    }

// utilizza la lista per salvare gli appunti e le modifiche...
    private void SalvaLista() {
        // Rewrites the whole file from oList, with an Appunti root and one Stringa per snippet,
        // the same shape the constructor reads back. When the folder is missing it creates it and
        // calls itself again.
        if (Directory.Exists(sPercorso)) {
            System.Xml.XmlWriterSettings oXmlWriterSettings = new System.Xml.XmlWriterSettings();
            oXmlWriterSettings.Indent = true;
            oXmlWriterSettings.NewLineOnAttributes = true;
            // i caratteri non ammessi in XML (come i codici di controllo) vanno scritti come &#x..;
            oXmlWriterSettings.CheckCharacters = false;
            
            // XmlWriter.Create overwrites any existing file at this path.
            using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(sPercorso + "\\" + sFileAppunti, oXmlWriterSettings)) {
                xmlWriter.WriteStartDocument();

                xmlWriter.WriteStartElement("Appunti");
                foreach (string s in oList) {
                    xmlWriter.WriteElementString("Stringa", s);
                }

                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                xmlWriter.Flush();
                xmlWriter.Close();
            }
        }
        else {
            MessageBox.Show("Il file non è stato trovato!");
            // si prova a crearlo, e poi si salva
            System.IO.Directory.CreateDirectory(sPercorso);
            SalvaLista();
        }
    }

    /// <summary>
    /// The parameters hide the fields of the same name, so this writes oList to another file while
    /// the form's own file stays as it is.
    /// </summary>
    private void SalvaLista(string sPercorso, string sFileAppunti) {
        if (Directory.Exists(sPercorso)) {
            System.Xml.XmlWriterSettings oXmlWriterSettings = new System.Xml.XmlWriterSettings();
            oXmlWriterSettings.Indent = true;
            oXmlWriterSettings.NewLineOnAttributes = true;
            oXmlWriterSettings.CheckCharacters = false;

            using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(sPercorso + "\\" + sFileAppunti, oXmlWriterSettings)) {
                xmlWriter.WriteStartDocument();

                xmlWriter.WriteStartElement("Appunti");
                foreach (string s in oList) {
                    xmlWriter.WriteElementString("Stringa", s);
                }

                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                xmlWriter.Flush();
                xmlWriter.Close();
            }
        }
        else {
            MessageBox.Show("Il file non è stato trovato!");
            // si prova a crearlo, e poi si salva
            System.IO.Directory.CreateDirectory(sPercorso);
            SalvaLista(sPercorso, sFileAppunti);
        }

    }

// MENU CONTEXTUAL =======================================
    private void modificaToolStripMenuItem_Click(object sender, EventArgs e) {
        // contesto aperta da FrmModificaTesto...
        int iRiga = iLineaAttiva;
        if (iRiga >= oList.Count) return;
        // sTestoModifica is public so FrmModificaTesto can read and replace it; whatever it holds
        // after the modal dialog closes goes back into the same row.
        sTestoModifica = oList[iRiga];
        FrmModificaTesto frm = new FrmModificaTesto();
        // ShowDialog blocks until FrmModificaTesto closes, so the next lines read the value it
        // left in sTestoModifica.
        frm.ShowDialog();        
        // Removing and inserting at the same index replaces the row in place, so the row count
        // does not change.
        oList.RemoveAt(iRiga);
        oList.Insert(iRiga, sTestoModifica);

        SalvaLista();
        
        Ridisegna();
        
    }

    private void nuovoFileToolStripMenuItem_Click(object sender, EventArgs e) {
      SaveFileDialog SFD = new SaveFileDialog();
      SFD.InitialDirectory = sPercorso;
      SFD.Filter = "Files XML (*.xml)|*.xml";
       if(SFD.ShowDialog(this) == DialogResult.OK) {
           // The list becomes a single "VUOTO" entry and is saved only to the chosen file. The
           // form then closes, so the original file keeps its contents.
           oList.Clear();
           oList.Add("VUOTO");
           // The [0] and [1] results of EstraiPach_NomeFile are passed as the folder and the file
           // name.
           SalvaLista(oFast_Text.EstraiPach_NomeFile(SFD.FileName)[0], oFast_Text.EstraiPach_NomeFile(SFD.FileName)[1]);
           Close();
        }       
    }

    private void salvaConNomeToolStripMenuItem_Click(object sender, EventArgs e) {
      SaveFileDialog SFD = new SaveFileDialog();
      SFD.InitialDirectory = sPercorso;
      SFD.Filter = "Files XML (*.xml)|*.xml";
       if(SFD.ShowDialog(this) == DialogResult.OK) {
           // Writes the current list to the chosen file and closes; sPercorso and sFileAppunti
           // keep pointing at the original file.
           SalvaLista(oFast_Text.EstraiPach_NomeFile(SFD.FileName)[0], oFast_Text.EstraiPach_NomeFile(SFD.FileName)[1]);
           Close();
        }
  
    }

    private void incollaToolStripMenuItem_Click(object sender, EventArgs e) {
       string ssC = Clipboard.GetText();
       // An empty clipboard text adds nothing.
       if (ssC != "") {
        // The snippet goes after the hovered row: with 3 rows and row 1 hovered it lands at index
        // 2. On the last row, or below the list, it is appended.
        if (iLineaAttiva < oList.Count - 1) {
           oList.Insert(iLineaAttiva + 1, ssC);
        }
        else {
            oList.Add(ssC);
        }
        
        SalvaLista();

        Ridisegna();
      }
    }

    private void eliminaToolStripMenuItem_Click(object sender, EventArgs e) {
        // A single row is replaced by " " instead of removed, so the list, and therefore the file,
        // always keeps one entry.
        if (oList.Count == 1) {
            oList.Add(" ");
            oList.RemoveAt(0);
            SalvaLista();
            Ridisegna();
        }
        else {
            if (iLineaAttiva < 0 || iLineaAttiva >= oList.Count) return;
            oList.RemoveAt(iLineaAttiva);
            SalvaLista();
            Ridisegna();
        }
    }

    private void spostaSUToolStripMenuItem_Click(object sender, EventArgs e) {
        // Row 0 cannot move up. iLineaAttiva is not changed, so the highlight stays where it was
        // while the snippet moves one row up.
        if (iLineaAttiva > 0 && iLineaAttiva < oList.Count) {
            string sTemp =  oList[iLineaAttiva];
            oList.RemoveAt(iLineaAttiva);
            oList.Insert(iLineaAttiva - 1, sTemp);
            SalvaLista();
            Ridisegna();
        }
    }

    private void spostaGiùToolStripMenuItem_Click(object sender, EventArgs e) {
        // The last row cannot move down, and a pointer below the list fails this test as well.
        if (iLineaAttiva < oList.Count - 1 ) {
            string sTemp =  oList[iLineaAttiva];
            oList.RemoveAt(iLineaAttiva);
            oList.Insert(iLineaAttiva + 1, sTemp);
            SalvaLista();
            Ridisegna();
        }

    }
// FINE MENU CONTEXTUAL =======================================

    private void contextMenuStrip1_MouseLeave(object sender, EventArgs e) {
        // The context menu closes as soon as the pointer leaves it.
        contextMenuStrip1.Close();
    }

    private void timer1_Tick(object sender, EventArgs e) {
        // Runs only if MouseEnter did not stop timer1 within 2500 ms of Load.
        Close();
    }

    // tiip....

    private void timer2_Tick(object sender, EventArgs e) {
        // Stopping the timer opens the tip once per hover; bTipAttivo is cleared only after the
        // modal tip closes.
        timer2.Stop();
              // sotto l'ultima riga non c'è testo da mostrare
              if (iLineaAttiva >= oList.Count) {
                  bTipAttivo = false;
                  return;
              }
              FrmTip frm = new FrmTip();
              // The hovered snippet is split by Fast_Text.SplitStringInList and shown modally at
              // the point saved when the hover began.
              frm.oList =  oFast_Text.SplitStringInList(oList[iLineaAttiva]);
              frm.Location = oPoint;
              frm.ShowDialog();
              bTipAttivo = false;
    }

  }
}
