/*
 * Unit tests for the helper classes Fast_STR2, Fast_Text, Fast_INX, Fast_File and Fast_TOOLS. Each
 * fact calls the methods directly on fresh controls or on files in a temporary folder from
 * Aiuto.NuovaCartella. The expected values record how edge cases are handled: a missing separator
 * or marker, a count past the end of a string, or an absent folder or file. These mostly give back
 * the input, a fallback string, null, false or an empty result. Some file tests build paths with
 * backslashes and expect a tmp folder under the first logical drive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Fast_Edit.Tests
{
    public class StrumentiTest
    {
        [Fact]
        public void J14_StrumentiDiRigaSulRichTextBox()
        {
            Fast_STR2 o = new Fast_STR2();
            // The start text is an indented a, an empty line, b-c and an indented d; the first
            // three calls work line by line and give a, b-c, d.
            RichTextBox oBox = new RichTextBox { Text = "  a  \n\nb-c\n d" };
            o.RimuoviLineeVuote(oBox);
            o.RimuoviSpaziInizio(oBox);
            o.RimuoviSpaziFine(oBox);
            Assert.Equal("a\nb-c\nd", oBox.Text);
            // RimuoviPrima drops each line's text up to and including the dash, so b-c becomes c
            // while lines without a dash stay. Ribalta then reverses the line order, and
            // InserisciSuffisso appends to every line.
            o.RimuoviPrima(oBox, "-");
            o.Ribalta_richTextBox(oBox);
            o.InserisciSuffisso(oBox, "-;");
            Assert.Equal("d-;\nc-;\na-;", oBox.Text);
            // RimuoviDopo cuts from the semicolon onward, leaving the dash in place.
            o.RimuoviDopo(oBox, ";");
            o.InserisciPrefisso(oBox, "> ");
            Assert.Equal("> d-\n> c-\n> a-", oBox.Text);
            // The backslash-1-plus token in a prefix becomes a counter starting at 1, and a tab is
            // added after the prefix, giving 1., 2., 3. each followed by a tab.
            o.InserisciPrefisso(oBox, @"\1+.");
            Assert.Equal("1.\t> d-\n2.\t> c-\n3.\t> a-", oBox.Text);

            // A count of zero leaves the text unchanged.
            o.Duplica(oBox, "y", 0);
            Assert.Equal("1.\t> d-\n2.\t> c-\n3.\t> a-", oBox.Text);
            // With 2.5 the whole text is replaced by three lines, and the counter token numbers
            // them x1 to x3.
            o.Duplica(oBox, @"x\1+", 2.5m);
            Assert.Equal("x1\nx2\nx3", oBox.Text);
        }

        [Fact]
        public void J15_PercorsoENomeFile()
        {
            Fast_Text o = new Fast_Text();
            // Besides returning the name, the call stores the folder, without the trailing
            // backslash, in PachDelFile.
            Assert.Equal("p1.nc", o.EstraiNomeFileDaPach(@"C:\cnc\p1.nc"));
            Assert.Equal(@"C:\cnc", o.PachDelFile);
            string sCartella = Path.Combine(Path.GetTempPath(), "liste");
            // EstraiPach_NomeFile returns the folder and the name as a two-item array.
            Assert.Equal(new[] { sCartella, "nuove.xml" }, o.EstraiPach_NomeFile(Path.Combine(sCartella, "nuove.xml")));
            // senza separatore c'è solo il nome, non quello della chiamata prima
            Assert.Equal(new[] { "", "solo.xml" }, o.EstraiPach_NomeFile("solo.xml"));
        }

        [Fact]
        public void J15_RimuoviEstraiSostituisci()
        {
            Fast_Text o = new Fast_Text();
            // Removal calls stop at the string's edges: an empty string stays empty, removing 5
            // characters from ab gives an empty string, and only leading spaces are removed.
            Assert.Equal(new[] { "bc", "", "c", "", "a ", "ab" }, new[] {
                o.RimuoviPrimoCh("abc"), o.RimuoviPrimoCh(""), o.RimuoviPrimiXCh("abc", 2), o.RimuoviPrimiXCh("ab", 5),
                o.RimuoviSpaziIniziali("  a "), o.RimuoviUltimoCh("abc") });
            // The part from the colon inside the brackets, here space-colon-space Cut=2.5, is
            // dropped, while the colon in X:1 after the bracket stays.
            Assert.Equal("G1 [ comm.=FERRO ] X:1", o.RimuoviCommentoFANUC("G1 [ comm.=FERRO : Cut=2.5 ] X:1"));

            // Each extraction returns its whole input when the marker is absent, as with ab\ncd
            // without #, G01 without X, X[abY without ] and a without <b>. A point at the very
            // start, as in .b, also gives the whole string. EstraiFinoAlsecondo stops just before
            // the second separator.
            Assert.Equal(new[] { "a", ".b", "ab", "ab\ncd", "a;b", "5", "G01", "ab", "X[abY", "a" }, new[] {
                o.EstraiFinoAlPunto("a.b.c"), o.EstraiFinoAlPunto(".b"), o.EstraiFinoA("ab\ncd", "\n"), o.EstraiFinoA("ab\ncd", "#"),
                o.EstraiFinoAlsecondo("a;b;c", ";"), o.EstraiDopoA("G01 X5", "X"), o.EstraiDopoA("G01", "X"),
                o.EstraiTraAeB("X[ab]Y", "[", "]"), o.EstraiTraAeB("X[abY", "[", "]"), o.EstraiTraAeB("a", "<b>", "</b>") });

            // Every occurrence is replaced, not just the first.
            Assert.Equal("a..b..c", o.SostituisciAconB("a.b.c", ".", ".."));
            Assert.Equal("<a>nuovo</a>", o.SostituisciX_TraAeB("<a>vecchio</a>", "nuovo", "<a>", "</a>"));
            // A missing closing marker throws ArgumentOutOfRangeException instead of returning the
            // input.
            Assert.Throws<ArgumentOutOfRangeException>(() => o.SostituisciX_TraAeB("<a>senza fine", "n", "<a>", "</a>"));
            // The characters &, < and > and the curly opening quote become entities, while the
            // plain double quote is left as it is.
            Assert.Equal("a&amp;b&lt;c&gt;&quot;\"", o.SostituisciChSpecialiPerXML("a&b<c>“\""));
        }

        [Fact]
        public void J15_RibaltaEDividi()
        {
            Fast_Text o = new Fast_Text();
            Assert.Equal("cba", o.RibaltaStringa("abc"));
            // Characters are read backwards from the end until the separator, capped at the given
            // count: 99 stops at the backslash giving elif, and 2 gives el.
            Assert.Equal("elif", o.RibaltaStringaFinoA(@"C:\dir\file", '\\', 99));
            Assert.Equal("el", o.RibaltaStringaFinoA(@"C:\dir\file", '\\', 2));
            // The string is split on newline only, so the carriage return stays and the trailing
            // newline yields a final empty item.
            Assert.Equal(new List<string> { "a\r", "b", "" }, o.SplitStringInList("a\r\nb\n"));
        }

        [Fact]
        public void J16_TestoINXeHTML()
        {
            Fast_INX o = new Fast_INX();
            // CRLF becomes U+2029, the characters &, < and > are escaped, and the curly quote
            // becomes &quot;.
            Assert.Equal("a\u2029b &amp; &lt;c&gt; &quot;", o.ConvertiTXTinINX("a\r\nb & <c> “"));
            // Accented and typographic characters become entities or plain ASCII, with the
            // ellipsis turned into three points and the en dash into a hyphen; existing tags such
            // as <br> are kept.
            Assert.Equal("&egrave;&acute;&lsquo;...-<br>", o.ConvertiTXTinHTML("è’'…–<br>"));

            XmlDocument oXml = new XmlDocument();
            // Three txsr runs: bold underlined text with a paragraph separator and an accented
            // letter, a centred superscript, and an italic right-aligned subscript.
            oXml.LoadXml("<Story><txsr ptfs=\"c_Bold\" undr=\"b_t\"><pcnt>c_Ciao\u2029città</pcnt></txsr>"
                + "<txsr paln=\"e_cent\" posm=\"e_spsc\"><pcnt>c_2</pcnt></txsr>"
                + "<txsr ptfs=\"c_Italic\" posm=\"e_sbsc\" paln=\"e_rght\"><pcnt>c_x</pcnt></txsr></Story>");
            // Each run's c_ prefix is stripped and its attributes become tags. ptfs gives b or i,
            // undr gives u, posm gives sup or sub, and paln gives a p align tag written before the
            // others. U+2029 becomes <br>.
            Assert.Equal("<b><u>Ciao<br>citt&agrave;</u></b><p align=\"center\"><sup>2</sup><p align=\"right\"><i><sub>x</sub></i>",
                o.EstraiTesto(oXml.GetElementsByTagName("txsr")));
        }

        [Fact]
        public void J16_StiliDiParagrafo()
        {
            string sCartella = Aiuto.NuovaCartella();
            // Three paragraph styles, keyed by pnam, with Self as the value.
            File.WriteAllText(Path.Combine(sCartella, "doc.inx"), "<doc><psty pnam=\"c_Corpo testo\" Self=\"rc_uA\"/>"
                + "<psty pnam=\"c_1.1\" Self=\"rc_uB\"/><psty pnam=\"c_Altro\" Self=\"rc_uC\"/></doc>");
            Fast_INX o = new Fast_INX();
            Dictionary<string, string> dStili = o.EstraiParagraphStyles(sCartella, "doc.inx");
            Assert.Equal("rc_uA,rc_uB,rc_uC", string.Join(",", dStili["c_Corpo testo"], dStili["c_1.1"], dStili["c_Altro"]));
            // The Self values of c_Corpo testo and c_1.1, with rc_ turned into o_, fill
            // stileCorpoTesto and stileParagrafo. There is no table style here, so stileTabella is
            // empty.
            Assert.Equal(new[] { "o_uA", "o_uB", "" }, new[] { o.stileCorpoTesto, o.stileParagrafo, o.stileTabella });

            File.WriteAllText(Path.Combine(sCartella, "doppio.inx"), "<doc><psty pnam=\"c_1.1\"/><psty/></doc>");
            // A file whose second psty has no attributes makes the call throw ArgumentException.
            Assert.Throws<ArgumentException>(() => o.EstraiParagraphStyles(sCartella, "doppio.inx"));
        }
            [Fact]
        public void J17_LeggiEScriviFile()
        {
            Fast_File o = new Fast_File();
            // GetCurrentPath is the folder that holds the assembly.
            Assert.Equal(Path.GetDirectoryName(typeof(Fast_File).Assembly.Location), o.GetCurrentPath());
            string sCartella = Aiuto.NuovaCartella();
            string sSotto = sCartella + "\\sotto";
            // sotto does not exist yet; writing the text creates it and returns the text written,
            // and all three read methods then return that same text.
            Assert.Equal("uno\r\ndue", o.ScriviFileTXT("uno\r\ndue", sSotto, "a.txt"));
            Assert.Equal("uno\r\ndue", o.LeggiFileTXT(sSotto + "\\a.txt"));
            Assert.Equal("uno\r\ndue", o.LeggiFileTXT(sSotto, "a.txt"));
            Assert.Equal("uno\r\ndue", o.EstraiTestoDaFile(sSotto, "a.txt"));
            // LeggiFileTXT1 returns the file's lines as a list.
            Assert.Equal(new List<string> { "uno", "due" }, o.LeggiFileTXT1(sSotto, "a.txt"));
            // The list overload returns the literal sTesto on success.
            Assert.Equal("sTesto", o.ScriviFileTXT(new List<string> { "x", "y" }, sSotto, "b.txt"));
            Assert.Equal(new List<string> { "x", "y" }, o.LeggiFileTXT1(sSotto, "b.txt"));
            // ScriviSuFile turns à and ° into HTML entities, writes the converted text and returns
            // it.
            Assert.Equal("citt&agrave; 20&deg;", o.ScriviSuFile("città 20°", sSotto, "c.txt"));
            Assert.Equal("citt&agrave; 20&deg;", o.LeggiFileTXT(sSotto, "c.txt"));

            // gli errori danno un testo o null, senza eccezioni
            Assert.Equal("Fallito!", o.LeggiFileTXT(sSotto, "manca.txt"));
            Assert.Equal("Fallito!", o.EstraiTestoDaFile(sSotto, "manca.txt"));
            Assert.Null(o.LeggiFileTXT1(sSotto, "manca.txt"));
            // Unlike ScriviFileTXT with a string, these two calls do not create the missing
            // folder: ScriviSuFile answers with an empty string and the list overload with
            // Scrittura fallita!.
            Assert.Equal("", o.ScriviSuFile("x", sCartella + "\\manca", "d.txt"));
            Assert.Equal("Scrittura fallita!", o.ScriviFileTXT(new List<string> { "x" }, sCartella + "\\manca", "e.txt"));

            // Copies a.txt from sotto to the parent folder; a missing source file or a missing
            // target folder gives false.
            Assert.True(o.FileCopiaIncolla("a.txt", sSotto, sCartella));
            Assert.Equal("uno\r\ndue", o.LeggiFileTXT(sCartella, "a.txt"));
            Assert.False(o.FileCopiaIncolla("manca.txt", sSotto, sCartella));
            Assert.False(o.FileCopiaIncolla("a.txt", sSotto, sCartella + "\\manca"));
        }

        [Fact]
        public void J17_CartelleEFile()
        {
            Fast_File o = new Fast_File();
            string sCartella = Aiuto.NuovaCartella();
            // Each call returns a free name and the folder exists afterwards, so the second call
            // gets n (1).
            Assert.Equal(sCartella + "\\n", o.VerificaPath1(sCartella + "\\n"));
            Assert.Equal(sCartella + "\\n (1)", o.VerificaPath1(sCartella + "\\n"));
            File.WriteAllText(Path.Combine(sCartella, "a.xml"), "");
            File.WriteAllText(Path.Combine(sCartella, "b.TP"), "12345");

            Assert.Equal(new List<string> { "a.xml" }, o.EstraiFiles(sCartella, "*.xml"));
            // A missing folder gives null here, but an empty result from EstraiDirectories further
            // down.
            Assert.Null(o.EstraiFiles(sCartella + "\\manca", "*.xml"));
            ListView oLista = new ListView();
            // Without a pattern, every file is listed.
            o.EstraiFiles(oLista, sCartella);
            Assert.Equal(new[] { "a.xml", "b.TP" }, Testi(oLista.Items).OrderBy(s => s));
            o.EstraiFiles(oLista, sCartella + "\\manca", "*.xml");
            // A missing folder leaves a single warning item in the ListView.
            Assert.Equal(new[] { " Attenzione! la cartella selezionata non esiste!" }, Testi(oLista.Items));

            Assert.Equal(new[] { "n", "n (1)" }, o.EstraiDirectories(sCartella).OrderBy(s => s));
            Assert.Empty(o.EstraiDirectories(sCartella + "\\manca"));
            o.EstraiDirectories(oLista, sCartella, "*.*");
            // After two calls there are still four columns and one item per entry, so a call does
            // not add to what an earlier call left. ImageIndex is 0 for xml, 1 for TP and 2 for
            // folders. Column 1 shows 5 for b.TP, the five bytes written.
            o.EstraiDirectories(oLista, sCartella, "*.*");
            Assert.Equal(4, oLista.Columns.Count);
            Dictionary<string, ListViewItem> dRighe = oLista.Items.Cast<ListViewItem>().ToDictionary(r => r.Text);
            Assert.Equal(new[] { "a.xml", "b.TP", "n", "n (1)" }, dRighe.Keys.OrderBy(s => s));
            Assert.Equal(new[] { 0, 1, 2 }, new[] { dRighe["a.xml"].ImageIndex, dRighe["b.TP"].ImageIndex, dRighe["n"].ImageIndex });
            Assert.Equal("5", dRighe["b.TP"].SubItems[1].Text);
        }

        [Fact]
        public void J17_AlberoDelleCartelleESelezione()
        {
            Fast_File o = new Fast_File();
            string sCartella = Aiuto.NuovaCartella();
            TreeView oAlbero = new TreeView { Width = 100 };
            // Filling the tree widens it to 200 and adds one root per logical drive; the children
            // of the first root include tmp.
            o.EstraiDirectories(oAlbero, sCartella);
            Assert.Equal(200, oAlbero.Width);
            Assert.Equal(Directory.GetLogicalDrives(), Testi(oAlbero.Nodes));
            Assert.Contains("tmp", Testi(oAlbero.Nodes[0].Nodes));

            // l'espansione segue il percorso livello per livello
            oAlbero.Nodes.Clear();
            TreeNode oC = oAlbero.Nodes.Add(@"C:\");
            TreeNode oB = oC.Nodes.Add("A").Nodes.Add("B");
            oB.Nodes.Add("C").Nodes.Add("D").Nodes.Add("E");
            // The path is matched one level per node: D is selected and its ancestors, B included,
            // are expanded.
            o.EspanditreeView(oAlbero, @"C:\A\B\C\D");
            Assert.Equal("D", oAlbero.SelectedNode.Text);
            Assert.True(oB.IsExpanded);
            // X matches no child of A, so A stays expanded while B, expanded by the previous call,
            // is collapsed.
            o.EspanditreeView(oAlbero, @"C:\A\X");
            Assert.True(oC.Nodes[0].IsExpanded);
            Assert.False(oB.IsExpanded);
            // C: matches the drive node C:\, which becomes the selected node.
            o.EspanditreeView(oAlbero, @"C:");
            Assert.Equal(oC, oAlbero.SelectedNode);

            // Presses OK in the folder dialog as soon as it shows, so SelezionaPercorso returns
            // the folder it started from.
            Aiuto.QuandoAperto("DialogForm", f => ((Button)Aiuto.Campo(Aiuto.Campo(f, "owner"), "okButton")).PerformClick());
            Assert.Equal(sCartella, o.SelezionaPercorso(sCartella));
        }

        [Fact]
        public void J18_ComboBoxSenzaDoppioniEUniti()
        {
            Fast_TOOLS o = new Fast_TOOLS();
            ComboBox oCombo = new ComboBox();
            ToolStripComboBox oTSCombo = new ToolStripComboBox();
            foreach (string s in new[] { "a", "b", "a" })
            {
                // Adding a, b, a keeps two items, and Text ends on the last value added.
                o.AddElementoAl_cB(oCombo, s);
                o.AddElementoAl_tSCB(oTSCombo, s);
            }
            Assert.Equal("a", oCombo.Text);
            Assert.Equal("a", oTSCombo.Text);
            // The join puts the separator after every item, with a semicolon by default.
            Assert.Equal(new[] { "a;b;", "a|b|", "a;b;" },
                new[] { o.UnisciComboBox(oCombo), o.UnisciComboBox(oCombo, "|"), o.UnisciToolStripComboBox(oTSCombo) });
        }

        [Fact]
        public void J18_ListView()
        {
            Fast_TOOLS o = new Fast_TOOLS();
            ListView oLista = new ListView();
            // listViewInserisci adds four columns and four sample items.
            o.listViewInserisci(oLista);
            Assert.Equal(4, oLista.Columns.Count);
            Assert.Equal(new[] { "item1", "itemx", "item2", "item3" }, Testi(oLista.Items));
            o.listViewConfigura(oLista);
            Assert.True(oLista.CheckBoxes && oLista.FullRowSelect && oLista.LabelEdit && oLista.Sorting == SortOrder.Ascending);
            // The first call switches the view to List and the second switches it to Details.
            o.listViewVediLista_Dettagli(oLista);
            Assert.Equal(View.List, oLista.View);
            o.listViewVediLista_Dettagli(oLista);
            Assert.Equal(View.Details, oLista.View);

            List<string> oFiles = new List<string> { "a.xml", "b.txt", "c.xml.bak" };
            // The pattern *.xml keeps only names ending in .xml, so c.xml.bak is left out; each
            // call replaces the items rather than adding to them.
            o.PopolaListViewDaListaFiles(oLista, oFiles, "*.xml");
            Assert.Equal(new[] { "a.xml" }, Testi(oLista.Items));
            o.PopolaListViewDaListaFiles(oLista, oFiles, "*.*");
            Assert.Equal(3, oLista.Items.Count);
        }

        /// <summary>
        /// Texts of a TreeNode or ListViewItem collection, as an array for comparison.
        /// </summary>
        static string[] Testi(System.Collections.IEnumerable oElementi)
        {
            return oElementi.Cast<object>().Select(e => e is TreeNode ? ((TreeNode)e).Text : ((ListViewItem)e).Text).ToArray();
        }
    }
}
