/*
 * Wraps one bool, fixed at construction, as a ResultBase that callers read through Value.
 */
namespace EmailParser.UI
{
    internal class BooleanResult : ResultBase
    {
        private readonly bool value;

        internal BooleanResult(bool value)
        {
            this.value = value;
        }

        internal bool Value
        {
            get { return this.value; }
        }
    }
}
