/*
 * A borderless, always-on-top tip window that lists the strings in oList and sizes itself to fit
 * them. The caller fills oList before showing the form; Load sizes the window and starts the
 * timer, and the form closes on the first tick unless the mouse has entered it, in which case it
 * stays open until the mouse leaves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Fast_Edit
{
    public class FrmTip : System.Windows.Forms.Form
    {
        private int iOffsetTestoX = 5;
        private int iOffsetTestoY = 5;
        /// <summary>
        /// Minimum width in characters; Load raises it to the longest string's length but never
        /// lowers it.
        /// </summary>
        private int iNumeroCaratteri = 10;
        /// <summary>
        /// Must be filled before the form loads; later changes are drawn on repaint but do not
        /// resize the window.
        /// </summary>
        public List<string> oList = new List<string>();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private Fast_Draw oFast_Draw;

        //================================================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            
        }


        #region Codice generato da Progettazione Windows Form

        //================================================================================================
        private void InitializeComponent()
        {
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ClientSize = new System.Drawing.Size(571, 287);
            this.ControlBox = false;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmTip_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmTip_Paint);
            this.MouseEnter += new System.EventHandler(this.FrmTip_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.FrmTip_MouseLeave);
            this.ResumeLayout(false);

        }
        #endregion
        //================================================================================================
        public FrmTip()
        {
            InitializeComponent();
        }
        //================================================================================================
        private void FrmTip_Load(object sender, EventArgs e)
        {
            //trovo il più grande
            foreach (string str in oList)
            {
                if (str.Length > iNumeroCaratteri)
                    iNumeroCaratteri = str.Length;
            }

            // Width assumes about 8 pixels per character and height 22 per line: three strings
            // whose longest has 20 characters give 20*8+15 = 175 by 3*22+10 = 76.
            this.Width = (iNumeroCaratteri * 8) + (iOffsetTestoX * 3);
            this.Height = (oList.Count * 22) + (iOffsetTestoY * 2);

            //durata del timer
            timer1.Start();
        }
        //================================================================================================
  
        private void FrmTip_MouseEnter(object sender, EventArgs e)
        {
            //se ci entra sopra col mouse, ferma il timer e aspetta l'uscita
            timer1.Stop();
        }
        //================================================================================================
        private void FrmTip_MouseLeave(object sender, EventArgs e)
        {
            //Alla fine si chiude
            this.Close();
        }
        //================================================================================================
        private void timer1_Tick(object sender, EventArgs e)
        {
            //Alla fine si chiude, e il timer non gira più
            timer1.Stop();
            this.Close();
        }
        //================================================================================================
        private void FrmTip_Paint(object sender, PaintEventArgs e)
        {
            // A new Fast_Draw is made on each paint because e.Graphics is only valid during this
            // handler.
            oFast_Draw = new Fast_Draw(e.Graphics);

            // The font is disposed right after drawing, and DrawTxtList spaces the rows 14 pixels
            // apart.
            using (Font oFont = new System.Drawing.Font("Verdana", 10, FontStyle.Regular))
                oFast_Draw.DrawTxtList(oList, Brushes.Black, oFont, iOffsetTestoX, iOffsetTestoY);
        }

    }
}
