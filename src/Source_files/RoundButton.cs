using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Omega.Launcher.Source_files
{
    /// <summary>
    /// A circular button drawn entirely in OnPaint.
    /// </summary>
    internal class RoundButton : Button
    {
        public RoundButton()
        {
            // Inicializa o botão com o formato arredondado como padrão
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.BackColor = Color.Gray;
            this.ForeColor = Color.White;
            this.Size = new Size(80, 80);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Garante que o botão sempre mantenha o formato arredondado no redimensionamento
            int diameter = Math.Min(this.Width, this.Height);
            // Keeps the button square at its smaller side, so 120x80 becomes 80x80. The resize
            // this triggers finds it already square.
            this.Width = diameter;
            this.Height = diameter;

            // Cria uma região arredondada
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, this.Width, this.Height);
                // The region clips both drawing and mouse hits to the ellipse.
                this.Region = new Region(path);
            }
        }

        /// <summary>
        /// Does not call base.OnPaint, so only the ellipse and the text are drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Desenha o botão
            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                // Subtracting 1 keeps the ellipse's edge inside the control's bounds.
                pevent.Graphics.FillEllipse(brush, 0, 0, this.Width - 1, this.Height - 1);
            }

            // Desenha o texto no botão
            TextRenderer.DrawText(pevent.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
