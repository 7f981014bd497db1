/*
 * Extracts field values by compiling user-supplied C# source at run time and running the parser
 * class it defines over the email body. ApplyField compiles the script through
 * CompileScriptIntoAssembly and keeps the in-memory assembly paired with its source text. It then
 * hands the assembly to ExecuteScripted, which instantiates a ScriptBasedParser subclass and calls
 * ExtractTextFrom. The count of returned strings decides the ParseResult type. Any exception,
 * compile errors included, becomes an Error result carrying its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EmailParser.Logic.ScriptingInterface;
using Microsoft.CSharp;
using System.CodeDom;
using System.CodeDom.Compiler;

namespace EmailParser.Logic.EmailParsers
{
    [Serializable]
    public class FieldScript : FieldBase
    {

        #region Declarations
        public string script;
        /// <summary>
        /// Extra assembly references passed to the compiler alongside the two added by default.
        /// </summary>
        public List<string> referenced_assemblies = new List<string>();
        /// <summary>
        /// Not serialized, so a deserialized field starts without a cache and compiles on its first
        /// use.
        /// </summary>
        [NonSerialized]
        private Tuple<string, Assembly> compiled_cache;
        #endregion

        #region Constructor
        public FieldScript()
        {

        }

        #endregion

        #region Functions

        #region Public
        public override ParseResult ApplyField(string email_body)
        {
            ParseResult result = new ParseResult();
            try
            {
                Tuple<string, Assembly> cache = compiled_cache;
                Assembly compiled_assembly;
                // Reuse needs the exact source text the cache was built from, so any edit to
                // script recompiles; the field is read once into a local so the pair checked is
                // the pair used.
                if (cache != null && cache.Item1 == script)
                {
                    compiled_assembly = cache.Item2;
                }
                else
                {
                    // A failed compile throws before the cache is replaced, so the next call tries
                    // compiling again.
                    compiled_assembly = this.CompileScriptIntoAssembly(script);
                    compiled_cache = new Tuple<string, Assembly>(script, compiled_assembly);
                }
                if (compiled_assembly == null)
                {                   
                    result.result = ParseResult.ResultType.Error;
                    return result;
                }

                List<string> extracted_strings = this.ExecuteScripted(compiled_assembly, email_body);
                result.strings_extracted = extracted_strings;

                // E.g. one string gives SingleMatch and three give MultipleMatches. An empty list
                // gives NoMatches, and that is also what comes back when no usable parser class
                // exists.
                if (extracted_strings.Count() == 0)
                {
                    result.result = ParseResult.ResultType.NoMatches;
                }
                if (extracted_strings.Count() == 1)
                {
                    result.result = ParseResult.ResultType.SingleMatch;
                }
                if (extracted_strings.Count() > 1)
                {
                    result.result = ParseResult.ResultType.MultipleMatches;
                }

            }
            catch (Exception ex)
            {
                result.result = ParseResult.ResultType.Error;
                result.error_message = ex.Message;
            }
          return result;
        }

        #endregion

        #region Public overriden
        public override string get_field_description_name()
        {
            return EncodedStrings.Get(101104);
        }
        #endregion

        #region Private
private Assembly CompileScriptIntoAssembly(string eval_script)
        {


            CSharpCodeProvider provider = new CSharpCodeProvider();

            CompilerParameters parameters = new CompilerParameters();

            parameters.GenerateExecutable = false;

            // Builds a library kept in memory rather than an executable.
            parameters.GenerateInMemory = true;

            // Referencing this program's own assembly lets the script see ScriptBasedParser and
            // derive from it.
            parameters.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);

            parameters.ReferencedAssemblies.Add(EncodedStrings.Get(91681));

            foreach (string referenced_assembly in this.referenced_assemblies)
                parameters.ReferencedAssemblies.Add(referenced_assembly);


            CompilerResults results = provider.CompileAssemblyFromSource(parameters, new string[] { eval_script });

            // All compiler errors, each with its line number and text, are joined into one
            // exception message, which ApplyField stores as error_message.
            if (results.Errors.HasErrors)
            {
                string errors_log = EncodedStrings.Get(101175);
                foreach (CompilerError compiled_error in results.Errors)
                {
                    errors_log += EncodedStrings.Get(91761) + compiled_error.Line + EncodedStrings.Get(91772) +
                        compiled_error.ErrorText + EncodedStrings.Get(71753);
                }
                throw new Exception(errors_log);
            }

            Assembly compiled_assembly = results.CompiledAssembly;


                        return compiled_assembly;
        }


/// <summary>
/// Scans the assembly's types and runs the first one whose direct base type is ScriptBasedParser
/// and that has a public parameterless constructor. Classes deriving through an intermediate class
/// are not matched. If no type qualifies, the result is an empty list.
/// </summary>
private List<string> ExecuteScripted(Assembly compiled_assembly, string email_body)
        {
            List<string> extracted_strings = new List<string>();
            foreach (Type types in compiled_assembly.GetTypes())
            {
                if (types.BaseType == typeof(ScriptBasedParser))
                {
                    ConstructorInfo constructors = types.GetConstructor(Type.EmptyTypes);

                    if (constructors == null)
                    {
                        continue;
                    }

                    if (constructors.IsPublic)
                    {
                        // Exceptions from the script's constructor or from ExtractTextFrom
                        // propagate to ApplyField, which turns them into an Error result.
                        ScriptBasedParser returned = constructors.Invoke(null) as ScriptBasedParser;
                        if (returned != null)
                        {
                            try
                            {
                                extracted_strings = returned.ExtractTextFrom(email_body);                            
                            }
                            catch
                            {
                                throw;
                            }
                            return extracted_strings;
                        }

                    }
                }
            }
            return extracted_strings;
        }
        #endregion
        #endregion


    }


}
