/*
 * Drives TSTrackBar through its public properties and through its inner picture boxes, found by
 * name. Most tests show it via Ui.ShowTrackBar at 654 by 136, so every pixel and position figure
 * follows from that size. Painting is checked by reading the track bitmap halfway down. Mouse
 * presses go through Ui.Mouse, and drags move the real cursor while Ui.Pump lets the control's
 * timer tick.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TSControl;
using Xunit;

public class TSTrackBarTests
{
    /// <summary>
    /// Colours are kept as ARGB integers because TrackPixel returns ToArgb, and Color equality
    /// would also compare colour names.
    /// </summary>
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
            // The layout follows the control's own size: the track starts at x 3 and covers the
            // middle half of the height, and the needle spans seven ninths of it from one ninth
            // down.
            Assert.Equal(new Rectangle(3, height / 4, width - 4, height / 2), track.Bounds);
            Assert.Equal(new Point(needle.Left, height / 9), needle.Location);
            Assert.Equal(new Size(4, height * 7 / 9), needle.Size);
            Assert.Equal(new Point(needle.Left - 4, needle.Bottom - 4), knob.Location);
            Assert.Equal(new Size(12, 12), ((PictureBox)knob).Image.Size);
            int fifth = width / 5;
            // Before the control is loaded, the middle of band 2 is white while a point near its
            // left edge is black.
            Assert.Equal(White, Ui.TrackPixel(bar, fifth * 2 + fifth / 2));
            Assert.Equal(Black, Ui.TrackPixel(bar, fifth * 2 + fifth / 6));

            form.Controls.Add(bar);
            form.Show();
            // Once the form shows the control and loading has run, the middle of band 2 reads
            // black as well.
            Assert.Equal(Black, Ui.TrackPixel(bar, fifth * 2 + fifth / 2));
        }
    }

    [Fact]
    public void ValueFromCodeIsClampedMovesTheNeedleAndPaintsOnlyAPlusOneStep()
    {
        using (Form form = new Form())
        {
            TSTrackBar bar = Ui.ShowTrackBar(form);
            bar.CurTrackColor = Color.Red;
            Control needle = bar.Controls["VerbarPictureBox"];
            Control knob = bar.Controls["BarPictureBox"];

            // Unit 650 / 9: value k sits at the centre of unit k-1, so 5 at 325 and 6 at 397.
            bar.Value = 5;
            Assert.Equal(325, needle.Left);
            // The knob sits 4 pixels left of the needle, so 325 gives 321.
            Assert.Equal(321, knob.Left);
            // At value 5, x 360 lies between the centres of 5 and 6 and is still unpainted.
            Assert.Equal(Black, Ui.TrackPixel(bar, 360));
            bar.Value = 6;
            Assert.Equal(Red, Ui.TrackPixel(bar, 360));
            // A +2 step from 6 to 8 leaves x 410, just past the centre of 6, black; only a +1 step
            // paints.
            bar.Value = 8;
            Assert.Equal(Black, Ui.TrackPixel(bar, 410));

            bar.Value = 11;
            // Values above 10 clamp to 10, with the needle at the far end, 650; values below 0
            // clamp to 0 at x 0.
            Assert.Equal(10, bar.Value);
            Assert.Equal(650, needle.Left);
            bar.Value = -5;
            Assert.Equal(0, bar.Value);
            Assert.Equal(0, needle.Left);
        }
    }

    [Fact]
    public void ClickOnTheTrackSetsTheValueUnderItAndReleaseEndsTheScroll()
    {
        using (Form form = new Form())
        {
            TSTrackBar bar = Ui.ShowTrackBar(form);
            bar.CurTrackColor = Color.Red;
            bar.Value = 1;
            List<string> raised = new List<string>();
            bar.Scroll += (sender, e) => raised.Add("Scroll " + bar.Value);
            bar.Scrolled += (sender, e) => raised.Add("Scrolled " + bar.Value);
            Control track = bar.Controls["TrackPictureBox"];
            Bitmap knob = (Bitmap)((PictureBox)bar.Controls["BarPictureBox"]).Image;

            // x = 100 lies in unit 1 (72.2 to 144.4), which holds value 2.
            Ui.Mouse(track, "OnMouseDown", 100, 30);
            // A press raises Scroll once with the new value, and the needle moves to the centre of
            // unit 1, about 108.
            Assert.Equal(new[] { "Scroll 2" }, raised);
            Assert.Equal(108, bar.Controls["VerbarPictureBox"].Left);
            // Moving from 1 to 2 is a +1 step, so x 70, between the centres at 36 and 108, is
            // painted red.
            Assert.Equal(Red, Ui.TrackPixel(bar, 70));
            // The knob's centre turns blue while the button is held and is white again after
            // release.
            Assert.Equal(Color.Blue.ToArgb(), knob.GetPixel(6, 6).ToArgb());

            Ui.Mouse(track, "OnMouseUp", 100, 30);
            Assert.Equal(new[] { "Scroll 2", "Scrolled 2" }, raised);
            Assert.Equal(White, knob.GetPixel(6, 6).ToArgb());
        }
    }

    [Fact]
    public void TrackColoursRepaintTheirOwnPartAndReDrawTrackFillsTheTrack()
    {
        using (Form form = new Form())
        {
            // Width 654: fifths of 130, band 2 at 173..216, band 3 at 303..346.
            TSTrackBar bar = Ui.ShowTrackBar(form);
            // Setting TrackColor3 repaints band 3 only, leaving the gap at 250 black and band 2
            // white.
            bar.TrackColor3 = Color.Red;
            Assert.Equal(Red, Ui.TrackPixel(bar, 325));
            Assert.Equal(Black, Ui.TrackPixel(bar, 250));
            Assert.Equal(White, Ui.TrackPixel(bar, 195));

            // TrackDefaultColor repaints the gaps but keeps band 3 red.
            bar.TrackDefaultColor = Color.Gray;
            Assert.Equal(Color.Gray.ToArgb(), Ui.TrackPixel(bar, 250));
            Assert.Equal(Red, Ui.TrackPixel(bar, 325));

            // ReDrawTrack refills the whole track with the default colour, band 3 included.
            bar.ReDrawTrack = true;
            Assert.Equal(Color.Gray.ToArgb(), Ui.TrackPixel(bar, 325));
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

            // Pressing either the needle or the knob starts a drag whose value comes from the
            // cursor position, not from this event's coordinates.
            Ui.Mouse(held, "OnMouseDown", 2, 2);
            // (x - 3) / 72.2 + 1: x = 328 gives 5, x = 395 gives 6.
            Cursor.Position = bar.PointToScreen(new Point(328, 60));
            // The value is read on the control's timer ticks, so the pump must run for the new
            // cursor position to take effect.
            Ui.Pump(100);
            Assert.Equal(5, bar.Value);
            // Scroll is raised on each tick, even when the value has not changed, hence more than
            // 3 in 100 ms.
            Assert.True(scrolls > 3, "Scroll raised " + scrolls + " times");
            Cursor.Position = bar.PointToScreen(new Point(395, 60));
            Ui.Pump(100);
            Assert.Equal(6, bar.Value);
            Assert.Equal(0, scrolled);

            Ui.Mouse(held, "OnMouseUp", 2, 2);
            // Scrolled comes only on release, and the 5 to 6 step during the drag leaves x 360
            // unpainted.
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
            // At 500 by 90, the track is at 3, 90/4 = 22, width 496, height 45; the needle starts
            // at 90/9 = 10 with height 70, and the knob at 80 - 4 = 76.
            Assert.Equal(new Rectangle(3, 22, 496, 45), track.Bounds);
            Assert.Equal(new Rectangle(needle.Left, 10, 4, 70), needle.Bounds);
            Assert.Equal(new Point(needle.Left - 4, 76), knob.Location);

            // A +1 step puts the new track bitmap on show: band 3 now lies at 233..266.
            bar.Value = 1;
            // With IsDebug the new bitmap shows red in band 3 and black at 220; without it both
            // pixels read 0, fully transparent.
            Assert.Equal(isDebug ? Red : 0, Ui.TrackPixel(bar, 250));
            Assert.Equal(isDebug ? Black : 0, Ui.TrackPixel(bar, 220));
        }
    }
}
