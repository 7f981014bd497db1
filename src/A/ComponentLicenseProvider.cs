/*
 * Supplies component licenses by looking up an OD record per type in a static table filled by
 * SetLicenseData. At design time it writes the record's key into the license context. At run time
 * it takes the key saved in the context, or else searches licenses.licx resources in assemblies
 * added through RegisterAssembly. Those two registration calls must happen before GetLicense runs
 * for a type.
 */
using System;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Runtime.InteropServices;

namespace A
{
    [ComVisible(false)]
    internal class ComponentLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Static, so every provider instance shares it; keyed by Type, and SetLicenseData replaces
        /// any earlier entry for the same type.
        /// </summary>
        internal static Hashtable licenseData = new Hashtable();
        /// <summary>
        /// Searched at run time in registration order; adding the same assembly twice is not
        /// prevented, so its resources would be read twice.
        /// </summary>
        internal static ArrayList assemblies = new ArrayList();

        public static void RegisterAssembly(Assembly assembly)
        {
            assemblies.Add(assembly);
        }
        public static void SetLicenseData(Type type, OD data)
        {
            ComponentLicenseProvider.licenseData[type] = data;
        }
        public static OD GetLicenseData(Type type)
        {
            // Gives null when the type has no entry or its entry is not an OD.
            return ComponentLicenseProvider.licenseData[type] as OD;
        }

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            try
            {
                OD o = null;
                o = licenseData[type] as OD;

                // With no record at design time there is no license; otherwise the chosen key is
                // saved in the context under the type before the license is returned.
                if (context.UsageMode == LicenseUsageMode.Designtime)
                {
                    if (o == null)
                        return null;
                    // When YP.N is true for the current CB, IK runs on the record before the key
                    // is read.
                    if (YP.N(o.CB))
                        o.IK();
                    // KP decides whether the saved key is produced by JP() or is CB unchanged.
                    string key = o.KP ? o.JP() : o.CB;
                    context.SetSavedLicenseKey(type, key);
                    return new ComponentLicense(o);
                }
                else
                {
                    // A key already saved in the context wins, and the resource search runs only
                    // when YP.N is true for it.
                    string fh = context.GetSavedLicenseKey(type, null);
                    if (!YP.N(fh))
                        o.CB = fh;
                    else
                    {
                        // Every matching resource in every registered assembly is read, so a later
                        // match overwrites a CB set by an earlier one.
                        foreach (Assembly a2 in assemblies)
                        {
                            foreach (var resn in a2.GetManifestResourceNames())
                            {
                                // The name is lowercased first, so the suffix match ignores case.
                                if (resn.ToLower().EndsWith(@"licenses.licx"))
                                {
                                    Stream ml = a2.GetManifestResourceStream(resn);
                                    if (ml != null)
                                    {
                                        BinaryFormatter bf = new BinaryFormatter();
                                        bf.Binder = new LicenseResourceBinder();
                                        object[] objs = bf.Deserialize(ml) as object[];
                                        ml.Close();
                                        if (objs != null)
                                        {
                                            // Element 1 must be a Hashtable mapping
                                            // assembly-qualified type names to key strings; a
                                            // shorter array or a different element type throws
                                            // into the outer catch.
                                            Hashtable licences = (Hashtable)objs[1];
                                            fh = licences[type.AssemblyQualifiedName] as string;
                                            if (!YP.N(fh))
                                                o.CB = fh;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return new ComponentLicense(o as OD);
                }
            }
            catch { }
            // Any exception on either path is swallowed above, so the caller gets null instead of
            // an error.
            return null;
        }

        private sealed class LicenseResourceBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves only object[], string and Hashtable by full name, ignoring the assembly
            /// name; any other type throws SerializationException, which GetLicense turns into
            /// null.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(object[]).FullName
                    || typeName == typeof(string).FullName
                    || typeName == typeof(Hashtable).FullName)
                    return Type.GetType(typeName);
                throw new SerializationException("Unexpected type in license resource: " + typeName);
            }
        }
    }
}
