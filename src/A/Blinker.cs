/*
 * Flashes a Windows Forms control by alternating its background between its original colour and a
 * blink colour on a timer, then puts the original colour and text back. Blink records the
 * control's current colour and text and starts the timer. Each tick either calls Toggle or, once
 * the tick count passes BlinkCount, stops the timer and restores the saved values. Toggle also
 * draws a border, shows BlinkText, and alternately opens and closes a graphics container on a
 * Graphics object it keeps between ticks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace A
{
    public class Blinker
    {
        public Control Target;
        public int BlinkCount;
        public Color BlinkColor;
        public string BlinkText;
        public int BlinkInterval;

        /// <summary>
        /// Drives every step; its Tick handler is wired once in the constructor and reused by each
        /// call to Blink.
        /// </summary>
        Timer timer;

        /// <summary>
        /// Tells Toggle whether the next call should end the container it opened last time or begin
        /// a new one.
        /// </summary>
        bool containerOpen = false;
        GraphicsContainer container;
        int tickCount = 0;

        Color originalColor;
        string originalText;

        Pen pen = new Pen(Color.Black, 1);

        /// <summary>
        /// Created on the first Toggle and reused by later toggles and by later Blink calls on the
        /// same instance.
        /// </summary>
        Graphics graphics;

        /// <summary>
        /// Constuctor of the class        
        /// </summary>
        /// <param name="target">Control that needs to be blink</param>
        /// <param name="blinkCount">The amount number of blinks</param>
        /// <param name="blinkInterval">Blink speed</param>
        /// <param name="blinkColor">Color of the blink</param>
        /// <param name="blinkText">Text shown while blinking</param>
        public Blinker(Control target, int blinkCount, int blinkInterval, Color blinkColor, string blinkText)
        {
            this.timer = new Timer();
            this.timer.Tick+=new EventHandler(this.Timer_Tick);
            // A short first interval makes the first toggle happen almost at once; Timer_Tick
            // switches to BlinkInterval after that.
            this.timer.Interval = 10;
            this.Target = target;
            this.BlinkCount = blinkCount;
            this.BlinkInterval = blinkInterval;
            this.BlinkColor = blinkColor;
            this.BlinkText = blinkText;
        }

        /// <summary>
        /// Static method to call for forcing the blink
        /// </summary>
        /// <param name="target">Control that needs to be blink</param>
        /// <param name="blinkCount">The amount number of blinks</param>
        /// <param name="blinkInterval">Blink speed</param>
        /// <param name="blinkColor">Color of the blink</param>
        /// <param name="blinkText">Text shown while blinking</param>
        public static Blinker Blink(Control target, int blinkCount, int blinkInterval, Color blinkColor, string blinkText)
        {
            // The instance is returned so the caller can keep it and call Blink again later.
            Blinker blinker = new Blinker(target, blinkCount, blinkInterval, blinkColor, blinkText);
            blinker.Blink();

            return blinker;
        }
        public static Blinker Show(Control target, int blinkCount, int blinkInterval, Color blinkColor, string blinkText) => Blink(target, blinkCount, blinkInterval, blinkColor, blinkText);
        public static Blinker FlashControl(Control target, int blinkCount, int blinkInterval, Color blinkColor, string blinkText) => Blink(target, blinkCount, blinkInterval, blinkColor, blinkText);

        /// <summary>
        /// Method to call for forcing the blink
        /// </summary>
        public void Blink()
        {
            // Resetting the count lets the same instance blink again; the colour and text saved
            // here are what the final tick restores.
            this.tickCount = 0;
            this.originalColor = this.Target.BackColor;
            this.originalText = this.Target.Text;

            this.timer.Enabled = true;
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Every tick after the first uses the configured speed.
                this.timer.Interval = this.BlinkInterval;
                this.tickCount++;
                // With BlinkCount 4, ticks 1 to 4 toggle (blink, original, blink, original) and
                // tick 5 restores and stops. An odd count ends the toggles on the blink colour
                // until the restore.
                if (this.tickCount > this.BlinkCount)
                {
                    this.timer.Enabled = false;

                    this.Target.BackColor = this.originalColor;
                    this.Target.Text = this.originalText;
                }
                else
                {
                    this.Toggle();
                }
            }
            catch (Exception)
            {
            }
        }

        void Toggle()
        {
            try
            {
                // The colour saved by Blink decides which half of the cycle this is.
                if (this.Target.BackColor == this.originalColor)
                {
                    this.Target.BackColor = this.BlinkColor;

                    Pen borderPen = new Pen(this.BlinkColor, 3);

                    // Bounds gives the control's size, but X and Y are reset to 2 so the frame is
                    // drawn in its own client coordinates. A 100x30 control gets a 96x26 rectangle
                    // at (2,2), inset enough to fit the 3-pixel pen.
                    Rectangle border = this.Target.Bounds;
                    border.Height -= 4;
                    border.Width -= 4;
                    border.X = 2;
                    border.Y = 2;
                    this.Target.CreateGraphics().DrawRectangle(borderPen, border);
                }
                else
                {
                    this.Target.BackColor = this.originalColor;
                    // Repainting clears the border drawn on the previous toggle.
                    this.Target.Refresh();
                }

                // The text is set on every toggle, so it stays BlinkText during the whole blink
                // and only the last tick puts the original back.
                this.Target.Text = this.BlinkText;

                if (this.graphics == null)
                {
                    this.graphics = this.Target.CreateGraphics();
                }

                // Each toggle flips this flag, so containers open and close in strict pairs over
                // successive toggles.
                if (this.containerOpen == false)
                {
                    this.container = this.graphics.BeginContainer();
                    this.containerOpen = true;
                }
                else
                {
                    this.containerOpen = false;
                    this.graphics.EndContainer(this.container);
                }

            }
            catch (Exception)
            {
            }

            this.pen.Dispose();
            this.graphics.Save();
        }
    }
}
