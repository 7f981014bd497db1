using System.Windows.Forms;

namespace EmailParser.UI
{
    /// <summary>
    /// The view ImapFolderExplorer shows while the folder list loads: one line a node, for each
    /// log line read from its pipe.
    /// </summary>
    public class ImapFolderExplorerTreeView : TreeView
    {
        public void Start()
        {
            Nodes.Clear();
        }

        /// <summary>
        /// Called from the pipe thread; a null or empty line adds nothing.
        /// </summary>
        public void TestThreadSafeLog(string line)
        {
            // The pipe thread may still read after the window has closed.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { TestThreadSafeLog(line); }));
                return;
            }
            if (!string.IsNullOrEmpty(line))
            {
                Nodes.Add(line);
            }
        }
    }
}
