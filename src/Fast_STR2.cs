/*
 * Line-by-line editing operations for a RichTextBox. Each method reads the box's Lines, builds a
 * new list of strings, and passes it to Popola_richTextBox, which clears the box and replaces its
 * whole text, dropping any rich formatting. Duplica builds its lines from a template string
 * instead of from the box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Fast_Edit
{
    class Fast_STR2
    {
        private Fast_Text oFast_Text = new Fast_Text();




        //STRINGHE
        public void Popola_richTextBox(RichTextBox _richTextBox, List<string> _Lista)
        {
            // Joins the items with \n and then drops the last one, so ["a","b"] gives "a\nb" and
            // an empty list gives an empty box.
            string str = "";
            foreach (var item in _Lista)
            {
                str += item + "\n";
            }

            _richTextBox.Clear();
            _richTextBox.Text = str.Length > 0 ? str.Substring(0, str.Length - 1) : "";
        }

        public void Ribalta_richTextBox(RichTextBox _richTextBox)
        {
            List<string> nLista = new List<string>();

            //Carico le stringhe in ordine inverso
            foreach (string sStringa in _richTextBox.Lines)
            {
                // Inserting each line at index 0 reverses the order: a, b, c ends up as c, b, a.
                nLista.Insert(0, sStringa);
            }

            Popola_richTextBox(_richTextBox,nLista);


        }

        public void RimuoviSpaziInizio(RichTextBox _richTextBox)
        {
            string sStringa;
            List<string> nLista = new List<string>();

            foreach (string str in _richTextBox.Lines)
            {
                sStringa = str;
                // Only space characters are stripped; tabs and other whitespace stay.
                while(sStringa.StartsWith(" "))
	            {
                    sStringa = oFast_Text.RimuoviPrimoCh(sStringa);
	            }

                nLista.Add(sStringa);
            }
            Popola_richTextBox(_richTextBox, nLista);
        }

        public void RimuoviSpaziFine(RichTextBox _richTextBox)
        {
            string sStringa;
            List<string> nLista = new List<string>();

            foreach (string str in _richTextBox.Lines)
            {
                sStringa = str;
                // As in RimuoviSpaziInizio, only spaces are removed, here from the end.
                while(sStringa.EndsWith(" "))
	            {
                    sStringa = oFast_Text.RimuoviUltimoCh(sStringa);
	            }

                nLista.Add(sStringa);
            }
            Popola_richTextBox(_richTextBox, nLista);
        }

        public void RimuoviPrima(RichTextBox _richTextBox,string Delimitatore)
        {
            string sStringa;
            List<string> nLista = new List<string>();

            foreach (string str in _richTextBox.Lines)
            {
                sStringa = str;

                // Lines that do not contain the delimiter are kept unchanged.
                if (sStringa.Contains(Delimitatore))
                    sStringa = oFast_Text.EstraiDopoA(sStringa, Delimitatore);

                nLista.Add(sStringa);
            }
            Popola_richTextBox(_richTextBox, nLista);
        }

        public void RimuoviDopo(RichTextBox _richTextBox, string Delimitatore)
        {
            string sStringa;
            List<string> nLista = new List<string>();

            foreach (string str in _richTextBox.Lines)
            {
                sStringa = str;

                if (sStringa.Contains(Delimitatore))
                    sStringa = oFast_Text.EstraiFinoA(sStringa, Delimitatore);

                nLista.Add(sStringa);
            }
            Popola_richTextBox(_richTextBox, nLista);
        }

        public void RimuoviLineeVuote(RichTextBox _richTextBox)
        {
            List<string> nLista = new List<string>();

            foreach (string str in _richTextBox.Lines)
            {
                // Only truly empty lines are dropped; a line made only of spaces is kept.
                if(str != "")
                    nLista.Add(str);
            }
            Popola_richTextBox(_richTextBox, nLista);
        }

        public void InserisciPrefisso(RichTextBox _richTextBox,string Prefisso)
        {
            bool bConNumero = false;
            int iPrefisso = 1;
            List<string> nLista = new List<string>();

            // A prefix containing \1+ switches to numbering: Prefisso becomes the result of
            // EstraiDopoA on "+", and each line gets its 1-based number, that text and a tab, so
            // the third line x becomes "3" + Prefisso + "\t" + "x".
            if (Prefisso.Contains(@"\1+"))
            {
                Prefisso = oFast_Text.EstraiDopoA(Prefisso, "+");
                bConNumero = true;
            }

            foreach (string sStringa in _richTextBox.Lines)
            {
                if(bConNumero)
                { 
                    nLista.Add(iPrefisso + Prefisso + "\t" + sStringa);
                    iPrefisso++;
                }
                else
                {
                    // Without \1+ the prefix is prepended exactly as given, with no tab.
                    nLista.Add(Prefisso + sStringa);
                }
            }
            Popola_richTextBox(_richTextBox, nLista);
        }

        public void InserisciSuffisso(RichTextBox _richTextBox, string Suffisso)
        {
            List<string> nLista = new List<string>();

            foreach (string str in _richTextBox.Lines)
            {
                nLista.Add(str + Suffisso);
            }
            Popola_richTextBox(_richTextBox, nLista);
        }

        /// <summary>
        /// k counts up while it is below the decimal NumeroDiCopie, so 0 or less adds nothing and
        /// leaves the box untouched, while 2.5 gives three copies (k = 0, 1, 2).
        /// </summary>
        public void Duplica(RichTextBox _richTextBox, string stringa, decimal  NumeroDiCopie)
        {
            List<string> nLista = new List<string>();
            int iContatore = 1;

            //rippeto le l'operazione tante volte quanto è il numero delle copie
            for(int k = 0; k < NumeroDiCopie; k++)
            {
                // Each copy has \1+ replaced through SostituisciAconB by the counter, which starts
                // at 1 and only advances when the template contains \1+.
                if (stringa.Contains(@"\1+"))
                {
                    nLista.Add(oFast_Text.SostituisciAconB(stringa, @"\1+", iContatore.ToString()));
                    iContatore++;
                }
                else
                    nLista.Add(stringa);

                // The box is rewritten after each copy with the list built so far, so the last
                // call shows all copies.
                Popola_richTextBox(_richTextBox, nLista);
            }
        }

    }
}
