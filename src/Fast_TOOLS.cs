/*
 * Helpers for WinForms controls: putting a string at the top of a combo box list without
 * duplicates, joining combo items into one separated string, setting up and filling a ListView,
 * switching its view, running a context-menu item by its shortcut keys, and listing file names
 * filtered by their ending. The methods do not depend on one another. The only shared state is a
 * Fast_Text instance, which the file filter uses. FrmList1 calls EseguiScorciatoia from
 * ProcessCmdKey.
 */
namespace Fast_Edit {
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class Fast_TOOLS {

        /// <summary>
        /// Used only by PopolaListViewDaListaFiles to turn the file-type pattern into a suffix.
        /// </summary>
        private Fast_Text oFast_Text = new Fast_Text();

        public Fast_TOOLS() {
        }

        // mette la stringa in cima al ComboBox (senza doppioni)
        public void AddElementoAl_cB(ComboBox cB_ComboBox, string stringa) {
            // Removing before inserting keeps one copy, compared by string value: items [a, b, c]
            // plus "c" become [c, a, b].
            if (cB_ComboBox.Items.Contains(stringa)) {
                cB_ComboBox.Items.Remove(stringa);
            }
            cB_ComboBox.Items.Insert(0, stringa);
            // Setting Text also shows the string in the edit box, not only in the drop-down.
            cB_ComboBox.Text = stringa;
        }

        /// <summary>
        /// Every item gets the separator after it, the last one included: items a and b with ","
        /// give "a,b,", and an empty list gives "". The foreach casts each item to string.
        /// </summary>
        public string UnisciComboBox(ComboBox cB_ComboBox, string sSeparatore) {
            string sRisultato = "";
            foreach (string sElemento in cB_ComboBox.Items) {
                sRisultato = sRisultato + sElemento + sSeparatore;
            }
            return sRisultato;
        }

        /// <summary>
        /// Same as the overload above, with ";" as the fixed separator.
        /// </summary>
        public string UnisciComboBox(ComboBox cB_ComboBox) {
            string sRisultato = "";
            foreach (string sElemento in cB_ComboBox.Items) {
                sRisultato = sRisultato + sElemento + ";";
            }
            return sRisultato;
        }

        // mette la stringa in cima al ToolStripComboBox (senza doppioni)
        public void AddElementoAl_tSCB(ToolStripComboBox tSCB_ToolStripComboBox, string stringa) {
            if (tSCB_ToolStripComboBox.Items.Contains(stringa)) {
                tSCB_ToolStripComboBox.Items.Remove(stringa);
            }
            tSCB_ToolStripComboBox.Items.Insert(0, stringa);
            tSCB_ToolStripComboBox.Text = stringa;
        }

        /// <summary>
        /// Items a and b give "a;b;", with a trailing separator.
        /// </summary>
        public string UnisciToolStripComboBox(ToolStripComboBox tSCB_ToolStripComboBox) {
            string sRisultato = "";
            foreach (string sElemento in tSCB_ToolStripComboBox.Items) {
                sRisultato = sRisultato + sElemento + ";";
            }
            return sRisultato;
        }

        /// <summary>
        /// Ascending sorting orders the rows by their text as they are added, so the insertion
        /// order is not kept.
        /// </summary>
        public void listViewConfigura(ListView listView) {
            listView.View = View.Details;
            listView.LabelEdit = true;
            listView.AllowColumnReorder = true;
            listView.CheckBoxes = true;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.Sorting = SortOrder.Ascending;
        }

        /// <summary>
        /// Adds four columns and four rows: item1, itemx, item2 and item3.
        /// </summary>
        public void listViewInserisci(ListView listView) {
            listView.FullRowSelect = true;
            listView.GridLines = true;

            ListViewItem oItem1 = new ListViewItem("item1", 0);
            oItem1.SubItems.Add("1");
            oItem1.SubItems.Add("2");
            oItem1.SubItems.Add("3");
            listView.Items.Add(oItem1);

            // item1 is already in the list, so reusing the variable leaves it there; the new itemx
            // row is added further down.
            oItem1 = new ListViewItem("itemx", 0);
            oItem1.SubItems.Add("a");
            oItem1.SubItems.Add("ss2");
            oItem1.SubItems.Add("3fgf");

            ListViewItem oItem2 = new ListViewItem("item2", 1);
            oItem2.SubItems.Add("4");
            oItem2.SubItems.Add("5");
            oItem2.SubItems.Add("6");

            ListViewItem oItem3 = new ListViewItem("item3", 0);
            oItem3.SubItems.Add("7");
            oItem3.SubItems.Add("8");
            oItem3.SubItems.Add("9");

            // Width -2 sizes each column to fit its header text.
            listView.Columns.Add("Item Column", -2, HorizontalAlignment.Left);
            listView.Columns.Add("Column 2", -2, HorizontalAlignment.Left);
            listView.Columns.Add("Column 3", -2, HorizontalAlignment.Left);
            listView.Columns.Add("Column 4", -2, HorizontalAlignment.Center);

            listView.Items.Add(oItem1);
            listView.Items.Add(oItem2);
            listView.Items.Add(oItem3);
        }

        // alterna la vista tra Lista e Dettagli
        public void listViewVediLista_Dettagli(ListView listView) {
            // Any view other than List switches to List, so a call on LargeIcon gives List, not
            // Details.
            if (listView.View == View.List) {
                listView.View = View.Details;
            }
            else listView.View = View.List;
        }

        // esegue la voce del menu che ha questi tasti come ShortcutKeys
        public bool EseguiScorciatoia(ContextMenuStrip cMS_Menu, Keys kTasti) {
            // Only top-level items are checked, and the first match wins. A false result lets the
            // caller pass the key on, as ProcessCmdKey in FrmList1 does.
            foreach (ToolStripMenuItem oVoce in cMS_Menu.Items) {
                if (oVoce.ShortcutKeys == kTasti) {
                    oVoce.PerformClick();
                    return true;
                }
            }
            return false;
        }

        public void PopolaListViewDaListaFiles(ListView listView, List<string> ListaFiles, string TipoFile) {
            // ListView.Clear removes the columns as well as the items.
            listView.Clear();
            foreach (string sFile in ListaFiles) {
                // "*.*" lists every file. Any other pattern has its first character removed, so
                // "*.xml" matches the names that end with ".xml".
                if (TipoFile == "*.*") {
                    listView.Items.Add(sFile);
                }
                else {
                    // EndsWith here is case-sensitive and uses the current culture, so with
                    // "*.txt" the file "a.TXT" is not listed.
                    if (sFile.EndsWith(oFast_Text.RimuoviPrimoCh(TipoFile))) listView.Items.Add(sFile);
                }
            }
        }
    }
}
