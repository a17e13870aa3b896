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

            Ui.Click(form, "pictureBox9");
            Assert.True(form.IsDisposed);
        }
    }
}
