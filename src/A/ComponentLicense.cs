/*
 * Wraps an OD object as a License; the license key is its CB value, and disposing the license
 * calls GK on that object.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;

namespace A
{
    [ComVisible(false)]
    internal class ComponentLicense : License
    {
        OD data;
        public ComponentLicense(OD data)
        {
            this.data = data;
        }
        public override string LicenseKey
        {
            get { return this.data.CB; }
        }
        public override void Dispose()
        {
            this.data.GK();
        }
        /// <summary>
        /// Lets callers reach the wrapped object from a returned License after casting to this
        /// type.
        /// </summary>
        public OD Data
        {
            get { return this.data; }
        }
    }
}
