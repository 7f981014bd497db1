/*
 * Sets a non-public instance property of a DataGridView, named by resource string 8110, through
 * reflection; if no such property exists, the null result makes the next call throw.
 */
namespace EmailParser
{
    public static class DataGridViewExtensions
    {
        public static void SetNonPublicFlag(this System.Windows.Forms.DataGridView grid, bool value)
        {
            System.Reflection.PropertyInfo property = grid.GetType().GetProperty(ResourceStrings.Get(8110), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            property.SetValue(grid, value, null);
        }
    }
}
