/*
 * A small borderless, topmost window that can be dragged with the left mouse button.
 * Double-clicking it hides it and shows its Owner form at its position, moved back so the Owner
 * fits inside the screen's working area. The form and its picture box have matching handlers, so
 * pressing, dragging or double-clicking either one behaves the same. Owner must be set before a
 * double-click, because both double-click handlers use it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalroFen
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // Keeps the window out of the taskbar once it is loaded.
            this.ShowInTaskbar = false;
        }

        private void Form2_LocationChanged(object sender, EventArgs e)
        {
            // Repaints the window after every move.
            this.Refresh();
        }

        private void Form2_DoubleClick(object sender, EventArgs e)
        {
            this.Hide();
            Rectangle workingArea = Screen.GetWorkingArea(this);
            Point target = this.Location;
            // Only the right and bottom edges are corrected. With a working area from 0 to 1920, X
            // 1800 and an Owner width of 400, the check 2200 > 1920 holds, so target X becomes
            // 1520.
            if (this.Location.X + this.Owner.Width > workingArea.X + workingArea.Width)
            {
                target.X = workingArea.X + workingArea.Width - this.Owner.Width;
            }
            if (this.Location.Y + this.Owner.Height > workingArea.Y + workingArea.Height)
            {
                target.Y = workingArea.Y + workingArea.Height - this.Owner.Height;
            }
            this.Owner.Location = target;
            this.Owner.Show();
        }

        private void Form2_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the press point in client coordinates. The picture box sits at (0,0) with
            // the form's size, so both handlers record comparable points.
            mousePoint = new Point(e.X, e.Y);
        }

        private void Form2_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // e is relative to the window, which moves with the mouse, so the window shifts by
                // how far the pointer has moved from the press point. A press at (10,10) followed
                // by a move to (15,12) shifts the window by (+5,+2).
                this.Location = new Point(this.Left - (mousePoint.X - e.X), this.Top - (mousePoint.Y - e.Y));
            }
        }

        /// <summary>
        /// Mirrors Form2_DoubleClick for clicks that land on the picture box.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            this.Hide();
            Rectangle workingArea = Screen.GetWorkingArea(this);
            Point target = this.Location;
            if (this.Location.X + this.Owner.Width > workingArea.X + workingArea.Width)
            {
                target.X = workingArea.X + workingArea.Width - this.Owner.Width;
            }
            if (this.Location.Y + this.Owner.Height > workingArea.Y + workingArea.Height)
            {
                target.Y = workingArea.Y + workingArea.Height - this.Owner.Height;
            }
            this.Owner.Location = target;
            this.Owner.Show();
        }

        /// <summary>
        /// Mirrors Form2_MouseMove, using the point recorded by either MouseDown handler.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.Location = new Point(this.Left - (mousePoint.X - e.X), this.Top - (mousePoint.Y - e.Y));
            }
        }

        /// <summary>
        /// Mirrors Form2_MouseDown so that a drag started on the picture box has a press point.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            mousePoint = new Point(e.X, e.Y);
        }
    }
}
