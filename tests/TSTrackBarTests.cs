using System.Drawing;
using System.Windows.Forms;
using TSControl;
using Xunit;

public class TSTrackBarTests
{
    private static readonly int Black = Color.Black.ToArgb();
    private static readonly int White = Color.White.ToArgb();
    private static readonly int Red = Color.Red.ToArgb();

    [Fact]
    public void LaysOutFromItsSizeAndLoadFillsTheTrack()
    {
        using (Form form = new Form())
        {
            TSTrackBar bar = new TSTrackBar();
            int width = bar.Width;
            int height = bar.Height;
            Control track = bar.Controls["TrackPictureBox"];
            Control needle = bar.Controls["VerbarPictureBox"];
            Control knob = bar.Controls["BarPictureBox"];
            Assert.Equal(new Rectangle(3, height / 4, width - 4, height / 2), track.Bounds);
            Assert.Equal(new Point(needle.Left, height / 9), needle.Location);
            Assert.Equal(new Size(4, height * 7 / 9), needle.Size);
            Assert.Equal(new Point(needle.Left - 4, needle.Bottom - 4), knob.Location);
            Assert.Equal(new Size(12, 12), ((PictureBox)knob).Image.Size);
            int fifth = width / 5;
            Assert.Equal(White, Ui.TrackPixel(bar, fifth * 2 + fifth / 2));
            Assert.Equal(Black, Ui.TrackPixel(bar, fifth * 2 + fifth / 6));

            form.Controls.Add(bar);
            form.Show();
            Assert.Equal(Black, Ui.TrackPixel(bar, fifth * 2 + fifth / 2));
        }
    }

    [Theory]
    [InlineData("VerbarPictureBox")]
    [InlineData("BarPictureBox")]
    public void DragFollowsThePointerOnEveryTickAndPaintsNothing(string part)
    {
        using (Form form = new Form())
        {
            TSTrackBar bar = Ui.ShowTrackBar(form);
            int scrolls = 0;
            int scrolled = 0;
            bar.Scroll += (sender, e) => scrolls++;
            bar.Scrolled += (sender, e) => scrolled++;
            Control held = bar.Controls[part];

            Ui.Mouse(held, "OnMouseDown", 2, 2);
            // (x - 3) / 72.2 + 1: x = 328 gives 5, x = 395 gives 6.
            Cursor.Position = bar.PointToScreen(new Point(328, 60));
            Ui.Pump(100);
            Assert.Equal(5, bar.Value);
            Assert.True(scrolls > 3, "Scroll raised " + scrolls + " times");
            Cursor.Position = bar.PointToScreen(new Point(395, 60));
            Ui.Pump(100);
            Assert.Equal(6, bar.Value);
            Assert.Equal(0, scrolled);

            Ui.Mouse(held, "OnMouseUp", 2, 2);
            Assert.Equal(1, scrolled);
            Assert.Equal(Black, Ui.TrackPixel(bar, 360));
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ResizeLaysOutAgainOnANewTrack(bool isDebug)
    {
        using (Form form = new Form())
        {
            TSTrackBar bar = Ui.ShowTrackBar(form);
            bar.IsDebug = isDebug;
            bar.TrackColor3 = Color.Red;

            bar.Size = new Size(500, 90);
            Control track = bar.Controls["TrackPictureBox"];
            Control needle = bar.Controls["VerbarPictureBox"];
            Control knob = bar.Controls["BarPictureBox"];
            Assert.Equal(new Rectangle(3, 22, 496, 45), track.Bounds);
            Assert.Equal(new Rectangle(needle.Left, 10, 4, 70), needle.Bounds);
            Assert.Equal(new Point(needle.Left - 4, 76), knob.Location);

            // A +1 step puts the new track bitmap on show: band 3 now lies at 233..266.
            bar.Value = 1;
            Assert.Equal(isDebug ? Red : 0, Ui.TrackPixel(bar, 250));
            Assert.Equal(isDebug ? Black : 0, Ui.TrackPixel(bar, 220));
        }
    }
}
