using EmailParser.Logic.EmailSources;

namespace A
{
    /// <summary>
    /// Control holding a source's tries
    /// </summary>
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    class TriesControl : System.Windows.Forms.Control
    {
        /// <summary>
        /// Created along with the control and never replaced, so the tries property never returns
        /// null.
        /// </summary>
        OD tries_ = new OD();

        /// <summary>
        /// Constructor
        /// </summary>
        public TriesControl(): base()
        {

        }

        /// <summary>
        /// Source's tries
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public OD tries
        {
            get {
                return tries_;
            }
        }

        /// <summary>
        /// Overriding OnPaint method, draws a fixed text at the top left corner
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a fixed label at the top-left corner of the control; none of the state held in
            // tries_ is drawn.
            e.Graphics.DrawString("AKHHJM", Font, System.Drawing.SystemBrushes.WindowText, new System.Drawing.PointF(0, 0));
        }
    }

}
