using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Omega.Launcher.Tests
{
    /// <summary>Dragging and the close icon (Xvfb has no window manager to minimise a window).</summary>
    public class WindowTests
    {
        [Fact]
        public void MainWindowDragsAndCloses()
        {
            Launcher.Clean();
            pForm form = Launcher.Loaded();
            Point start = form.Location;
            Ui.Call(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Ui.Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 60, 40, 0));
            Ui.Call(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 40, 0));
            Assert.Equal(new Point(start.X + 50, start.Y + 30), form.Location);

            // The mouse leaves Play before it has grown to its resting size: it settles there.
            var play = (Control)Ui.Get(form, "pic_Play");
            play.Size = new Size(209, 48);
            Ui.Call(form, "pic_Play_MouseEnter", play, EventArgs.Empty);
            Ui.Call(form, "HoverTimer_Tick", null, EventArgs.Empty);
            Ui.Call(form, "pic_Play_MouseLeave", play, EventArgs.Empty);
            for (int tick = 0; tick < 5; tick++)
                Ui.Call(form, "HoverTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(new Size(211, 49), play.Size);

            Ui.Click(form, "pictureBox9");
            Assert.True(form.IsDisposed);
        }
    }
}
