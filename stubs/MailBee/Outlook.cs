// Stand-in for MailBee.Outlook's .pst reader (MailBee.NET). No package served here reads .pst
// files, so this plain stand-in reads a folder tree of .eml files in place of the .pst file: the
// path given as the .pst file is a folder; every folder below it (at any depth) stands for one
// .pst folder, named by its own folder name; every .eml file in it is one message, its entry id
// the file name and its received date the file's last write time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailBee.Mime;

namespace MailBee.Outlook
{
    public class PstReader
    {
        private readonly string path;

        private PstReader(string path)
        {
            this.path = path;
        }

        public static PstReader Open(string filename)
        {
            if (!Directory.Exists(filename))
                throw new DirectoryNotFoundException("No folder standing for a .pst file at " + filename);
            return new PstReader(filename);
        }

        /// <summary>
        /// The folders under the root; with recursive, their subfolders too.
        /// </summary>
        public PstFolderCollection GetRootFolder(bool recursive)
        {
            PstFolderCollection folders = new PstFolderCollection();
            foreach (string folder in Directory.GetDirectories(path, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                folders.Add(new PstFolder(folder));
            return folders;
        }

        /// <summary>
        /// Nothing stays open between calls.
        /// </summary>
        public void Close()
        {
        }
    }

    public class PstFolder
    {
        internal PstFolder(string folder)
        {
            Name = Path.GetFileName(folder);
            Items = new PstItemCollection();
            foreach (string file in Directory.GetFiles(folder, "*.eml").OrderBy(f => f, StringComparer.Ordinal))
                Items.Add(new PstMessage(file));
        }

        public string Name { get; private set; }
        public PstItemCollection Items { get; private set; }
    }

    public class PstFolderCollection : List<PstFolder>
    {
    }

    public class PstItemCollection : List<PstItem>
    {
    }

    public enum PstItemType
    {
        Message
    }

    public class PstItem
    {
        public PstItemType ItemType { get; protected set; }
        public string EntryId { get; protected set; }
    }

    public class PstMessage : PstItem
    {
        private readonly string file;

        internal PstMessage(string file)
        {
            this.file = file;
            ItemType = PstItemType.Message;
            EntryId = Path.GetFileName(file);
            PropertyBag = new Hashtable();
            PropertyBag["InternalDateReceived"] = File.GetLastWriteTime(file);
        }

        /// <summary>
        /// Named properties of the message; a missing one reads null.
        /// </summary>
        public Hashtable PropertyBag { get; private set; }

        public MailMessage GetAsMailMessage()
        {
            MailMessage message = new MailMessage();
            message.LoadMessage(File.ReadAllBytes(file));
            return message;
        }
    }
}
