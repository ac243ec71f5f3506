/*
 * UI tests for FormMain and its popups, driven through Aiuto. Each test makes a temporary folder
 * holding an Appunti.xml list and opens FormMain on it. It then opens a popup, sends it synthetic
 * mouse moves, clicks, key presses and shortcuts, and checks the clipboard, the rows in memory and
 * the list file on disk. The tests treat rows as 20 pixels tall, so y 5, 25 and 45 hit the first,
 * second and third row. Modal dialogs are answered by timers registered with QuandoAperto before
 * the action that opens them, since the action returns only once the dialog is closed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fast_Edit.Tests
{
    public class FormTest
    {
        [Fact]
        public void J1_FormMainElencaLeListeEApreIPopupAlPuntatore()
        {
            string sProgramma = new Fast_File().GetCurrentPath();
            // ApriFormMain sets sPathDate to the folder it is given. This first part therefore
            // checks the program folder path and that the program folder's own Appunti.xml holds
            // the single row VUOTO.
            Assert.Equal(sProgramma, Aiuto.ApriFormMain(sProgramma).sPathDate);
            Assert.Equal(new List<string> { "VUOTO" }, Aiuto.LeggiLista(sProgramma));

            string sCartella = Aiuto.NuovaCartella("uno");
            FormMain oMain = Aiuto.ApriFormMain(sCartella);
            Assert.Equal("Appunti.xml", oMain.sFile);
            Aiuto.ScriviLista(sCartella, "altra.xml", "due");
            ComboBox oCombo = (ComboBox)Aiuto.Campo(oMain, "comboBox1");
            // Opening the drop-down raises DropDown, which rebuilds the items, so altra.xml
            // appears even though it was written after the form opened; the rebuild also reselects
            // sFile.
            oCombo.DroppedDown = true;
            Assert.Equal(new[] { "altra.xml", "Appunti.xml" }, oCombo.Items.Cast<string>().OrderBy(s => s));
            Assert.Equal("Appunti.xml", oCombo.SelectedItem);
            oCombo.DroppedDown = false;
            // Setting SelectedItem raises SelectedIndexChanged, which copies the name into sFile.
            oCombo.SelectedItem = "altra.xml";
            Assert.Equal("altra.xml", oMain.sFile);

            foreach (string sBottone in new[] { "button1", "button2", "button3" })
                ((Button)Aiuto.Campo(oMain, sBottone)).PerformClick();
            // ApriFormMain disposes every other form, so FormMain comes first in OpenForms and the
            // three popups follow in the order they were opened.
            Form[] aPopup = Application.OpenForms.Cast<Form>().Skip(1).ToArray();
            Assert.Equal(new[] { typeof(FrmList1), typeof(FrmList2), typeof(FrmBianco) }, aPopup.Select(f => f.GetType()));
            // Each popup is placed 10 pixels up and left of the pointer, so the pointer lies
            // inside its bounds.
            Assert.All(aPopup, f => Assert.True(f.Bounds.Contains(Cursor.Position)));
            // The list popup reads altra.xml, the file now chosen, not Appunti.xml.
            Assert.Equal(new List<string> { "due" }, Aiuto.Righe(aPopup[0]));
        }

        [Fact]
        public void J2_ClicCopiaLaRigaEChiude()
        {
            Aiuto.ApriFormMain(Aiuto.NuovaCartella("uno", "due", "tre"));
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            // With three rows the client height is 3 * 20 - 20 + 22 = 62; J5 checks the same
            // formula with four rows.
            Assert.Equal(3 * 20 - 20 + 22, oLista.ClientSize.Height);
            // The wait is longer than the time after which J11 shows an unentered popup closing
            // itself, so the MouseEnter sent by Apri must be what keeps this one open.
            Aiuto.Attendi(2700);
            // sotto l'ultima riga il clic non fa nulla
            Clicca(oLista, 61);
            Assert.True(oLista.Visible);
            // y 47 falls in the third row, so its text goes to the clipboard and the popup closes.
            Clicca(oLista, 47);
            Assert.Equal("tre", Clipboard.GetText());
            Assert.True(oLista.IsDisposed);
        }

        [Fact]
        public void J2_FileMancanteAvvisaEMostraUnaListaVuota()
        {
            FormMain oMain = Aiuto.ApriFormMain(Aiuto.NuovaCartella());
            oMain.sFile = "mancante.xml";
            string sAvviso = null;
            // Registered before the click because the message box is modal; the timer still ticks
            // inside its message loop.
            Aiuto.QuandoAperto("MessageBoxForm", f => { sAvviso = (string)Aiuto.Campo(f, "msgbox_text"); f.Close(); });
            ((Button)Aiuto.Campo(oMain, "button1")).PerformClick();
            Assert.Equal("Il file non è stato trovato!", sAvviso);
            FrmList1 oLista = Application.OpenForms.OfType<FrmList1>().Single();
            // il programma continua, con il popup aperto e vuoto
            Aiuto.Attendi(500);
            Assert.False(oMain.IsDisposed);
            Assert.True(oLista.Visible);
            Assert.Empty(Aiuto.Righe(oLista));
        }

        [Fact]
        public void J3_CtrlEShiftRaccolgonoLeRighe()
        {
            Aiuto.ApriFormMain(Aiuto.NuovaCartella("uno", "due", "tre"));
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            Aiuto.Tasto(oLista, "KeyDown", Keys.ControlKey);
            // With Ctrl held, a click copies the row followed by a newline and leaves the popup
            // open.
            Clicca(oLista, 5);
            Assert.Equal("uno\n", Clipboard.GetText());
            Aiuto.Tasto(oLista, "KeyUp", Keys.ControlKey);
            Aiuto.Tasto(oLista, "KeyDown", Keys.ShiftKey);
            // With Shift held, the clicked row is appended followed by a space, and
            // oListSelezionati holds the rows picked so far.
            Clicca(oLista, 25);
            Assert.Equal("uno\ndue ", Clipboard.GetText());
            Assert.True(oLista.Visible);
            Assert.Equal(new List<string> { "uno", "due" }, (List<string>)Aiuto.Campo(oLista, "oListSelezionati"));
            Aiuto.Tasto(oLista, "KeyUp", Keys.ShiftKey);
            // With no modifier, the click appends the last row with no separator, giving uno,
            // newline, due tre, and closes the popup.
            Clicca(oLista, 45);
            Assert.Equal("uno\ndue tre", Clipboard.GetText());
            Assert.True(oLista.IsDisposed);
        }

        [Fact]
        public void J4_IlTipMostraTutteLeRigheEPoiSiChiude()
        {
            // The second row holds three lines, and the tip shows them as three separate entries.
            Aiuto.ApriFormMain(Aiuto.NuovaCartella("uno", "a\nb\nc"));
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            List<string> oTip = null;
            // The timer grabs the tip's rows while it is visible, because by the end of the wait
            // the tip has closed again.
            Aiuto.QuandoAperto("FrmTip", f => oTip = ((FrmTip)f).oList);
            Aiuto.Mouse(oLista, "MouseMove", 10, 25);
            Aiuto.Attendi(1500);
            Assert.Equal(new List<string> { "a", "b", "c" }, oTip);
            Assert.Empty(Application.OpenForms.OfType<FrmTip>());
        }

        [Fact]
        public void J5_IncollaSottoLaRigaAttivaOInFondo()
        {
            string sCartella = Aiuto.NuovaCartella("uno", "due");
            Aiuto.ApriFormMain(sCartella);
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            Clipboard.SetText("nuovo");
            // Hovering at y 5 makes the first row active, and Ctrl+V inserts the clipboard text
            // right below it and saves the file.
            Aiuto.Mouse(oLista, "MouseMove", 100, 5);
            Aiuto.Scorciatoia(oLista, Keys.Control | Keys.V);
            Assert.Equal(new List<string> { "uno", "nuovo", "due" }, Aiuto.LeggiLista(sCartella));
            Clipboard.SetText("fine");
            // y 45 is now the third row, due, which is the last one, so the menu paste lands at
            // the end. The active row stays at index 2, so the later paste also goes below due,
            // before fine.
            Aiuto.Mouse(oLista, "MouseMove", 100, 45);
            Aiuto.Clic(oLista, "incollaToolStripMenuItem");
            Assert.Equal(new List<string> { "uno", "nuovo", "due", "fine" }, Aiuto.LeggiLista(sCartella));
            // With four rows the height is 4 * 20 - 20 + 22 = 82, so the window grows with each
            // pasted row.
            Assert.Equal(4 * 20 - 20 + 22, oLista.Height);
            // un codice di controllo non ferma il salvataggio
            Clipboard.SetText("a\u0001b");
            Aiuto.Scorciatoia(oLista, Keys.Control | Keys.V);
            Assert.Equal(new List<string> { "uno", "nuovo", "due", "a\u0001b", "fine" }, Aiuto.LeggiLista(sCartella));
        }

        [Fact]
        public void J6_ModificaSostituisceLaRiga()
        {
            string sCartella = Aiuto.NuovaCartella("uno", "due");
            Aiuto.ApriFormMain(sCartella);
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            Aiuto.Mouse(oLista, "MouseMove", 100, 25);
            string sMostrato = null;
            // Registered before Ctrl+M; the asserts straight after the shortcut rely on the edit
            // window having been answered before the shortcut call returns.
            Aiuto.QuandoAperto("FrmModificaTesto", f =>
            {
                TextBox oTesto = (TextBox)Aiuto.Campo(f, "textBox1");
                sMostrato = oTesto.Text;
                oTesto.Text = "cambiato";
                ((Button)Aiuto.Campo(f, "button1")).PerformClick();
            });
            Aiuto.Scorciatoia(oLista, Keys.Control | Keys.M);
            // The editor received the active row's text, due, and OK wrote the new value back to
            // the row and to the file.
            Assert.Equal("due", sMostrato);
            Assert.Equal(new List<string> { "uno", "cambiato" }, Aiuto.LeggiLista(sCartella));

            // chiuso senza OK, la riga resta com'era
            Aiuto.QuandoAperto("FrmModificaTesto", f => f.Close());
            // Closing the editor without OK leaves the stored text as it was.
            Aiuto.Clic(oLista, "modificaToolStripMenuItem");
            Assert.Equal(new List<string> { "uno", "cambiato" }, Aiuto.LeggiLista(sCartella));
        }

        [Fact]
        public void J7_SpostaSuEGiuNonOltreIBordi()
        {
            string sCartella = Aiuto.NuovaCartella("uno", "due", "tre");
            Aiuto.ApriFormMain(sCartella);
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            Aiuto.Mouse(oLista, "MouseMove", 100, 25);
            // Ctrl+Up swaps the active second row with the one above it.
            Aiuto.Scorciatoia(oLista, Keys.Control | Keys.Up);
            Assert.Equal(new List<string> { "due", "uno", "tre" }, Aiuto.LeggiLista(sCartella));
            Aiuto.Mouse(oLista, "MouseMove", 100, 5);
            // Up on the first row changes nothing, and Down then swaps due and uno back.
            Aiuto.Scorciatoia(oLista, Keys.Control | Keys.Up);
            Aiuto.Scorciatoia(oLista, Keys.Control | Keys.Down);
            Assert.Equal(new List<string> { "uno", "due", "tre" }, Aiuto.LeggiLista(sCartella));
            Aiuto.Mouse(oLista, "MouseMove", 100, 45);
            // Moving the last row down leaves the rows unchanged.
            Aiuto.Clic(oLista, "spostaGiùToolStripMenuItem");
            Assert.Equal(new List<string> { "uno", "due", "tre" }, Aiuto.Righe(oLista));
        }

        [Fact]
        public void J8_EliminaLasciaAlmenoUnaRiga()
        {
            string sCartella = Aiuto.NuovaCartella("uno", "due");
            Aiuto.ApriFormMain(sCartella);
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            Aiuto.Mouse(oLista, "MouseMove", 100, 5);
            // Delete removes the active first row and saves the file.
            Aiuto.Scorciatoia(oLista, Keys.Delete);
            Assert.Equal(new List<string> { "due" }, Aiuto.LeggiLista(sCartella));
            Aiuto.Clic(oLista, "eliminaToolStripMenuItem");
            // Deleting the only remaining row leaves one row holding a single space, which is
            // written to the file as well.
            Assert.Equal(new List<string> { " " }, Aiuto.Righe(oLista));
            Assert.Contains("<Stringa> </Stringa>", File.ReadAllText(Path.Combine(sCartella, "Appunti.xml")));
        }

        [Fact]
        public void J9_NuovoFileHaUnaRigaVuotoEFinisceNelMenu()
        {
            string sCartella = Aiuto.NuovaCartella("uno");
            FormMain oMain = Aiuto.ApriFormMain(sCartella);
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            // Arms a timer that types the new path into the save dialog and presses Save.
            Aiuto.RispondiSalva(Path.Combine(sCartella, "nuova.xml"));
            Aiuto.Clic(oLista, "nuovoFileToolStripMenuItem");
            // A new list starts with the single row VUOTO, and the popup closes.
            Assert.Equal(new List<string> { "VUOTO" }, Aiuto.LeggiLista(sCartella, "nuova.xml"));
            Assert.True(oLista.IsDisposed);
            ComboBox oCombo = (ComboBox)Aiuto.Campo(oMain, "comboBox1");
            // The refresh on opening the drop-down makes the new file visible in FormMain.
            oCombo.DroppedDown = true;
            Assert.Contains("nuova.xml", oCombo.Items.Cast<string>());
        }

        [Fact]
        public void J10_SalvaConNomeScriveLeRigheNelNuovoFile()
        {
            string sCartella = Aiuto.NuovaCartella("uno", "due");
            Aiuto.ApriFormMain(sCartella);
            FrmList1 oLista = Aiuto.Apri(new FrmList1());
            Aiuto.RispondiSalva(Path.Combine(sCartella, "copia.xml"));
            // Save As writes the current rows to the chosen file and then closes the popup.
            Aiuto.Clic(oLista, "salvaConNomeToolStripMenuItem");
            Assert.Equal(new List<string> { "uno", "due" }, Aiuto.LeggiLista(sCartella, "copia.xml"));
            Assert.True(oLista.IsDisposed);
        }

        [Fact]
        public void J11_ListaCopiaMetteInCimaGliAppuntiESalvaAllaChiusura()
        {
            string sCartella = Aiuto.NuovaCartella();
            // appunti vuoti e nessuna lista: il popup si apre vuoto
            Clipboard.Clear();
            FormMain oMain = Aiuto.ApriFormMain(sCartella);
            ((Button)Aiuto.Campo(oMain, "button2")).PerformClick();
            // Lets pending messages run, showing that an empty clipboard and a missing Lista
            // Copia.xml close neither FormMain nor the popup.
            Aiuto.Attendi(500);
            Assert.False(oMain.IsDisposed);
            FrmList2 oVuota = Application.OpenForms.OfType<FrmList2>().Single(f => f.Visible);
            Assert.Empty(Aiuto.Righe(oVuota));
            // A click on the empty list must go through without failing.
            Aiuto.Mouse(oVuota, "MouseClick", 100, 1, MouseButtons.Left);

            Aiuto.ApriFormMain(sCartella);
            string[] aRighe = Enumerable.Range(1, 15).Select(i => "r" + i).ToArray();
            // Fifteen saved rows plus a new clipboard text: the popup shows the clipboard text on
            // top followed by the first 14 rows, so the list holds at most 15 rows.
            Aiuto.ScriviLista(sCartella, "Lista Copia.xml", aRighe);
            Clipboard.SetText("nuovo\nsu due righe");
            FrmList2 oLista = new FrmList2();
            oLista.Show();
            Assert.Equal(new[] { "nuovo\nsu due righe" }.Concat(aRighe.Take(14)), Aiuto.Righe(oLista));
            // senza il puntatore dentro si chiude da solo, e salva
            Aiuto.Attendi(2700);
            Assert.True(oLista.IsDisposed);
            // The popup that closed itself saved its 15 rows, with r15 dropped.
            Assert.Equal(15, Aiuto.LeggiLista(sCartella, "Lista Copia.xml").Count);

            // r3 is already in the list, so opening the popup again neither adds it nor moves it
            // to the top.
            Clipboard.SetText("r3");
            oLista = Aiuto.Apri(new FrmList2());
            Assert.Equal("nuovo\nsu due righe", Aiuto.Righe(oLista)[0]);
            Aiuto.Mouse(oLista, "MouseMove", 100, 5);
            // Deleting the first row leaves r1 to r14. A click on the second row then copies r2,
            // closes the popup and saves those 14 rows.
            Aiuto.Scorciatoia(oLista, Keys.Delete);
            Aiuto.Mouse(oLista, "MouseMove", 100, 25);
            Aiuto.Mouse(oLista, "MouseClick", 100, 25, MouseButtons.Left);
            Assert.Equal("r2", Clipboard.GetText());
            Assert.True(oLista.IsDisposed);
            Assert.Equal(aRighe.Take(14), Aiuto.LeggiLista(sCartella, "Lista Copia.xml"));
        }

        [Fact]
        public void J13_UtilityConverteGliAppunti()
        {
            Aiuto.ApriFormMain(Aiuto.NuovaCartella());
            Clipboard.SetText("a\r\nb\"c\\");
            FrmBianco oBianco = Aiuto.Apri(new FrmBianco());
            ((Button)Aiuto.Campo(oBianco, "button3")).PerformClick();
            Assert.Equal("\"a\\n\" +\r\n\"b\\\"c\\\\\"", Clipboard.GetText());
            Assert.True(oBianco.IsDisposed);

            Clipboard.SetText("x");
            oBianco = Aiuto.Apri(new FrmBianco());
            ((Button)Aiuto.Campo(oBianco, "button1")).PerformClick();
            // button1 builds a Replace statement that uses the clipboard text as the variable
            // name.
            Assert.Equal("x = x.Replace(\"\", \"\")", Clipboard.GetText());
        }

        /// <summary>
        /// A full click: the move first marks the row under the pointer, then the button is pressed
        /// and released.
        /// </summary>
        static void Clicca(FrmList1 oLista, int iY)
        {
            Aiuto.Mouse(oLista, "MouseMove", 100, iY);
            Aiuto.Mouse(oLista, "MouseDown", 100, iY, MouseButtons.Left);
            Aiuto.Mouse(oLista, "MouseUp", 100, iY, MouseButtons.Left);
        }
    }
}
