using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Fast_Edit.Tests
{
    /// <summary>
    /// Shared steps of the form tests: FormMain first (OpenForms[0]) on a temporary folder,
    /// private members reached by reflection, the message loop pumped by hand.
    /// </summary>
    static class Aiuto
    {
        const BindingFlags Tutti = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static List<Timer> oTimers = new List<Timer>();

        public static FormMain ApriFormMain(string sCartella)
        {
            foreach (Timer oTimer in oTimers) oTimer.Dispose();
            foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList()) oForm.Dispose();
            FormMain oMain = new FormMain();
            oMain.Show();
            oMain.sPathDate = sCartella;
            return oMain;
        }

        public static string NuovaCartella(params string[] aRighe)
        {
            string sCartella = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sCartella);
            if (aRighe.Length > 0) ScriviLista(sCartella, "Appunti.xml", aRighe);
            return sCartella;
        }

        public static void ScriviLista(string sCartella, string sFile, params string[] aRighe)
        {
            string sXml = "<Appunti>" + string.Concat(aRighe.Select(s => "<Stringa>" + s + "</Stringa>")) + "</Appunti>";
            File.WriteAllText(Path.Combine(sCartella, sFile), sXml);
        }

        public static List<string> LeggiLista(string sCartella, string sFile = "Appunti.xml")
        {
            var oXml = new System.Xml.XmlDocument();
            oXml.Load(Path.Combine(sCartella, sFile));
            return oXml.GetElementsByTagName("Stringa").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToList();
        }

        // campo privato, cercato anche nelle classi base
        public static object Campo(object o, string sNome)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo oCampo = t.GetField(sNome, Tutti);
                if (oCampo != null) return oCampo.GetValue(o);
            }
        }

        public static List<string> Righe(Form oForm)
        {
            return (List<string>)Campo(oForm, "oList");
        }

        // mostra il popup e ci entra col puntatore, che ferma la chiusura automatica
        public static T Apri<T>(T oForm) where T : Form
        {
            oForm.Show();
            Evento(oForm, "MouseEnter", EventArgs.Empty);
            return oForm;
        }

        public static void Scorciatoia(Form oForm, Keys kTasti)
        {
            oForm.GetType().GetMethod("ProcessCmdKey", Tutti).Invoke(oForm, new object[] { new Message(), kTasti });
        }

        public static void Clic(Form oForm, string sVoce)
        {
            ((ToolStripItem)Campo(oForm, sVoce)).PerformClick();
        }

        // eventi come li manda il sistema, attraverso OnMouseMove, OnMouseDown, OnKeyDown, ...
        static void Evento(Control oControl, string sEvento, EventArgs e)
        {
            typeof(Control).GetMethod("On" + sEvento, Tutti).Invoke(oControl, new object[] { e });
        }

        public static void Mouse(Control oControl, string sEvento, int iX, int iY, MouseButtons oTasto = MouseButtons.None)
        {
            Evento(oControl, sEvento, new MouseEventArgs(oTasto, 1, iX, iY, 0));
        }

        public static void Tasto(Control oControl, string sEvento, Keys kTasto)
        {
            Evento(oControl, sEvento, new KeyEventArgs(kTasto));
        }

        // fa girare i messaggi per iMillisecondi
        public static void Attendi(int iMillisecondi)
        {
            DateTime dFine = DateTime.Now.AddMilliseconds(iMillisecondi);
            while (DateTime.Now < dFine)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // risponde a un dialogo modale appena compare (un timer, che gira anche nei cicli modali)
        public static void QuandoAperto(string sTipo, Action<Form> aRisposta)
        {
            Timer oTimer = new Timer { Interval = 50 };
            oTimers.Add(oTimer);
            oTimer.Tick += (s, e) =>
            {
                Form oDialogo = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == sTipo && f.Visible);
                if (oDialogo == null) return;
                oTimer.Dispose();
                aRisposta(oDialogo);
            };
            oTimer.Start();
        }

        // il dialogo Salva di Mono è un form: gli si scrive il nome e si preme Salva
        public static void RispondiSalva(string sPercorso)
        {
            QuandoAperto("DialogForm", oForm =>
            {
                object oDialogo = Campo(oForm, "owner");
                ((ComboBox)Campo(oDialogo, "fileNameComboBox")).Text = sPercorso;
                ((Button)Campo(oDialogo, "openSaveButton")).PerformClick();
                // un avviso dopo il salvataggio non deve bloccare il test
                QuandoAperto("MessageBoxForm", f => f.Close());
            });
        }
    }
}
