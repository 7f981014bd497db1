/*
 * Runs a user-written C# script as a processing step. Run compiles the script text in memory and
 * hooks an assembly-resolve handler. It then looks for a type derived directly from
 * ScriptBasedAutomatedProcess that has a public parameterless constructor, creates it, and calls
 * its Run with the email converted to a System.Net.Mail.MailMessage and with the live field
 * collection. A snapshot of the fields taken before the call is compared afterwards so that added
 * or changed values can be logged. GetListOfFieldsCreated reads the field names the script
 * declares inside fields_created tags.
 */
using System;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.CodeDom.Compiler;
using MailBee.Mime;
using EmailParser.Logic.ScriptingInterface;

using Microsoft.CSharp;

using System.Linq;

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessScript : AutomatedProcessBase
    {
        #region Instance fields

        /// <summary>
        /// C# source for the script; GetListOfFieldsCreated also scans it for fields_created tags.
        /// </summary>
        public string script = "";
        /// <summary>
        /// Extra assemblies, passed to the compiler as references and tried in order by the resolve
        /// handler when the runtime cannot find an assembly.
        /// </summary>
        public List<string> referenced_assemblies = new List<string>();

        #endregion

        #region Public methods

        #region Run

        public override bool Run(XmlFileData output_email)
        {
            // The script is compiled again on every Run. Compile errors come out as an exception
            // thrown from CompileScript, not as a false result.
            Assembly assembly = CompileScript(this.script);

            // VERY IMPORTANT: This allows the user script to resolve dynamically
            // linked assemblies from the user distro:
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Script_AssemblyResolve);

            // Only a type whose immediate base is ScriptBasedAutomatedProcess counts, so a class
            // deriving from such a type is skipped. The first match with a public parameterless
            // constructor runs, and its result ends the loop.
            foreach (Type type in assembly.GetTypes())
            {
                if (type.BaseType == typeof(ScriptBasedAutomatedProcess))
                {
                    ConstructorInfo ctor = type.GetConstructor(System.Type.EmptyTypes);
                    if (ctor != null)
                    {
                        if (ctor.IsPublic)
                        {
                            ScriptBasedAutomatedProcess obj = ctor.Invoke(null) as ScriptBasedAutomatedProcess;

                            // Convert email to mail message
                            MailMessage mm = new MailMessage();
                            // MailBee parses the raw file contents and the result is converted, so
                            // the script sees a standard System.Net.Mail.MailMessage.
                            mm.Load(output_email.FileContents);
                            System.Net.Mail.MailMessage dotnet_mail_message = mm.GetSystemMailMessage();

                            this.output_email = output_email;

                            if (obj != null)
                            {
                                try
                                {
									obj.run_with_the_fields_from_this_email = output_email;

									// Before run, save the original fields
									NameValueCollection original_fields = Tools.CloneNameValueCollection(output_email.Fields);

									// The script receives the email's own field collection, so
									// anything it adds or changes stays on the email after this
									// call.
									bool success = obj.Run(dotnet_mail_message, output_email.Fields);

									// After run, check if there were any new fields created and print them
									NameValueCollection new_fields = GetDifferencesBetweenCollections(output_email.Fields, original_fields);
									if (new_fields.Count > 0)
									{
										Tools.Log("", Tools.MessageType.general, null, null);
										Tools.Log("The following fields have been modified or created:", Tools.MessageType.general, null, null);
										Tools.Log("", Tools.MessageType.table_extracted_fields, new_fields, null);
									}

                                    return success;
                                }
                                catch (Exception ex)
                                {
                                    // A failure inside the script is logged with its message and
                                    // turned into false instead of being thrown.
                                    Tools.Log(ex.Message, Tools.MessageType.error, null, null);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Reached when the assembly holds no qualifying type; the step then counts as a
            // success.
            return true;
        }

		/// <summary>
		/// Lists the values in token_bag that are not present under the same key in
		/// original_fields. Keys or values the script removed are not reported. Example: original
		/// X=[1], and after the run X=[1,2] and Y=[a], which gives X=2 and Y=a.
		/// </summary>
		private NameValueCollection GetDifferencesBetweenCollections(NameValueCollection token_bag, NameValueCollection original_fields)
		{
			NameValueCollection difference = new NameValueCollection();
			foreach (string tokenKey in token_bag.Keys)
			{
				// A key that is absent from the snapshot (GetValues gives null) is new, so all of
				// its values are copied.
				if (original_fields.GetValues(tokenKey) == null)
				{
					foreach (string value in token_bag.GetValues(tokenKey))
					{
						difference.Add(tokenKey, value);
					}
					continue;
				}

				string[] tokenValues = token_bag.GetValues(tokenKey);
				for(int i=0; i<tokenValues.Length; i++)
				{
					// Matching is exact and ignores position, so a value that only moved within
					// the key's list is not counted as changed.
					if (!original_fields.GetValues(tokenKey).ToList().Contains(tokenValues[i]))
					{
						difference.Add(tokenKey, tokenValues[i]);
					}
				}
			}

			return difference;
		}

        #endregion

        #region GetListOfFieldsCreated
        public override List<string> GetListOfFieldsCreated()
        {
            List<string> retVal = new List<string>();
            // The match is non-greedy and case-insensitive: each fields_created pair in the script
            // text yields one name. A name written twice is listed once, in the order of its first
            // appearance.
            Match match = new Regex("<fields_created>(.*?)</fields_created>", RegexOptions.IgnoreCase).Match(script);

            while(match.Success)
            {
                string found_field = match.Groups[1].Value;
                if (retVal.Exists(delegate(string existing_field) { return existing_field == found_field; }) == false)
                {
                    retVal.Add(found_field);
                }

                match = match.NextMatch();
            }

            return retVal;
        }
        #endregion

        #region EmailParser_AssemblyResolve
        public static Assembly EmailParser_AssemblyResolve(object sender, ResolveEventArgs args, List<string> referenced_assemblies)
        {
            Assembly[] loaded_assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // The requested name is cut to the text before the first Config.comma and lower-cased.
            // Matching below is by containment, so it also accepts an assembly whose full name
            // merely contains that text.
            string substring_to_search = args.Name.ToLower().Substring(0, args.Name.IndexOf(Config.comma));

			// Requests naming WindowsFormsApplication.Scripts are answered with the entry
			// assembly.
			if (args.Name.Contains("WindowsFormsApplication.Scripts"))
			{
				return Assembly.GetEntryAssembly();
			}

            // Assemblies that are already loaded are tried first, in GetAssemblies order, and the
            // first containment match wins.
            foreach (Assembly loadedAssembly in loaded_assemblies)
            {
                if (loadedAssembly.FullName.ToLower().Contains(substring_to_search))
                {
                    return loadedAssembly;
                }
            }

            foreach (string referenced_assembly in referenced_assemblies)
            {
                // Each configured entry is loaded with LoadFrom before its name is checked, so an
                // entry that does not match stays loaded in the domain.
                Assembly referencedAssembly = Assembly.LoadFrom(referenced_assembly);
                if (referencedAssembly.FullName.ToLower().Contains(substring_to_search))
                {
                    return referencedAssembly;
                }
            }
            // Null tells the runtime that this handler could not supply the assembly.
            return null;
        }
        #endregion

        #endregion

        #region Private methods

        private Assembly Script_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Binds the static resolve rule to this process's referenced_assemblies.
            return EmailParser_AssemblyResolve(sender, args, referenced_assemblies);
        }

        #region CompileScript

        /// <summary>
        /// Compiles the script given a string buffer with the script source code.
        /// </summary>
        /// <param name="source">The string buffer with the source code of the script.</param>
        /// <returns>Assembly loaded into the application domain with the just compiled script.</returns>
        private Assembly CompileScript(string source)
        {
            CSharpCodeProvider provider = new CSharpCodeProvider();
            CompilerParameters parameters = new CompilerParameters();
            parameters.GenerateExecutable = false;
            // Builds a library kept in memory instead of an executable file, so the result is read
            // from CompiledAssembly.
            parameters.GenerateInMemory = true;

            // The running program is referenced by its path so that scripts can derive from
            // ScriptBasedAutomatedProcess and use the program's other public types.
            parameters.ReferencedAssemblies.Add(Assembly.GetEntryAssembly().Location);
            // Framework assemblies are given by simple name plus .dll, which the compiler looks up
            // in its default search locations.
            parameters.ReferencedAssemblies.Add(typeof(System.Diagnostics.Process).Assembly.GetName().Name + ".dll");
            parameters.ReferencedAssemblies.Add(typeof(System.Windows.Forms.Form).Assembly.GetName().Name + ".dll");
            parameters.ReferencedAssemblies.Add(typeof(System.Drawing.Icon).Assembly.GetName().Name + ".dll");
            parameters.ReferencedAssemblies.Add(typeof(System.Xml.XmlDocument).Assembly.GetName().Name + ".dll");
            // The MailBee stand-in is compiled into the program itself, so it is referenced by its path.
            parameters.ReferencedAssemblies.Add(typeof(MailBee.Global).Assembly.Location);
            parameters.ReferencedAssemblies.Add(typeof(System.Data.CommandType).Assembly.GetName().Name + ".dll");
            parameters.ReferencedAssemblies.Add(typeof(MySql.Data.MySqlClient.MySqlConnection).Assembly.GetName().Name + ".dll");

			// Other referenced assemblies configured in the automated process dialog
            foreach(string referenced_assembly in this.referenced_assemblies)
            {
                // User entries are added exactly as configured.
                parameters.ReferencedAssemblies.Add(referenced_assembly);
            }

			CompilerResults results = provider.CompileAssemblyFromSource(parameters, new string[] { source });

			// Any error fails the whole compile. The message then lists every entry in Errors,
			// warnings included, with its line number and text.
			if (results.Errors.HasErrors)
            {
                string errorMsg = "Compiler errors found in script:";
                foreach (CompilerError err in results.Errors)
                {
                    errorMsg = errorMsg + "\r\nLine number " + err.Line + ", '" + err.ErrorText + "';";
                }
                throw new Exception(errorMsg);
            }

            return results.CompiledAssembly;
        }

        #endregion


        #endregion
    }
}
