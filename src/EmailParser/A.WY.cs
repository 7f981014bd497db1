/*
 * Shows a scrolling HTML log inside a WebBrowser control and supplies two small WinForms helpers.
 * LogBrowser loads a template page through ShowIntro or Clear, queues any HTML appended before
 * that page finishes loading, and flushes the queue in Browser_DocumentCompleted; once loaded,
 * AppendHtml adds each entry as a div directly. The fields documentReady, userScrolled and
 * lastScrollHeight decide whether an entry is queued and whether the view follows the newest line.
 * AppendHtml and Clear move calls from other threads onto the UI thread before touching the
 * document. DataEventArgs carries a byte buffer with a Handled flag, and NoAutoScrollPanel keeps a
 * panel from jumping to a focused child.
 */
namespace EmailParser {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;
    
    public class LogBrowser : UserControl {
        public bool IntroShown;
        private bool userScrolled = false;
        private int appendCounter = 0;
        public int Index;
        private bool documentReady = false;
        /// <summary>
        /// Holds HTML appended while a page is still loading, in arrival order; 100 is only the
        /// starting capacity, not a limit.
        /// </summary>
        private Queue<string> pendingLines = new Queue<string>(100);
        /// <summary>
        /// Body scroll height seen on the previous append; a smaller value on the next append is
        /// read as the user having scrolled away.
        /// </summary>
        private long lastScrollHeight = 0L;
        private IContainer components;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem clearMenuItem;
        private WebBrowser browser;
        private Button scrollDownButton;

        public LogBrowser() {
            this.InitializeComponent();
            // Loading an empty document raises DocumentCompleted, which sets documentReady so
            // later appends go straight into the page.
            this.browser.DocumentText = "";
        }

        public void ShowIntro() {
            Graphics graphics = base.CreateGraphics();
            // The font size grows only in whole steps of 96 DPI because of integer division: at
            // 144 DPI, 144 / 96 is 1, giving 11; at 192 DPI it gives 22.
            int num = (int) ((graphics.DpiX / 96.0f) * 96.0f);
            int sp_font_size = 11 * (num / 0x60);
            Uri uri = new Uri(string.Format("{0}\\content\\", Application.StartupPath));
            // The base URL points at the content folder under the startup path, so relative links
            // in the template resolve there.
            this.browser.DocumentText = Properties.Resources.intro.Replace("%BASE_URL%", uri.ToString()).Replace("%DEBUG_FONT_SIZE%", sp_font_size.ToString());
            this.IntroShown = true;
            // Appends that arrive before the intro finishes loading are queued rather than written
            // into a half-loaded page.
            this.documentReady = false;
        }

        public void Clear() {
            if (base.InvokeRequired) {
                base.Invoke(new MethodInvoker(this.ClearOnUiThread));
            } else {
                Graphics graphics = base.CreateGraphics();
                int num = (int) ((graphics.DpiX / 96.0f) * 96.0f);
                int num3 = 11 * (num / 0x60);
                int num4 = 80 * (num / 0x60);
                // Two placeholders are filled, both scaled by the same DPI step, so the text font
                // is 11 and the other is 80 at 96 DPI.
                this.browser.DocumentText = Properties.Resources.blank.Replace("%DEBUG_FONT_SIZE%", num3.ToString()).Replace("%GO_FONT_SIZE%", num4.ToString());
                this.IntroShown = false;
                this.documentReady = false;
                this.userScrolled = false;
                this.scrollDownButton.Visible = false;
                this.lastScrollHeight = 0L;
            }
        }

        public void AppendHtml(string html) {
            if (base.InvokeRequired) {
                base.Invoke(new MethodInvoker(() => {
                    this.AppendHtml(html);
                }));
                return;
            }
            HtmlElement element;
            // A drop in height since the last append turns off following, and the scroll-down
            // button offers a way back.
            long num = this.browser.Document.GetElementsByTagName("body")[0].ScrollRectangle.Height;
            if (num < this.lastScrollHeight) {
                this.userScrolled = true;
                this.scrollDownButton.Visible = true;
            }
            this.lastScrollHeight = num;
            // The first append after the intro swaps in the blank page; Clear resets
            // documentReady, so this entry is queued until that page loads.
            if (this.IntroShown) {
                this.IntroShown = false;
                this.Clear();
            }
            if (!this.documentReady) {
                this.pendingLines.Enqueue(html);
            } else {
                element = this.browser.Document.CreateElement("div");
                element.InnerHtml = html;
                this.browser.Document.Body.AppendChild(element);
                if (!this.userScrolled) {
                    this.browser.Document.Window.ScrollTo(0, this.browser.Document.Body.ScrollRectangle.Height);
                }
                // The post-increment compares the old value, so content is trimmed on the 301st
                // append after each reset (counter values 0 through 300).
                if (this.appendCounter++ == 300) {
                    this.appendCounter = 0;
                    this.TrimContent();
                }
            }
        }

        public void AppendError(string text) {
            this.AppendHtml("<span style=\"color:red;\">" + WebUtility.HtmlEncode(text) + "</span>");
        }

        public void AppendErrorBlock(string text) {
            // Encoding runs before the newline and tab replacements so that the inserted <br> and
            // &nbsp; stay as markup.
            text = WebUtility.HtmlEncode(text).Replace("\n", "<br>").Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;");
            this.AppendHtml("<pre style=\"color:red;\">" + text + "</pre>");
        }

        private void SelectAllMenuItem_Click(object sender, EventArgs e) {
            this.browser.Document.ExecCommand("SelectAll", true, null);
        }

        private void CopyMenuItem_Click(object sender, EventArgs e) {
            this.browser.Document.ExecCommand("Copy", false, null);
        }

        private void ClearMenuItem_Click(object sender, EventArgs e) {
            this.Clear();
        }

        private void Browser_Navigating(object sender, WebBrowserNavigatingEventArgs e) {
            // Setting DocumentText navigates to about:blank, so that must pass; any other link is
            // cancelled, and only absolute http or https links open externally.
            if (e.Url.ToString().StartsWith("about:blank")) {
                return;
            }
            e.Cancel = true;
            Uri url = e.Url;
            if (url != null && url.IsAbsoluteUri && (url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps)) {
                Process.Start(url.ToString());
            }
        }

        /// <summary>
        /// Keeps the tail of the body markup, starting at its first div so no cut-off element
        /// remains, and errors are swallowed.
        /// </summary>
        public void TrimContent() {
            try {
                if (this.browser.Document.Body.InnerHtml != null) {
                    if (this.browser.Document.Body.InnerHtml.Length > 102400) {
                        string innerHtml = this.browser.Document.Body.InnerHtml.Substring(this.browser.Document.Body.InnerHtml.Length - 204800);
                        int index = innerHtml.IndexOf("<div");
                        if (index < 0) {
                            return;
                        }
                        this.browser.Document.Body.InnerHtml = innerHtml.Substring(index);
                        // Trimming shrinks the page, so the stored height is reset to keep the
                        // next append from reading that shrink as a user scroll.
                        this.lastScrollHeight = 0L;
                    }
                }
            } catch {
            }
        }

        private void Browser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            // The browser's own shortcuts are disabled in InitializeComponent, so copy and
            // select-all are handled here instead.
            if (e.Control && (e.KeyCode == Keys.C)) {
                this.browser.Document.ExecCommand("Copy", false, null);
                return;
            }
            if (e.Control && (e.KeyCode == Keys.A)) {
                this.browser.Document.ExecCommand("SelectAll", false, null);
            }
        }

        private void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            if (this.pendingLines.Count > 0) {
                HtmlElement element;
                try {
                    // Queued entries are written in order, and the queue is cleared after the loop
                    // even if an append fails.
                    foreach (string str in this.pendingLines) {
                        element = this.browser.Document.CreateElement("div");
                        element.InnerHtml = str;
                        element = this.browser.Document.Body.AppendChild(element);
                    }
                } catch {
                }
                this.browser.Document.Window.ScrollTo(0, this.browser.Document.Body.ScrollRectangle.Height);
                this.pendingLines.Clear();
            }
            this.documentReady = true;
        }

        /// <summary>
        /// Turns following back on and jumps to the newest line.
        /// </summary>
        private void ScrollDownButton_Click(object sender, EventArgs e) {
            this.userScrolled = false;
            this.scrollDownButton.Visible = false;
            this.browser.Document.Window.ScrollTo(0, this.browser.Document.Body.ScrollRectangle.Height);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser's built-in context menu is turned off so that contextMenu is shown instead.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.selectAllMenuItem = new ToolStripMenuItem();
            this.copyMenuItem = new ToolStripMenuItem();
            this.menuSeparator = new ToolStripSeparator();
            this.clearMenuItem = new ToolStripMenuItem();
            this.browser = new WebBrowser();
            this.scrollDownButton = new Button();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            this.contextMenu.ImageScalingSize = new Size(32, 32);
            this.contextMenu.Items.AddRange(new ToolStripItem[] { this.selectAllMenuItem, this.copyMenuItem, this.menuSeparator, this.clearMenuItem });
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new Size(214, 124);
            this.selectAllMenuItem.Name = "selectAllMenuItem";
            this.selectAllMenuItem.Size = new Size(213, 38);
            this.selectAllMenuItem.Text = "Select all";
            this.selectAllMenuItem.Click += new EventHandler(this.SelectAllMenuItem_Click);
            this.copyMenuItem.Image = Properties.Resources.copy;
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Size = new Size(213, 38);
            this.copyMenuItem.Text = "Copy";
            this.copyMenuItem.Click += new EventHandler(this.CopyMenuItem_Click);
            this.menuSeparator.Name = "menuSeparator";
            this.menuSeparator.Size = new Size(210, 6);
            this.clearMenuItem.Image = Properties.Resources.delete;
            this.clearMenuItem.Name = "clearMenuItem";
            this.clearMenuItem.Size = new Size(213, 38);
            this.clearMenuItem.Text = "Clear";
            this.clearMenuItem.Click += new EventHandler(this.ClearMenuItem_Click);
            this.browser.AllowWebBrowserDrop = false;
            this.browser.ContextMenuStrip = this.contextMenu;
            this.browser.Dock = DockStyle.Fill;
            this.browser.IsWebBrowserContextMenuEnabled = false;
            this.browser.Location = new Point(0, 0);
            this.browser.MinimumSize = new Size(20, 20);
            this.browser.Name = "browser";
            this.browser.Size = new Size(753, 357);
            this.browser.TabIndex = 1;
            this.browser.WebBrowserShortcutsEnabled = false;
            this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser_DocumentCompleted);
            this.browser.Navigating += new WebBrowserNavigatingEventHandler(this.Browser_Navigating);
            this.browser.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Browser_PreviewKeyDown);
            this.scrollDownButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.scrollDownButton.AutoSize = true;
            this.scrollDownButton.Image = Properties.Resources.stick_down1;
            this.scrollDownButton.Location = new Point(675, 328);
            this.scrollDownButton.Name = "scrollDownButton";
            this.scrollDownButton.Padding = new Padding(7);
            this.scrollDownButton.Size = new Size(27, 26);
            this.scrollDownButton.TabIndex = 2;
            this.scrollDownButton.UseVisualStyleBackColor = true;
            this.scrollDownButton.Visible = false;
            this.scrollDownButton.Click += new EventHandler(this.ScrollDownButton_Click);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.scrollDownButton);
            this.Controls.Add(this.browser);
            this.Name = "LogBrowser";
            this.Size = new Size(753, 357);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Lets Clear pass itself to Invoke as a MethodInvoker when called off the UI thread.
        /// </summary>
        private void ClearOnUiThread() {
            this.Clear();
        }
    }
    /// <summary>
    /// Passes a byte buffer to handlers, who can replace it or set Handled; both start from the
    /// constructor's data and false.
    /// </summary>
    internal class DataEventArgs : EventArgs {
        internal byte[] data;
        internal bool handled = false;
        internal DataEventArgs(byte[] data) {
            this.data = data;
        }

        public byte[] Data {
            get { return this.data; }
            set { this.data = value; }
        }

        public bool Handled {
            get { return this.handled; }
            set { this.handled = value; }
        }
    }
    internal class NoAutoScrollPanel : Panel {
        public NoAutoScrollPanel() {
        }

        /// <summary>
        /// Returning the current position means focusing a child never scrolls the panel.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl) {
            return this.AutoScrollPosition;
        }
    }
}
