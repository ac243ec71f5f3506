/*
 * Converts text between plain form, the escaped form used inside an XML document, and HTML.
 * ConvertiTXTinINX escapes XML-special characters and turns line breaks into the character held in
 * InvioINX. EstraiTesto goes the other way: it wraps each text-run node in HTML tags chosen from
 * the node's attributes and passes the text through ConvertiTXTinHTML for entity replacement.
 * EstraiParagraphStyles loads a file, maps each psty element's pnam to its Self value, and fills
 * the public stile fields as a side effect, so those fields stay empty until it has been called.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Fast_Edit
{
    class Fast_INX
    {
        /// <summary>
        /// Helper whose RimuoviPrimiXCh is applied to every text run in EstraiTesto.
        /// </summary>
        private Fast_Text oFast_Text = new Fast_Text();
        //STILI
        public string stileTitoloCapitolo = "";
        /// <summary>
        /// This and the other stile fields, including stileTitoloCapitolo above, start empty and
        /// are set by EstraiParagraphStyles from the Self value of the psty whose pnam matches; a
        /// name absent from the file leaves its field empty.
        /// </summary>
        public string stileParagrafo = "";
        public string stileSottoParagrafo = "";
        public string stileCorpoTesto = "";
        public string stileRientro = "";
        public string stileRientro1 = "";
        public string stileRientro2 = "";
        public string stileTabella = "";
        public string stileAttenzione_Nota = "";
        public string stileAttenzione = "";
        public string stileAttenzioneRientro = "";
        /// <summary>
        /// A one-character string built from char code 8233; ConvertiTXTinINX writes it for each
        /// line break and EstraiTesto turns it back into &lt;br&gt;.
        /// </summary>
        string InvioINX = "" + Convert.ToChar(8233);

        /// <summary>
        /// Example: "a &lt; b &amp; c\r\n" becomes "a &amp;lt; b &amp;amp; c" followed by InvioINX.
        /// </summary>
        public string ConvertiTXTinINX( string  str)
        {
            //Gestione caratteri Speciali che fanno casino ---------------
            str = str.Replace("\r\n", "\n");
            // \r\n was reduced to \n just above, so a Windows line break becomes one InvioINX
            // rather than two.
            str = str.Replace("\n", InvioINX);
            //sostituisco la e commerciale
            str = str.Replace("&", "&amp;");//&amp;
            //sostituisco il > e il <
            str = str.Replace("<", "&lt;");
            // & is escaped above, before < and >, so the & in the &lt; and &gt; produced here is
            // not escaped a second time.
            str = str.Replace(">", "&gt;");
            //Sostituisco le virgolette
            str = str.Replace("“", "&quot;");//&quot;

            // Only the opening curly quote becomes &quot;. Straight quotes and the closing curly
            // quote pass through unchanged.
            return str;

        }

        /// <summary>
        /// Replaces accented letters and typographic symbols with named HTML entities, one Replace
        /// per character. It does not escape &amp;, &lt; or &gt;, so tags that EstraiTesto has
        /// already inserted, and entities already in the text, pass through unchanged; é becomes
        /// &amp;eacute;.
        /// </summary>
        public string ConvertiTXTinHTML(string str)
        {
            //Gestione caratteri Speciali che fanno casino ---------------

            str = str.Replace("&apos;","&acute;");//’
            // Both the &apos; entity on the line above and the right single curly quote become
            // &acute;.
            str = str.Replace("’","&acute;");//’
            str = str.Replace("Á","&Aacute;");//Á
            str = str.Replace("á","&aacute;");//á
            str = str.Replace("Â","&Acirc;");//Â
            str = str.Replace("â","&acirc;");//â
            str = str.Replace("Æ","&AElig;");//Æ
            str = str.Replace("æ","&aelig;");//æ
            str = str.Replace("À","&Agrave;");//À
            str = str.Replace("à","&agrave;");//à
            str = str.Replace("Å","&Aring;");//Å
            str = str.Replace("å","&aring;");//å
            str = str.Replace("Ã","&Atilde;");//Ã
            str = str.Replace("ã","&atilde;");//ã
            str = str.Replace("Ä","&Auml;");//Ä
            str = str.Replace("ä","&auml;");//ä
            str = str.Replace("Ç","&Ccedil;");//Ç
            str = str.Replace("ç","&ccedil;");//ç
            str = str.Replace("È","&Egrave;");//È
            str = str.Replace("è","&egrave;");//è
            str = str.Replace("Ê","&Ecirc;");//Ê
            str = str.Replace("ê","&ecirc;");//ê
            str = str.Replace("É","&Eacute;");//É
            str = str.Replace("é","&eacute;");//é
            str = str.Replace("Ë","&Euml;");//Ë
            str = str.Replace("ë","&euml;");//ë
            str = str.Replace("Í","&Iacute;");//Í
            str = str.Replace("í","&iacute;");//í
            str = str.Replace("Î","&Icirc;");//Î
            str = str.Replace("î","&icirc;");//î
            str = str.Replace("Ì","&Igrave;");//Ì
            str = str.Replace("ì","&igrave;");//ì
            str = str.Replace("Ï","&Iuml;");//Ï
            str = str.Replace("ï","&iuml;");//ï
            str = str.Replace("Ñ","&Ntilde;");//Ñ
            str = str.Replace("ñ","&ntilde;");//ñ
            str = str.Replace("Ó","&Oacute;");//Ó
            str = str.Replace("ó","&oacute;");//ó
            str = str.Replace("Ô","&Ocirc;");//Ô
            str = str.Replace("ô","&ocirc;");//ô
            str = str.Replace("Ò","&Ograve;");//Ò
            str = str.Replace("ò","&ograve;");//ò
            str = str.Replace("Ø","&Oslash;");//Ø
            str = str.Replace("ø","&oslash;");//ø
            str = str.Replace("Õ","&Otilde;");//Õ
            str = str.Replace("õ","&otilde;");
            str = str.Replace("Ö","&Ouml;");//Ö
            str = str.Replace("ö","&ouml;");//ö
            str = str.Replace("Ú","&Uacute;");//Ú
            str = str.Replace("ú","&uacute;");//ú
            str = str.Replace("Û","&Ucirc;");//Û
            str = str.Replace("û","&ucirc;");//û
            str = str.Replace("Ù","&Ugrave;");//Ù
            str = str.Replace("ù","&ugrave;");//ù
            str = str.Replace("Ü","&Uuml;");//Ü
            str = str.Replace("ü","&uuml;");//ü
            str = str.Replace("Ý","&Yacute;");//Ý
            str = str.Replace("ý","&yacute;");//ý
            str = str.Replace("ÿ","&yuml;");//ÿ
            str = str.Replace("º","&ordm;");
            //apici alti/bassi e doppi apici alti/bassi
            str = str.Replace("“", "&ldquo;");
            str = str.Replace("”", "&rdquo;");
            // The straight apostrophe becomes &lsquo;, a left single quote, wherever it appears.
            str = str.Replace("'", "&lsquo;");
            str = str.Replace("°","&deg;");
            str = str.Replace("÷","&divide;");
            str = str.Replace("¼","&frac14;");
            str = str.Replace("½","&frac12;");
            str = str.Replace("¾","&frac34;");
            str = str.Replace("²","&sup2;");
            str = str.Replace("³","&sup3;");
            str = str.Replace("µ","&micro;");
            str = str.Replace("±","&plusmn;");
            // The ellipsis and the en dash become plain ASCII rather than entities: … turns into
            // three dots and – into a hyphen.
            str = str.Replace("…","...");
            str = str.Replace("–","-");

            return str;

        }

        /// <summary>
        /// Builds one HTML string by concatenating the result for each node in order. Every node
        /// must be an element with at least one child, because Attributes is read without a null
        /// check and the text comes from FirstChild. An empty list returns "".
        /// </summary>
        public  string EstraiTesto(XmlNodeList nTesto)
        {
            string sProp_P = "";
            string sProp_C = "";
            string sProp_C_Close = "";
            string sTestoFinale = "";
            string sProprieta = "";

            foreach (XmlNode xnode in nTesto)
            {
                // The tag buffers are reset per node, so formatting never carries from one run
                // into the next.
                sProp_P = "";
                sProp_C = "";
                sProp_C_Close = "";

                XmlAttributeCollection xAttributes = xnode.Attributes;

                //Ciclo Attributi 
                for (int i1 = 0; i1 < xAttributes.Count; i1++)
                {
                    // Each recognised character attribute appends an opening tag to sProp_C and
                    // prepends the matching closing tag to sProp_C_Close, so tags close in reverse
                    // order: undr b_t then ptfs c_Bold gives <u><b> … </b></u>. Paragraph
                    // attributes (paln, inbl) overwrite sProp_P instead, so when both are present
                    // the later one wins.
                    switch (xAttributes[i1].Name)
                    {
                        case "prst":
                            sProprieta = xAttributes[i1].Value;
                            break;
                        case "undr":
                            //Sottolineato
                            switch (xAttributes[i1].Value)
                            {
                                // Only b_t produces underline; any other value adds nothing.
                                case "b_t":

                                    sProp_C += "<u>";
                                    sProp_C_Close = "</u>" + sProp_C_Close;
                                    break;
                                default:
                                    break;
                            }

                            break;
                        case "ptfs":
                            //Grassetto
                            switch (xAttributes[i1].Value)
                            {
                                case "c_Bold":

                                    sProp_C += "<b>";
                                    sProp_C_Close = "</b>" + sProp_C_Close;
                                    break;
                                case "c_Italic":

                                    sProp_C += "<i>";
                                    sProp_C_Close = "</i>" + sProp_C_Close;
                                    break;
                                case "c_Bold Italic":

                                    sProp_C += "<b><i>";
                                    sProp_C_Close = "</i></b>" + sProp_C_Close;
                                    break;
                                case "e_cjst":

                                    break;

                                default:
                                    break;
                            }
                            break;
                        case "paln":
                            switch (xAttributes[i1].Value)
                            {
                                case "e_left":

                                    sProp_P = "<p align=\"left\">";
                                    break;
                                case "e_cent":

                                    sProp_P = "<p align=\"center\">";
                                    break;
                                case "e_rght":

                                    sProp_P = "<p align=\"right\">";
                                    break;
                                case "e_ljst":

                                    // e_ljst and e_full both map to justify, while e_cjst below
                                    // maps to center.
                                    sProp_P = "<p align=\"justify\">";
                                    break;
                                case "e_full":

                                    sProp_P = "<p align=\"justify\">";
                                    break;
                                case "e_cjst":

                                    sProp_P = "<p align=\"center\">";
                                    break;

                                default:
                                    break;
                            }

                            break;
                        case "inbl":

                            switch (xAttributes[i1].Value)
                            {
                                case "U_0":

                                    // inbl with U_0 centres the paragraph and overrides any paln
                                    // alignment read earlier for this node.
                                    sProp_P = "<p align=\"center\">";


                                    break;
                                default:
                                    break;
                            }

                            break;
                        case "posm":
                            switch (xAttributes[i1].Value)
                            {
                                case "e_spsc":
                                    //Blasonature SUP
                                    sProp_C += "<sup>";
                                    sProp_C_Close = "</sup>" + sProp_C_Close;

                                    break;
                                case "e_sbsc":
                                    //Blasonature INF
                                    sProp_C += "<sub>";
                                    sProp_C_Close = "</sub>" + sProp_C_Close;
                                    break;

                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Only the first child's inner XML is taken; any later children of the node are
                // not read.
                string sTesto = xnode.FirstChild.InnerXml;

                sTesto = oFast_Text.RimuoviPrimiXCh(sTesto,2);
                // InvioINX characters become <br>, reversing what ConvertiTXTinINX produces for
                // line breaks.
                sTesto = sTesto.Replace(InvioINX, "<br>");
                // The e_SClB and e_SBlt markers become c_<br> and c_•, keeping the c_ in front.
                sTesto = sTesto.Replace("e_SClB", "c_<br>");
                sTesto = sTesto.Replace("e_SBlt", "c_•");


                //Funzione che sostituisce caratteri speciali con entità HTML
                sTesto = ConvertiTXTinHTML(sTesto);
                
                // Entity conversion ran after the tags were added, which works because
                // ConvertiTXTinHTML leaves < and > untouched. The output order is paragraph tag,
                // character tags, text, closing character tags: paln e_cent with ptfs c_Italic and
                // the text x gives <p align="center"><i>x</i>.
                sTestoFinale = sTestoFinale + sProp_P + sProp_C + sTesto + sProp_C_Close;

            }
            return sTestoFinale;

        }

        /// <summary>
        /// Loads the file at sPercorso + "\" + sNomeFileINX and returns a map from each psty
        /// element's pnam attribute to its Self attribute; Load throws if the file is missing or is
        /// not well-formed XML.
        /// </summary>
        public Dictionary<string, string> EstraiParagraphStyles(string sPercorso, string sNomeFileINX)
        {
            Dictionary<string, string> dNomeStile = new Dictionary<string, string>();
            string sNome = "", sDescrizionesNomeStile = "";

            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external resources such as a DTD are not fetched while loading.
            xDoc.XmlResolver = null;
            xDoc.Load(sPercorso + @"\" + sNomeFileINX);
            // GetElementsByTagName finds psty elements at any depth, in document order.
            XmlNodeList nStile = xDoc.GetElementsByTagName("psty");

            foreach (XmlNode xnode1 in nStile)
            {
                XmlAttributeCollection xAttributes = xnode1.Attributes;
                //Ciclo Attributi nome
                for (int i1 = 0; i1 < xAttributes.Count; i1++)
                {
                    // sNome and sDescrizionesNomeStile are declared outside the loop and never
                    // reset, so a psty without pnam or Self keeps the value read from the previous
                    // element.
                    if (xAttributes[i1].Name == "pnam")
                    {
                        sNome = xAttributes[i1].Value;
                    }

                    if (xAttributes[i1].Name == "Self")
                    {      
                        sDescrizionesNomeStile = xAttributes[i1].Value;
                    }
                }
                // Dictionary.Add throws ArgumentException if two psty elements share a pnam, so
                // names must be unique. The map stores Self as read, before the rewrite on the
                // next line.
                dNomeStile.Add(sNome, sDescrizionesNomeStile);

                // Every rc_ in Self becomes o_ in the value given to the stile fields below; the
                // dictionary keeps the original.
                sDescrizionesNomeStile = sDescrizionesNomeStile.Replace(@"rc_", @"o_");

                // Names are compared exactly, case and spaces included, and ~sep~ is part of the
                // literal name c_Attenzione~sep~Nota.
                if (sNome.Equals("c_1 Titolo Capitolo")) stileTitoloCapitolo = sDescrizionesNomeStile;
                if (sNome.Equals("c_1.1")) stileParagrafo = sDescrizionesNomeStile;
                if (sNome.Equals("c_1.1.1")) stileSottoParagrafo = sDescrizionesNomeStile;
                if (sNome.Equals("c_Corpo testo")) stileCorpoTesto = sDescrizionesNomeStile;
                if (sNome.Equals("c_Rientro")) stileRientro = sDescrizionesNomeStile;
                if (sNome.Equals("c_Rientro1")) stileRientro1 = sDescrizionesNomeStile;
                if (sNome.Equals("c_Rientro2")) stileRientro2 = sDescrizionesNomeStile;
                if (sNome.Equals("c_Tabella")) stileTabella = sDescrizionesNomeStile;
                if (sNome.Equals("c_Attenzione~sep~Nota")) stileAttenzione_Nota = sDescrizionesNomeStile;
                if (sNome.Equals("c_Attenzione")) stileAttenzione = sDescrizionesNomeStile;
                if (sNome.Equals("c_Attenzione rientro")) stileAttenzioneRientro = sDescrizionesNomeStile;



            }

            return dNomeStile;
        }


    }
}
