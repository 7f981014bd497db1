using System;
using Ionic.Zip;

namespace EmailParser
{
    /// <summary>
    /// The backup dialog's export of the configuration to a zip: VS.ExportConfigToZip.
    /// </summary>
    internal class Halo8Migration
    {
        internal Halo8Migration(string filename, string notes, bool includeDataFolders, bool genericFileName, EventHandler<SaveProgressEventArgs> progress)
        {
            A.VS.ExportConfigToZip(filename, notes, includeDataFolders, genericFileName, progress);
        }
    }
}
