using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fast_Edit
{
    class Fast_Text
    {
        public const string INVIO = "\r\n";

        private int indice = 0;
        public string stringa = "";

        public string NomeFile = "";      //OutPar[1]
        public string PachDelFile = "";   //OutPar[0]

        private StringBuilder sb = new StringBuilder();

        public Fast_Text() { }


        //*** Funzione per estrarre Elementi    da una determinata stringa in ingresso.  ***
        //*** la stringa di ingresso deve essere di tipo: pachDelFile\NomeDelFileGCodeXML ***

        //Metodo di estrazione del "NomeFile" dato il DrivePach.
        public string EstraiNomeFileDaPach(string str)
        {
            // The path is reversed so IndexOf finds the last backslash. For "C:\cnc\p1.nc" the
            // reversed cut gives NomeFile "p1.nc" and PachDelFile "C:\cnc".
            // Without a backslash the whole text is the file name and the folder is empty.
            NomeFile = str;
            PachDelFile = "";
            str = RibaltaStringa(str);
            indice = str.IndexOf("\\");
            if (indice >= 0)
            {
                NomeFile = str.Substring(0, indice);
                NomeFile = RibaltaStringa(NomeFile);
                PachDelFile = str.Substring(indice + 1, (str.Length - 1) - indice);
                PachDelFile = RibaltaStringa(PachDelFile);
            }
            return (NomeFile);
        }


        //Metodo di estrazione del "NomeFile" e del "Drive Pach separati".
        public string[] EstraiPach_NomeFile(string str)
        {
            NomeFile = str;
            PachDelFile = "";
            str = RibaltaStringa(str);
            indice = str.IndexOf(System.IO.Path.DirectorySeparatorChar);
            if (indice >= 0)
            {
                NomeFile = str.Substring(0, indice);
                NomeFile = RibaltaStringa(NomeFile);
                PachDelFile = str.Substring(indice + 1, (str.Length - 1) - indice);
                PachDelFile = RibaltaStringa(PachDelFile);
            }
            // Order is fixed: index 0 is the folder, index 1 the file name.
            string[] OutPar = { PachDelFile, NomeFile };    //OutPar[0]+OutPar[1]
            return (OutPar);
        }



        //*** Funzioni per rimuovere elementi di formattazione.   ***

        //Funzione per la rimozione del primo carattere della stringa in ingresso.
        public string RimuoviPrimoCh(string str)
        {
            indice = str.Length;
            if (indice > 0)
            {
                stringa = str.Substring(1, indice - 1);
            }
            else
            {
                stringa = str;
            }
            return (stringa);
        }


        //Funzione per la rimozione del primo "i" caratteri della stringa in ingresso.
        public string RimuoviPrimiXCh(string str, int i)
        {
            if (str.Length > i)
                stringa = str.Substring(i, str.Length - i);
            else
                stringa = "";

            return (stringa);
        }


        //Funzione per la rimozione degli spazi iniziali di una stringa.
        public string RimuoviSpaziIniziali(string s)
        {
            // A null s throws here; only spaces are removed, not tabs.
            while (s.StartsWith(" "))
            {
                s = RimuoviPrimoCh(s);
            }
            return (s);
        }


        //Funzione per la rimozione dell'ultimo carattere della stringa in ingresso.
        public string RimuoviUltimoCh(string str)
        {
            indice = str.Length;
            if (indice > 0)
            {
                stringa = str.Substring(0, indice - 1);
            }
            else
            {
                stringa = str;
            }
            return (stringa);
        }


        //Funzione per la rimozione "dei commenti inseriti" nell'editor del G-CODE Fanuc.
        //  è una stringa del tipo: [ comm.=FERRO_C45 ; Cut=2.5 ]
        //  all'interno delle parentesi quadre "[]" viene eliminata
        //  la parte compresa tra i caratteri ":" e "]"
        public string RimuoviCommentoFANUC(string str)
        {
            bool te1 = false;
            bool te2 = false;

            stringa = "";
            foreach (char c in str)
            {
                if (c == '[') te1 = true;
                // Cutting starts only at a ':' seen after '['; a ':' outside brackets is kept.
                if (c == ':' & te1) te2 = true;
                if (c == ']')
                {
                    te1 = false;
                    te2 = false;
                }
                // The closing ']' is kept because the flags are cleared before this test, so
                // "[a:b]" becomes "[a]".
                if (!te2)
                    stringa += c;
            }
            return stringa;
        }



        //*** Funzioni per estrarre elementi specifici di formattazione.   ***

        //Funzione per estrapolare la stringa in ingresso fino al primo punto trovato "."
        public string EstraiFinoAlPunto(string str)
        {
            indice = str.IndexOf(".");
            // A '.' at index 0 is treated like no dot, so the whole string is returned.
            if (indice > 0)
            {
                stringa = str.Substring(0, indice);
            }
            else
            {
                stringa = str;
            }
            return (stringa);
        }


        //Funzione per estrapolare la stringa in ingresso fino ad "A" (tutta esclusa A) di qualunque carattere o stringa.
        public string EstraiFinoA(string str, string str_A)
        {
            indice = str.IndexOf(str_A);
            if (indice >= 0)
            {
                stringa = str.Substring(0, indice);
            }
            else
            {
                stringa = str;
            }
            return (stringa);
        }


        //Funzione per estrapolare la stringa in ingresso fino al secondo "A" compreso di qualunque carattere o stringa.
        public string EstraiFinoAlsecondo(string str, string str_A)
        {
            // If str_A is absent, each helper returns str unchanged and the result is str + str_A
            // + str, so callers should check for the marker first.
            string S_1 = EstraiFinoA(str, str_A);
            string S_2 = EstraiDopoA(str, str_A);
            string S_3 = EstraiFinoA(S_2, str_A);
            return (S_1 + str_A + S_3);
            
        }


        //Funzione per estrapolare la stringa in ingresso dopo "A" compreso di qualunque carattere o stringa.
        public string EstraiDopoA(string str, string str_A)
        {
            indice = str.IndexOf(str_A);
            if (indice >= 0)
            {
                // The result starts just past the first str_A; for "G01 X5" with "X" it is "5".
                stringa = str.Substring(indice + str_A.Length, (str.Length - (indice + str_A.Length)));
            }
            else
            {
                stringa = str;
            }
            return (stringa);
        }



        //Funzione per estrapolare la stringa in ingresso tra "A" e "B" compresi, cioè della stringa non restituisce il testo che è di formattazione
        public string EstraiTraAeB(string str, string str_A, string str_B)
        {
            int i1 = str.IndexOf(str_A);
            // If str_A is absent the whole string is returned.
            string s = i1 >= 0 ? str.Substring(i1 + str_A.Length) : str;
            int i2 = s.IndexOf(str_B) + i1 + str_A.Length;
            if (i1 >= 0 && s.IndexOf(str_B) >= 0)
            {
                // The length reduces to i2 - (i1 + str_A.Length), the text strictly between the
                // markers. For "X[ab]Y" with "[" and "]": i1 = 1, i2 = 4, result "ab".
                stringa = str.Substring(i1 + str_A.Length, (str.Length - (i1 + str_A.Length)) - (str.Length - i2));
            }
            else
            {
                stringa = str;
            }
            return (stringa);
        }



        //Funzioni per sostituire elementi specifici di formattazione in una stringa.
        //  "A" e "B" possono essere sia una singola lettera oppure la stringa intera
        public string SostituisciAconB(string str, string str_A, string str_B)
        {
            int i1;
            string t1 = "";     //primo pezzo
            string t2 = "";     //ultimo pezzo
            string N_stringa = "";    //questo è il tempo stringa
            i1 = str.IndexOf(str_A);
            // Searching always continues in the remaining tail t2, so text inserted as str_B is
            // never searched again and str_B may contain str_A. An empty str_A matches at index 0
            // forever and this loop never ends.
            while (i1 >= 0)
            {
                t1 = str.Substring(0, i1);
                t2 = str.Substring(i1 + str_A.Length, (str.Length - (i1 + str_A.Length)));
                N_stringa = N_stringa + t1 + str_B;
                str = t2;
                i1 = str.IndexOf(str_A);
            }
            stringa = N_stringa + str;
            return (stringa);
        }


        //Funzione per sostituire la parte "de la stringa compresa tra" 
        //  con "strNew".
        public string SostituisciX_TraAeB(string str, string strNew, string str_A, string str_B)
        {
            // Both markers are found from the start of str, so str_B must appear after the end of
            // str_A; a missing marker or a wrong order makes Substring throw.
            int i1 = str.IndexOf(str_A);
            int i2 = str.IndexOf(str_B);

            string t1 = str.Substring(0, i1 + str_A.Length);
            string t2 = str.Substring(i2, str.Length - i2);

            stringa = t1 + strNew + t2;

            return (stringa);
        }



        //Funzione di trasformazione per il formato XML, sostituisce i caratteri speciali.
        public string SostituisciChSpecialiPerXML(string str)
        {
            // '&' is replaced first so the '&' in the later entities is not escaped again.
            str = str.Replace("&", "&amp;");       //nel file xml non possono esistere caratteri & (sostituire con &amp;)
            str = str.Replace("<", "&lt;");        //nel file xml non possono esistere caratteri <
            str = str.Replace(">", "&gt;");        //nel file xml non possono esistere caratteri >
            // Only the typographic quote character is replaced here; a plain '"' is left
            // unchanged.
            str = str.Replace("“", "&quot;");    //nel file xml non possono esistere caratteri "
            return (str);
        }



        //Funzione di trasformazione ribalta caratteri, restituisce la stringa ribaltata.
        public string RibaltaStringa(string str)
        {
            string s = "";
            int i1 = str.Length;
            while (i1 > 0)
            {
                i1--;
                // Building by += copies the string on each step, so the time grows with the square
                // of the length for long lines.
                s += str.Substring(i1, 1);
            }
            return (s);
        }

        //Funzione di trasformazione ribalta caratteri, restituisce la stringa ribaltata fino ad un solo carattere incontrato.
        public string RibaltaStringaFinoA(string str, char ch, int MaxCh)
        {
            string s = "";
            char c1 = ' ';
            int i1 = str.Length;
            while (i1 > 0)
            {
                i1--;
                c1 = str[i1];
                // The stop character itself is not included in the result.
                if (c1 == ch)
                {
                    break;
                }
                // Stops once more than MaxCh characters from the end have been examined, so at
                // most MaxCh characters are returned; a MaxCh of 0 or less returns "".
                if (str.Length - i1 > MaxCh)
                {
                    break;
                }
                s += str.Substring(i1, 1);
            }
            return (s);
        }



        //Funzione di trasformazione per il formato List<string>
        public List<string> SplitStringInList(string str)
        {
            List<string> s1 = new List<string>();
            // Splitting only on '\n' leaves a trailing '\r' on each line of INVIO-ended text, and
            // a final newline gives one last empty item.
            string[] s2 = str.Split('\n');
            foreach (string s in s2)
            {
                s1.Add(s);
            }
            return s1;
        }
    }
}
