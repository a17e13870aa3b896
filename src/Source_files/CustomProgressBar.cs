using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Omega.Launcher.Source_files
{
    /// <summary>
    /// A progress bar that draws its own translucent fill and percentage text.
    /// </summary>
    internal class CustomProgressBar : ProgressBar
    {
        public CustomProgressBar()
        {
            // UserPaint makes WinForms call OnPaint below instead of drawing the themed bar.
            this.SetStyle(ControlStyles.UserPaint, true);
            // Definir cores predefinidas
            ForeColor = Color.White; // Cor da linha que vai preenchendo
            BackColor = Color.DarkBlue; // Cor de fundo da barra
        }

        // Função para sobrescrever o evento de desenho
        protected override void OnPaint(PaintEventArgs e)
        {
            // Definir o retângulo da barra de progresso
            Rectangle rect = ClientRectangle;

            // Definir a cor de fundo
            using (SolidBrush backgroundBrush = new SolidBrush(Color.FromArgb(0, Color.Black)))
            {
                e.Graphics.FillRectangle(backgroundBrush, rect);
            }

            // Calcular o comprimento da linha de preenchimento
            float progressWidth = (float)Value / Maximum;
            // Minimum is assumed to be 0. Value 50 of Maximum 100 on a 300 px bar fills 150 px.
            Rectangle progressRect = new Rectangle(0, 0, (int)(rect.Width * progressWidth), rect.Height);

            // Desenhar a linha de preenchimento
            using (SolidBrush progressBrush = new SolidBrush(Color.FromArgb(180,255,255,255)))
            {
                e.Graphics.FillRectangle(progressBrush, progressRect);
            }

            // Desenhar o texto com a porcentagem
            string progressText = $"Atualização do cliente em: {Value}%";
            // The font is created and disposed on every paint.
            using (Font font = new Font("Segoe UI", 9, FontStyle.Bold))
            using (SolidBrush textBrush = new SolidBrush(Color.White))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(progressText, font, textBrush, rect, sf);
            }
        }
    }
}
