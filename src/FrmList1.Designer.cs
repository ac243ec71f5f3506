namespace Fast_Edit {
    partial class FrmList1 {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

         #region Codice generato da Progettazione Windows Form
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.incollaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificaToolStripMenuItem = 
                new System.Windows.Forms.ToolStripMenuItem();
            this.spostaSUToolStripMenuItem = 
                new System.Windows.Forms.ToolStripMenuItem();
            this.spostaGiùToolStripMenuItem = 
                new System.Windows.Forms.ToolStripMenuItem();
                this.eliminaToolStripMenuItem = 
                    new System.Windows.Forms.ToolStripMenuItem();
                this.nuovoFileToolStripMenuItem = 
                    new System.Windows.Forms.ToolStripMenuItem();
                this.salvaConNomeToolStripMenuItem = 
                    new System.Windows.Forms.ToolStripMenuItem();
                this.timer1 = new System.Windows.Forms.Timer();
                this.timer2 = new System.Windows.Forms.Timer();
                this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.incollaToolStripMenuItem,
            this.modificaToolStripMenuItem,
            this.spostaSUToolStripMenuItem,
            this.spostaGiùToolStripMenuItem,
            this.eliminaToolStripMenuItem,
            this.nuovoFileToolStripMenuItem,
            this.salvaConNomeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 158);
            this.contextMenuStrip1.MouseLeave += new System.EventHandler(this.contextMenuStrip1_MouseLeave);
            // 
            // incollaToolStripMenuItem
            // 
            this.incollaToolStripMenuItem.Name = "incollaToolStripMenuItem";
            this.incollaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.incollaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.incollaToolStripMenuItem.Text = "Incolla";
            this.incollaToolStripMenuItem.Click += new System.EventHandler(this.incollaToolStripMenuItem_Click);
            // 
            // modificaToolStripMenuItem
            // 
            this.modificaToolStripMenuItem.Image = global::Fast_Edit.Properties.Resources.Write_01_007;
            this.modificaToolStripMenuItem.Name = "modificaToolStripMenuItem";
            this.modificaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.modificaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.modificaToolStripMenuItem.Text = "Modifica";
            this.modificaToolStripMenuItem.Click += new System.EventHandler(this.modificaToolStripMenuItem_Click);
            // 
            // spostaSUToolStripMenuItem
            // 
            this.spostaSUToolStripMenuItem.Image = global::Fast_Edit.Properties.Resources._15;
            this.spostaSUToolStripMenuItem.Name = "spostaSUToolStripMenuItem";
            this.spostaSUToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.spostaSUToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.spostaSUToolStripMenuItem.Text = "Sposta Su";
            this.spostaSUToolStripMenuItem.Click += new System.EventHandler(this.spostaSUToolStripMenuItem_Click);
            // 
            // spostaGiùToolStripMenuItem
            // 
            this.spostaGiùToolStripMenuItem.Image = Fast_Edit.Properties.Resources._13;
            this.spostaGiùToolStripMenuItem.Name = "spostaGiùToolStripMenuItem";
            this.spostaGiùToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.spostaGiùToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.spostaGiùToolStripMenuItem.Text = "Sposta Giù";
            this.spostaGiùToolStripMenuItem.Click += new System.EventHandler(this.spostaGiùToolStripMenuItem_Click);
            // 
            // eliminaToolStripMenuItem
            // 
            this.eliminaToolStripMenuItem.Image = global::Fast_Edit.Properties.Resources._01;
            this.eliminaToolStripMenuItem.Name = "eliminaToolStripMenuItem";
            this.eliminaToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.eliminaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.eliminaToolStripMenuItem.Text = "Elimina";
            this.eliminaToolStripMenuItem.Click += new System.EventHandler(this.eliminaToolStripMenuItem_Click);
            // 
            // nuovoFileToolStripMenuItem
            // 
            this.nuovoFileToolStripMenuItem.Name = "nuovoFileToolStripMenuItem";
            this.nuovoFileToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.nuovoFileToolStripMenuItem.Text = "Nuovo file";
            this.nuovoFileToolStripMenuItem.Click += new System.EventHandler(this.nuovoFileToolStripMenuItem_Click);
            // 
            // salvaConNomeToolStripMenuItem
            // 
            this.salvaConNomeToolStripMenuItem.Name = "salvaConNomeToolStripMenuItem";
            this.salvaConNomeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.salvaConNomeToolStripMenuItem.Text = "Salva con nome";
            this.salvaConNomeToolStripMenuItem.Click += new System.EventHandler(this.salvaConNomeToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FrmList1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(350, 516);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmList1";
            this.ShowInTaskbar = false;
            this.Text = "FrmList";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmList_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmList1_MouseDown);
 this.MouseEnter += new System.EventHandler(this.FrmList1_MouseEnter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmList1_MouseUp);
            this.MouseLeave += new System.EventHandler(this.FrmList_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmList_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmList_KeyDown);
                this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmList_KeyUp);
                this.contextMenuStrip1.ResumeLayout(false);
                this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modificaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuovoFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvaConNomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem incollaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eliminaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spostaSUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spostaGiùToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
      }
}
