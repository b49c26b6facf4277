using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// A form with a TSTrackBar that writes its Scroll and Scrolled events to the console. Given a
    /// PDF path, it also hosts the reader's ActiveX control and opens the file once the form has
    /// loaded; that part needs Windows with the control registered.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            form.Text = "TSTrackBar";
            form.ClientSize = new Size(670, 152);

            TSControl.TSTrackBar trackBar = new TSControl.TSTrackBar();
            form.Controls.Add(trackBar);
            trackBar.Location = new Point(8, 8);
            trackBar.Size = new Size(654, 136);
            trackBar.Scroll += (sender, e) => Console.WriteLine("Scroll " + trackBar.Value);
            trackBar.Scrolled += (sender, e) => Console.WriteLine("Scrolled " + trackBar.Value);

            if (args.Length > 0)
            {
                AxFOXITREADERLib.AxFoxitCtl reader = new AxFOXITREADERLib.AxFoxitCtl();
                ((ISupportInitialize)reader).BeginInit();
                reader.Location = new Point(8, 152);
                reader.Size = new Size(654, 480);
                form.ClientSize = new Size(670, 640);
                form.Controls.Add(reader);
                ((ISupportInitialize)reader).EndInit();
                reader.OnError += (sender, e) => Console.WriteLine("OnError");
                reader.OnMessage += (sender, e) => Console.WriteLine("OnMessage");
                form.Load += (sender, e) => reader.OpenFile(args[0]);
            }

            Application.Run(form);
        }
    }
}
