using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TSControl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches a TSTrackBar as a form does: shown on a form, its inner picture boxes by name, their
/// mouse events through the framework's OnMouseDown / OnMouseUp.
/// </summary>
internal static class Ui
{
    public static TSTrackBar ShowTrackBar(Form form)
    {
        TSTrackBar bar = new TSTrackBar();
        form.StartPosition = FormStartPosition.Manual;
        form.Location = new Point(0, 0);
        form.ClientSize = new Size(660, 140);
        form.Controls.Add(bar);
        form.Show();
        // Under Mono the control may come out auto-scaled; the figures assume the designer size.
        bar.Size = new Size(654, 136);
        Pump(20);
        return bar;
    }

    public static void Mouse(Control control, string method, int x, int y)
    {
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }

    /// <summary>Lets the control's timer tick for the given time.</summary>
    public static void Pump(int milliseconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(1);
        }
    }

    /// <summary>The track's pixel at x, halfway down.</summary>
    public static int TrackPixel(TSTrackBar bar, int x)
    {
        Bitmap track = (Bitmap)bar.Controls["TrackPictureBox"].BackgroundImage;
        return track.GetPixel(x, track.Height / 2).ToArgb();
    }
}
