/*
 * Draws circles, a filled circle with a centred cross, and a list of strings onto a Graphics
 * supplied by the caller, who keeps ownership of it; it must stay valid while the instance is
 * used.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Fast_Edit
{
    public class Fast_Draw
    {
        private Graphics oGraphics;
        private Point oPoint = new Point();
        private Size oSize = new Size();
        private Font oFont = new Font("Verdana", 10, FontStyle.Regular);
        private Brush oBrush = new SolidBrush(Color.Black);        

        //COSTRUTTORE DI CLASSE
        //============================================

        public Fast_Draw(Graphics _Graphics)
        {
            oGraphics = _Graphics;
        }
        /// <summary>
        /// dX, dY are the bounding square's top-left corner, not the centre.
        /// </summary>
        public void DrawCircle(Pen oPen, float dX, float dY, float dDiametro)
        {
            oGraphics.DrawEllipse(oPen, dX, dY, dDiametro, dDiametro);
        }

        public void FillCircle(Brush oBrush, float dX, float dY, float dDiametro)
        {
            oGraphics.FillEllipse(oBrush, dX, dY, dDiametro, dDiametro);
        }
        // Simbolo mirino
        public void FillCircle1(Brush oBrush, float dX, float dY, float dDiametro)
        {
            oGraphics.FillEllipse(oBrush, dX, dY, dDiametro, dDiametro);
            dX += (dDiametro / 2);
            dY += (dDiametro / 2);
            using (Pen oPen = new Pen(Color.Black, 2))
            {
                oGraphics.DrawLine(oPen, dX - (((dDiametro / 10) * 3)), dY, dX + (((dDiametro / 10) * 3)), dY);
                oGraphics.DrawLine(oPen, dX, dY - (((dDiametro / 10) * 3)), dX, dY + (((dDiametro / 10) * 3)));
            }
        }

        //Stampa la lista di stringhe
        public void DrawTxtList(List<string> oList, Brush oBrush, Font oFont, float fX, float fY)
        {
            int i = 0;
            foreach (var item in oList)
            {
                oGraphics.DrawString(item, oFont, oBrush, fX, fY + (i));
                // Rows are 14 pixels apart whatever the font: the third item lands at fY + 28.
                i += 14;
            }
        }

    }
}
