/*
 * Wraps file-system and WinForms helpers: folder picking, reading and writing text files, listing
 * files and folders, and filling ListView and TreeView controls from the disk. The class has no
 * fields, so each method works only from its arguments. For the TreeView, EstraiDirectories adds
 * one root per logical drive and calls AddDirectories to load one level of subfolders under it. It
 * then calls EspanditreeView, which expands and selects the nodes that match a path. The text
 * readers and writers catch exceptions around the stream and report failure through return values
 * such as "Fallito!", "Scrittura fallita!", null or an empty string.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Fast_Edit
{
    internal class Fast_File
    {
        /// <summary>
        /// Opens a folder picker starting at sPercorsoDiPartenza, or at C:\ when that is empty, and
        /// returns the folder chosen. On Cancel it returns the starting path unchanged, so an empty
        /// input comes back empty rather than as C:\. A null input throws on .Length.
        /// </summary>
        public string SelezionaPercorso(string sPercorsoDiPartenza)
        {
            FolderBrowserDialog oFolderBrowserDialog = new FolderBrowserDialog();

            // With this button hidden, the dialog offers no way to create a folder, only to pick
            // one.
            oFolderBrowserDialog.ShowNewFolderButton = false;
            if (sPercorsoDiPartenza.Length > 0)
            {
                oFolderBrowserDialog.SelectedPath = sPercorsoDiPartenza;
            }
            else
            {
                oFolderBrowserDialog.SelectedPath = @"C:\";
            }

            if (oFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sPercorsoDiPartenza = oFolderBrowserDialog.SelectedPath;
            }

            return sPercorsoDiPartenza;
        }

        /// <summary>
        /// Takes the full path of the executing assembly's first module file and strips the file
        /// name from it.
        /// </summary>
        public string GetCurrentPath()
        {
            //  Return the folder of this programs
            Module eModule = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0];
            return System.IO.Path.GetDirectoryName(eModule.FullyQualifiedName);
        }

        /// <summary>
        /// Creates and returns a folder that did not exist before: Path itself if it is free,
        /// otherwise Path + " (1)", " (2)" and so on, up to the first free number. Example: with
        /// C:\Dati and C:\Dati (1) already present, it creates and returns C:\Dati (2). The loop
        /// ends only by creating a folder, so an error from CreateDirectory reaches the caller.
        /// </summary>
        public string VerificaPath1(string Path)
        {
            string s1 = Path;
            int i = 0;
            while (true)
            {
                if (!Directory.Exists(s1))
                {
                    Directory.CreateDirectory(s1);
                    return s1;
                }
                i++;
                // Each candidate is built from the original Path, so suffixes replace one another
                // instead of piling up.
                s1 = Path + " (" + i + ")";
            }

        }

        /// <summary>
        /// Runs a fixed sequence on the hard-coded folder C:\Cartella: it reads the parts of a
        /// sample FileInfo and looks for a free "\_MD Backup" name. It then walks the subfolders
        /// without acting on them, passes each file to File.Copy and finally calls File.Delete on
        /// each file in a second listing. Nothing is caught, so any error ends the method at that
        /// step, and all computed values stay local.
        /// </summary>
        public void Esempi_Directory_File()
        {
            int i = 1;
            string Path = @"\_MD Backup";
            string PercorsoCartella = @"C:\Cartella";

            //-------------------------------------

            string sDocDaCancellare;
            string sDocDaCopiare;
            string sPercorsoSalvataggio;

            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            //-------------------------------------

            FileInfo FI = new FileInfo(@"C:\Fast-Edit\Manuali.txt");
            // sPerco is overwritten three times. For C:\Fast-Edit\Manuali.txt the values are
            // C:\Fast-Edit, then Manuali.txt, then .txt, and only .txt remains.
            string sPerco = FI.DirectoryName;
            sPerco = FI.Name;
            sPerco = FI.Extension;

            //--------------------------------------
            DirectoryInfo di = new DirectoryInfo(PercorsoCartella);
            if (di.Exists)
            {
                // Trace: if C:\Cartella\_MD Backup exists, Path becomes \_MD Backup (1) and i
                // becomes 2; if that exists too, Path becomes \_MD Backup (2), and so on until a
                // name is free. Nothing is created here.
                while (Directory.Exists(PercorsoCartella + Path))
                {
                    Path = @"\_MD Backup (" + i + ")";
                    i++;
                }
            }
            //-------------------------------------
            string[] sDirectoriesC = Directory.GetDirectories(PercorsoCartella);
            foreach (string s in sDirectoriesC)
            {
            }

            sDocDaCancellare = "";
            sDocDaCopiare = "";
            sPercorsoSalvataggio = "";
            string[] sDoc = Directory.GetFiles(PercorsoCartella);
            foreach (string s in sDoc)
            {
                sDocDaCancellare = s;
                sDocDaCopiare = s;
                File.Copy(sDocDaCopiare, sPercorsoSalvataggio, true);
            }
            // The folder is listed again, so the deletion pass works on the files present after
            // the copy pass.
            sDoc = Directory.GetFiles(PercorsoCartella);
            foreach (string s in sDoc)
            {
                sDocDaCancellare = s;
                File.Delete(s);
            }



        }

        /// <summary>
        /// Copies sFile from sPathOrigine to the same name in sPathDestinazione, overwriting any
        /// file already there. It returns true only when the copy ran; a missing destination folder
        /// or source file gives false without touching the disk. Errors from File.Copy itself are
        /// not caught and reach the caller.
        /// </summary>
        public bool FileCopiaIncolla(string sFile, string sPathOrigine, string sPathDestinazione)
        {
            bool bRisultato = false;
            if (Directory.Exists(sPathDestinazione))
            {
                if (File.Exists(sPathOrigine + "\\" + sFile))
                {
                    File.Copy(sPathOrigine + "\\" + sFile, sPathDestinazione + "\\" + sFile, true);
                    bRisultato = true;
                }
            }

            return bRisultato;
        }

        /// <summary>
        /// Returns the whole file as one string, decoded by StreamReader's default (UTF-8 unless a
        /// byte order mark says otherwise). Any failure, including a missing file or a null path,
        /// returns "Fallito!". A file whose content is exactly that word therefore reads the same
        /// as a failure.
        /// </summary>
        public string LeggiFileTXT(string sPercorsoFileCompleto)
        {
            string oStringa = "";
            try
            {
                using (StreamReader sr = new StreamReader(sPercorsoFileCompleto))
                {
                    oStringa = sr.ReadToEnd();
                    // Close here and the Dispose at the end of the using block both release the
                    // reader; the second call has no further effect.
                    sr.Close();
                }
            }
            catch
            {
                oStringa = "Fallito!";
            }
            return oStringa;
        }

        /// <summary>
        /// Same as the one-argument overload, with the full path built as folder + "\" + name.
        /// </summary>
        public string LeggiFileTXT(string sPercorsoFile, string NomeFile)
        {
            string oStringa = "";
            try
            {
                using (StreamReader sr = new StreamReader(sPercorsoFile + "\\" + NomeFile))
                {
                    oStringa = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch
            {
                oStringa = "Fallito!";
            }
            return oStringa;
        }

        /// <summary>
        /// Reads the file line by line into a list, without line terminators; ReadLine splits on
        /// \n, \r or \r\n, and a final line break adds no empty entry. An empty file gives an empty
        /// list and any failure gives null, so callers must check for null before using the result.
        /// </summary>
        public List<string> LeggiFileTXT1(string sPercorsoFile, string NomeFile)
        {
            string oStringa = "";
            List<string> oList = new List<string>();
            try
            {
                using (StreamReader sr = new StreamReader(sPercorsoFile + "\\" + NomeFile))
                {
                    while ((oStringa = sr.ReadLine()) != null)
                    {
                        oList.Add(oStringa);
                    }
                    sr.Close();
                }
            }
            catch
            {
                oList = null;
            }
            return oList;
        }
                
        /// <summary>
        /// Works like LeggiFileTXT, including the "Fallito!" result, but decodes the bytes with
        /// Encoding.UTF7 instead of the reader's default.
        /// </summary>
        public string EstraiTestoDaFile(string sPercorsoFile, string NomeFile)
        {
            string oStringa = "";
            try
            {
                using (StreamReader sr = new StreamReader(sPercorsoFile + "\\" + NomeFile, System.Text.Encoding.UTF7))
                {
                    oStringa = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch
            {
                oStringa = "Fallito!";
            }
            return oStringa;
        }        

        /// <summary>
        /// Writes sTesto to folder\name, replacing any existing file, after creating the folder if
        /// needed; StreamWriter's default is UTF-8 without a byte order mark. It returns the text
        /// it was given on success and "Scrittura fallita!" on failure. The folder creation sits
        /// outside the try, so an error there throws instead.
        /// </summary>
        public string ScriviFileTXT(string sTesto, string sPercorsoFile, string NomeFile)
        {
            if (!Directory.Exists(sPercorsoFile)) Directory.CreateDirectory(sPercorsoFile);
            try
            {
                using (StreamWriter sw = new StreamWriter(sPercorsoFile + "\\" + NomeFile))
                {
                    sw.Write(sTesto);
                    sw.Close();
                }
            }
            catch
            {
                sTesto = "Scrittura fallita!";
            }
            return sTesto;
        }

        /// <summary>
        /// Writes each string as one line and overwrites the file. It returns the fixed text
        /// "sTesto", or "Scrittura fallita!" on failure.
        /// </summary>
        public string ScriviFileTXT(List<string> sTesto, string sPercorsoFile, string NomeFile)
        {
            // Unlike the string overload, this one creates no folder, so a missing folder ends in
            // the failure text. A null list also lands in the catch, because the foreach throws
            // inside the try.
            try
            {
                using (StreamWriter sw = new StreamWriter(sPercorsoFile + "\\" + NomeFile))
                {
                    foreach (string sStringa in sTesto)
                    {
                        // WriteLine adds a line break after every entry, including the last, so
                        // the file ends with one.
                        sw.WriteLine(sStringa);
                    }
                    sw.Close();
                }
            }
            catch
            {
                return "Scrittura fallita!";
            }
            return "sTesto";
        }

        /// <summary>
        /// Replaces à, È, è, ò and ° with their HTML entities and writes the result to folder\name,
        /// replacing any existing file. Example: "città 20°" is written as "citt&amp;agrave;
        /// 20&amp;deg;"; other accented letters such as À or ù pass through unchanged. It returns
        /// the converted text on success. No folder is created, so a missing folder or any other
        /// write error returns an empty string.
        /// </summary>
        public string ScriviSuFile(string sTesto, string sPercorsoFile, string NomeFile)
        {
            Encoding ascii = Encoding.ASCII;
            Encoding utf7 = Encoding.UTF7;

            byte[] utf7Bytes = utf7.GetBytes(sTesto);
            byte[] asciiBytes = Encoding.Convert(utf7, ascii, utf7Bytes);

            char[] asciiChars =
              new char[ascii.GetCharCount(asciiBytes, 0, asciiBytes.Length)];
            ascii.GetChars(asciiBytes, 0, asciiBytes.Length, asciiChars, 0);

            string asciiString = new string(asciiChars);

            try
            {
                using (StreamWriter sw = new StreamWriter(sPercorsoFile + "\\" + NomeFile))
                {
                    sTesto = sTesto.Replace("à", "&agrave;");
                    sTesto = sTesto.Replace("È", "&Egrave;");
                    sTesto = sTesto.Replace("è", "&egrave;");
                    sTesto = sTesto.Replace("ò", "&ograve;");
                    sTesto = sTesto.Replace("°", "&deg;");

                    sw.Write(sTesto);
                    sw.Close();
                }
            }
            catch
            {
                sTesto = "";
            }
            return sTesto;
        }

        /// <summary>
        /// Returns the bare names of the files in Percorso that match the wildcard TipoFile (e.g.
        /// "*.txt"), without looking into subfolders. A missing folder gives null, while an
        /// existing folder with no match gives an empty list.
        /// </summary>
        public List<string> EstraiFiles(string Percorso, string TipoFile)
        {
            DirectoryInfo di = new DirectoryInfo(Percorso);
            if (di.Exists)
            {
                List<string> oElencoFiles = new List<string>();
                FileInfo[] fInformazioni = di.GetFiles(TipoFile);
                foreach (FileInfo fFile in fInformazioni)
                {
                    oElencoFiles.Add(fFile.Name);
                }
                return oElencoFiles;
            }
            else return null;
        }

        /// <summary>
        /// Lists every file by passing the "*.*" pattern.
        /// </summary>
        public void EstraiFiles(System.Windows.Forms.ListView listView, string Percorso)
        {
            EstraiFiles(listView, Percorso, "*.*");
        }

        /// <summary>
        /// Clear also removes the columns. When the folder is missing, a single warning item takes
        /// the place of the file names.
        /// </summary>
        public void EstraiFiles(System.Windows.Forms.ListView listView, string Percorso, string TipoFile)
        {
            listView.Clear();
            DirectoryInfo di = new DirectoryInfo(Percorso);
            if (di.Exists)
            {
                FileInfo[] fInformazioni = di.GetFiles(TipoFile);
                foreach (FileInfo fFile in fInformazioni)
                {
                    listView.Items.Add(fFile.Name);
                }
            }
            else listView.Items.Add(" Attenzione! la cartella selezionata non esiste!");
        }

        /// <summary>
        /// Returns only the names of the immediate subfolders, not their full paths. Unlike
        /// EstraiFiles, a missing folder gives an empty list rather than null.
        /// </summary>
        public List<string> EstraiDirectories(string Percorso)
        {
            List<string> oDirectories = new List<string>();
            if (Directory.Exists(Percorso))
            {
                string[] sDirectories = System.IO.Directory.GetDirectories(Percorso);
                foreach (string sDirectory in sDirectories)
                {
                    DirectoryInfo di = new DirectoryInfo(sDirectory);
                    oDirectories.Add(di.Name);
                }
            }
            return oDirectories;
        }

        /// <summary>
        /// Rebuilds the ListView as a four-column table: first the subfolders with image 2, then
        /// the files matching TipoFile with size, last write time and attribute letters. Clear
        /// removes the old columns before they are added again, so repeated calls do not pile them
        /// up. A missing folder leaves only the headers. The closing Sort applies the control's own
        /// sort settings to folders and files together.
        /// </summary>
        public void EstraiDirectories(System.Windows.Forms.ListView listView, string Percorso, string TipoFile)
        {
            listView.Clear();
            listView.Columns.Add("Nome", 100, HorizontalAlignment.Left);
            listView.Columns.Add("Dimensione", 100, HorizontalAlignment.Right);
            listView.Columns.Add("Modificato", 100, HorizontalAlignment.Left);
            listView.Columns.Add("Attributi", 100, HorizontalAlignment.Left);
            // Create the DirectoryInfo object.

            DirectoryInfo d = new DirectoryInfo(Percorso);
            if (d.Exists)
            {
                // Get the directories.
                DirectoryInfo[] sottoCartelle = d.GetDirectories();
                foreach (DirectoryInfo sottoCartella in sottoCartelle)
                {
                    ListViewItem item = new ListViewItem(sottoCartella.Name);
                    item.ImageIndex = 2;
                    listView.Items.Add(item);
                }

                FileInfo[] fInformazioni = d.GetFiles(TipoFile);
                foreach (FileInfo fFile in fInformazioni)
                {
                    ListViewItem item = new ListViewItem(fFile.Name);

                    // Upper-casing makes .tp, .Tp and .TP all get image 1; a file with no
                    // extension gives "" and image 0.
                    switch (Path.GetExtension(fFile.Name).ToUpper())
                    {
                        case ".TP":
                            item.ImageIndex = 1;
                            break;
                        default:
                            item.ImageIndex = 0;
                            break;
                    }

                    // N0 prints the byte count with group separators and no decimals, e.g. 1234567
                    // becomes "1,234,567" under an English culture.
                    item.SubItems.Add(fFile.Length.ToString("N0"));
                    item.SubItems.Add(fFile.LastWriteTime.ToString());
                    // Letters are added in the fixed order A, H, R, S: a hidden read-only archive
                    // file shows "AHR", and a file with none of these flags leaves the cell empty.
                    string _atts = string.Empty;
                    if ((fFile.Attributes & FileAttributes.Archive) != 0)
                    {
                        _atts += "A";
                    }
                    if ((fFile.Attributes & FileAttributes.Hidden) != 0)
                    {
                        _atts += "H";
                    }
                    if ((fFile.Attributes & FileAttributes.ReadOnly) != 0)
                    {
                        _atts += "R";
                    }
                    if ((fFile.Attributes & FileAttributes.System) != 0)
                    {
                        _atts += "S";
                    }
                    item.SubItems.Add(_atts);

                    listView.Items.Add(item);
                }


            }
            listView.Sort();

        }

        /// <summary>
        /// Fills the TreeView with one root per logical drive, each carrying its first level of
        /// subfolders, then expands the tree toward Percorso. Each call doubles the control's
        /// width. BeginUpdate and EndUpdate hold back repainting while the nodes are added.
        /// </summary>
        public void EstraiDirectories(System.Windows.Forms.TreeView treeView, string Percorso)
        {
            treeView.Width *= 2;
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            // Prendo un array di stringhe contenenti i nomi 
            // dei drive logici.
            String[] drives = System.IO.Directory.GetLogicalDrives();

            foreach (string element in drives)
            {
                // Drive nodes use image 0 both when normal and when selected.
                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(element, 0, 0);

                // Aggiungo i nodi al controllo treeView.
                treeView.Nodes.Add(node);

                // Subito dopo aver creato i nodi dei drive logici,
                // per ognuno di esso chiamo il metodo the recupera 
                // le sottodirectories.
                AddDirectories(node);

                //Cerco il drive C:\ e seleziono il relativo nodo.
                if (element == @"C:\")
                {
                    // C:\ becomes the default selection; EspanditreeView below may move it when
                    // Percorso matches a node.
                    treeView.SelectedNode = node;
                }
            }

            treeView.EndUpdate();
            // Nodes are sorted by text before the path is expanded; EspanditreeView finds nodes by
            // name, not by position.
            treeView.Sort();
            EspanditreeView(treeView, Percorso);

        }

        /// <summary>
        /// Replaces tn's children with one node per subfolder of the folder at tn.FullPath, one
        /// level deep, using image 1 normally and image 2 when selected. tn must already belong to
        /// a TreeView, since FullPath throws otherwise; EstraiDirectories adds each drive node
        /// before calling here. Any error while reading the folder, such as an unready drive or
        /// denied access, leaves tn with no children.
        /// </summary>
        public void AddDirectories(System.Windows.Forms.TreeNode tn)
        {

            //Di ogni nodo passato rimuovo tutte le sottodirectories.
            tn.Nodes.Clear();

            // Prendo il percorso del nodo. (Drive:\Prima Directory\Seconda Directory\...)
            string strPath = tn.FullPath;
            // Creo un oggetto DirectoryInfo.
            DirectoryInfo di = new DirectoryInfo(strPath);

            // Recupero le sottodirectories dei drivers.
            DirectoryInfo[] dis;
            try
            {
                dis = di.GetDirectories();
            }
            catch
            {
                return;
            }

            // Ciclo le sottodirectories.
            foreach (DirectoryInfo d in dis)
            {
                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(d.Name, 1, 2);
                tn.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Collapses the tree, then follows the path one part per level, expanding each matching
        /// node and selecting the node where the path ends; it goes at most five levels deep, a
        /// drive plus four folders. Matching is exact and case-sensitive against node text and
        /// finds only nodes already in the tree. Example: "C:\Dati" splits into "C:" and "Dati";
        /// the root "C:\" is expanded, then its child "Dati" is expanded and selected.
        /// </summary>
        public void EspanditreeView(System.Windows.Forms.TreeView _treeView, string _sPercorso)
        {
            string[] aCartelleDiaPercorso = _sPercorso.Split('\\');
            _treeView.CollapseAll();
            int iNodiPrincipaliDaTrovare = _treeView.Nodes.Count;
            for (int y = 0; y < iNodiPrincipaliDaTrovare; y++)
            {
                // The split removed the drive's backslash, so it is added back to match root texts
                // such as "C:\".
                if (aCartelleDiaPercorso[0] + "\\" == _treeView.Nodes[y].Text)
                {
                    _treeView.Nodes[y].Expand();
                    // A path with no separator, such as "C:", stops at the drive root and selects
                    // it.
                    if (aCartelleDiaPercorso.Length < 2)
                    {
                        _treeView.SelectedNode = _treeView.Nodes[y];
                        return;
                    }
                    int iSottonodiDelPrincipale = _treeView.Nodes[y].Nodes.Count;
                    for (int x = 0; x < iSottonodiDelPrincipale; x++)
                    {
                        if (aCartelleDiaPercorso[1] == _treeView.Nodes[y].Nodes[x].Text)
                        {
                            _treeView.Nodes[y].Nodes[x].Expand();
                            // A trailing backslash adds an empty part, so for "C:\Dati\" Dati is
                            // expanded but no node is selected at this level.
                            if (aCartelleDiaPercorso.Length < 3)
                            {
                                _treeView.SelectedNode = _treeView.Nodes[y].Nodes[x];
                                // break ends only this level's loop; the outer loops keep
                                // comparing the remaining siblings, which match only when names
                                // repeat.
                                break;
                            }

                            int iSottonodiDelSecondaLivello = _treeView.Nodes[y].Nodes[x].Nodes.Count;
                            for (int w = 0; w < iSottonodiDelSecondaLivello; w++)
                            {
                                if (aCartelleDiaPercorso[2] == _treeView.Nodes[y].Nodes[x].Nodes[w].Text)
                                {
                                    _treeView.Nodes[y].Nodes[x].Nodes[w].Expand();
                                    if (aCartelleDiaPercorso.Length < 4)
                                    {
                                        _treeView.SelectedNode = _treeView.Nodes[y].Nodes[x].Nodes[w];
                                        break;
                                    }

                                    int iSottonodiDelTerzaLivello = _treeView.Nodes[y].Nodes[x].Nodes[w].Nodes.Count;
                                    for (int v = 0; v < iSottonodiDelTerzaLivello; v++)
                                    {
                                        if (aCartelleDiaPercorso[3] == _treeView.Nodes[y].Nodes[x].Nodes[w].Nodes[v].Text)
                                        {
                                            _treeView.Nodes[y].Nodes[x].Nodes[w].Nodes[v].Expand();
                                            if (aCartelleDiaPercorso.Length < 5)
                                            {
                                                _treeView.SelectedNode = _treeView.Nodes[y].Nodes[x].Nodes[w].Nodes[v];
                                                break;
                                            }

                                            int iSottonodiDelQuartoLivello = _treeView.Nodes[y].Nodes[x].Nodes[w].Nodes[v].Nodes.Count;
                                            for (int u = 0; u < iSottonodiDelQuartoLivello; u++)
                                            {
                                                if (aCartelleDiaPercorso[4] == _treeView.Nodes[y].Nodes[x].Nodes[w].Nodes[v].Nodes[u].Text)
                                                {
                                                    _treeView.Nodes[y].Nodes[x].Nodes[w].Nodes[v].Nodes[u].Expand();

                                                    // A path with more than five parts expands five
                                                    // levels and selects nothing.
                                                    if (aCartelleDiaPercorso.Length < 6)
                                                    {
                                                        _treeView.SelectedNode = _treeView.Nodes[y].Nodes[x].Nodes[w].Nodes[v].Nodes[u];
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


    }

}
