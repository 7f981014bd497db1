/*
 * Wraps single Windows Forms, System.Drawing, configuration, text and conversion operations in
 * static methods, one per class, so that other code can build controls and table layouts, set
 * their properties, hook events, show dialogs and convert values. Apart from the event-data class
 * EJ, every class here declares a static readonly field U of its own type, and a few declare a
 * second one. No initializer or static constructor assigns any of these fields, so all of them
 * hold null. The wrappers share no other state and need no order among themselves, beyond what the
 * wrapped framework calls require, such as matching each SuspendLayout with a ResumeLayout. QC
 * builds a non-virtual call to a base Dispose(bool) at run time, and YQ reuses it for user
 * controls.
 */
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Like the other classes here that have no methods, NA offers only its U field, and that field
    /// reads as null.
    /// </summary>
    internal sealed class NA
    {
        /// <summary>
        /// Because the class is sealed, no derived type can exist, so protected internal reaches
        /// exactly as far as internal; the same holds for every protected internal field in this
        /// document.
        /// </summary>
        protected internal static readonly NA U;
    }

    internal sealed class NC
    {
        protected internal static readonly NC U;
    }

    internal sealed class NF
    {
        protected internal static readonly NF U;
    }

    internal sealed class NG
    {
        protected internal static readonly NG U;
    }

    internal sealed class NH
    {
        /// <summary>
        /// This field is plain internal rather than protected internal, but it is still null,
        /// because a static readonly field can only be set by an initializer or a static
        /// constructor of NH, and NH has neither.
        /// </summary>
        internal static readonly NH U;
        /// <summary>
        /// A RowStyle built with no arguments has SizeType.AutoSize, so the row takes the height
        /// its contents need; ZH.W builds rows with a fixed or percent height.
        /// </summary>
        internal static RowStyle W() => new RowStyle();
    }

    internal sealed class NI
    {
        protected internal static readonly NI U;
    }

    internal sealed class NL
    {
        protected internal static readonly NL U;
    }

    internal sealed class NM
    {
        protected internal static readonly NM U;
    }

    internal sealed class NN
    {
        protected internal static readonly NN U;
    }

    internal sealed class NO
    {
        protected internal static readonly NO U;
    }

    internal sealed class NR
    {
        protected internal static readonly NR U;
    }

    internal sealed class NV
    {
        protected internal static readonly NV U;
        /// <summary>
        /// Setting Visible to false hides the control and, for a container, all of its children
        /// with it; reading Visible back also reflects whether the parents are visible.
        /// </summary>
        internal static void W(Control control, bool visible) => control.Visible = visible;
    }

    internal sealed class NX
    {
        internal static readonly NX U;
    }

    internal sealed class NZ
    {
        protected internal static readonly NZ U;
    }

    internal sealed class OA
    {
        protected internal static readonly OA U;
    }

    internal sealed class OC
    {
        protected internal static readonly OC U;
    }

    internal sealed class MSW
    {
        internal static readonly MSW U;
        /// <summary>
        /// SystemColors.Window follows the user's system color scheme, so the result can differ
        /// between machines and after a theme change, unlike fixed colors such as JM.W.
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.SystemColors.Window;
    }

    internal sealed class MSY
    {
        internal static readonly MSY U;
    }

    internal sealed class MTW
    {
        protected internal static readonly MTW U;
    }

    internal sealed class MTY
    {
        protected internal static readonly MTY U;
    }

    internal sealed class MUW
    {
        protected internal static readonly MUW U;
    }

    internal sealed class MUY
    {
        protected internal static readonly MUY U;
        /// <summary>
        /// Returns the index at which the item landed, which need not be the last index when the
        /// list is Sorted; passing isChecked true adds the item already checked, so NUY.W includes
        /// it at once.
        /// </summary>
        internal static int W(CheckedListBox.ObjectCollection items, object item, bool isChecked) => items.Add(item, isChecked);
    }

    internal sealed class MV
    {
        protected internal static readonly MV U;
    }

    internal sealed class MVW
    {
        protected internal static readonly MVW U;
    }

    internal sealed class MVY
    {
        protected internal static readonly MVY U;
    }

    internal sealed class MWW
    {
        protected internal static readonly MWW U;
    }

    internal sealed class MWY
    {
        protected internal static readonly MWY U;
    }

    internal sealed class MX
    {
        internal static readonly MX U;
    }

    internal sealed class MXW
    {
        protected internal static readonly MXW U;
    }

    internal sealed class MXY
    {
        protected internal static readonly MXY U;
    }

    internal sealed class MYW
    {
        protected internal static readonly MYW U;
    }

    internal sealed class MYY
    {
        protected internal static readonly MYY U;
    }

    internal sealed class MZ
    {
        internal static readonly MZ U;
    }

    internal sealed class MZW
    {
        protected internal static readonly MZW U;
    }

    internal sealed class MZY
    {
        protected internal static readonly MZY U;
    }

    internal sealed class NAW
    {
        internal static readonly NAW U;
    }

    internal sealed class NBW
    {
        protected internal static readonly NBW U;
    }

    internal sealed class NBY
    {
        protected internal static readonly NBY U;
    }

    internal sealed class NCW
    {
        internal static readonly NCW U;
    }

    internal sealed class NCY
    {
        internal static readonly NCY U;
    }

    /// <summary>
    /// U, W and Y get the values 0, 1 and 2 in declaration order, so reordering or inserting
    /// members changes what any stored or cast number refers to.
    /// </summary>
    internal enum ND
    {
        U,
        W,
        Y
    }

    internal sealed class NDW
    {
        internal static readonly NDW U;
    }

    internal sealed class NDY
    {
        protected internal static readonly NDY U;
    }

    internal sealed class NEW
    {
        internal static readonly NEW U;
    }

    internal sealed class NEY
    {
        protected internal static readonly NEY U;
    }

    internal sealed class NFW
    {
        protected internal static readonly NFW U;
    }

    internal sealed class NFY
    {
        protected internal static readonly NFY U;
    }

    internal sealed class NGW
    {
        internal static readonly NGW U;
    }

    internal sealed class NGY
    {
        protected internal static readonly NGY U;
    }

    internal sealed class NHW
    {
        protected internal static readonly NHW U;
    }

    internal sealed class NHY
    {
        protected internal static readonly NHY U;
    }

    internal sealed class NIW
    {
        internal static readonly NIW U;
    }

    internal sealed class NJW
    {
        protected internal static readonly NJW U;
    }

    internal sealed class NJY
    {
        protected internal static readonly NJY U;
    }

    internal sealed class NKW
    {
        protected internal static readonly NKW U;
    }

    internal sealed class NKY
    {
        protected internal static readonly NKY U;
    }

    internal sealed class NLW
    {
        protected internal static readonly NLW U;
    }

    internal sealed class NMW
    {
        protected internal static readonly NMW U;
    }

    internal sealed class NMY
    {
        protected internal static readonly NMY U;
    }

    internal sealed class NNW
    {
        internal static readonly NNW U;
    }

    internal sealed class NNY
    {
        protected internal static readonly NNY U;
    }

    internal sealed class NOW
    {
        internal static readonly NOW U;
    }

    /// <summary>
    /// Same layout as ND, with U 0, W 1 and Y 2; the two are distinct types, so turning a value of
    /// one into the other needs an explicit cast.
    /// </summary>
    internal enum NP
    {
        U,
        W,
        Y
    }

    internal sealed class NPW
    {
        protected internal static readonly NPW U;
    }

    internal sealed class NPY
    {
        protected internal static readonly NPY U;
    }

    internal sealed class NQ
    {
        internal static readonly NQ U;
        /// <summary>
        /// A parameterless ColumnStyle has SizeType.AutoSize, so the column sizes to its widest
        /// control; WM.W builds absolute or percent columns.
        /// </summary>
        internal static ColumnStyle W() => new ColumnStyle();
    }

    internal sealed class NQW
    {
        internal static readonly NQW U;
        /// <summary>
        /// Once this is set, pressing Enter on the form clicks this button, unless the focused
        /// control handles Enter itself.
        /// </summary>
        internal static void W(Form form, IButtonControl button) => form.AcceptButton = button;
    }

    internal sealed class NRW
    {
        internal static readonly NRW U;
    }

    internal sealed class NRY
    {
        internal static readonly NRY U;
    }

    internal sealed class NSW
    {
        protected internal static readonly NSW U;
    }

    internal sealed class NSY
    {
        internal static readonly NSY U;
    }

    internal sealed class NTW
    {
        protected internal static readonly NTW U;
    }

    internal sealed class NTY
    {
        protected internal static readonly NTY U;
    }

    internal sealed class NUW
    {
        protected internal static readonly NUW U;
    }

    internal sealed class NUY
    {
        protected internal static readonly NUY U;
        /// <summary>
        /// The returned collection is live: it reflects the list's check states at the time it is
        /// read, not at the time W was called.
        /// </summary>
        internal static CheckedListBox.CheckedItemCollection W(CheckedListBox list) => list.CheckedItems;
    }

    internal sealed class NVW
    {
        protected internal static readonly NVW U;
    }

    internal sealed class NVY
    {
        protected internal static readonly NVY U;
    }

    internal sealed class NWW
    {
        internal static readonly NWW U;
    }

    internal sealed class NWY
    {
        internal static readonly NWY U;
    }

    internal sealed class NXW
    {
        protected internal static readonly NXW U;
    }

    internal sealed class NXY
    {
        protected internal static readonly NXY U;
    }

    internal sealed class NYW
    {
        protected internal static readonly NYW U;
    }

    internal sealed class NYY
    {
        internal static readonly NYY U;
    }

    internal sealed class NZW
    {
        protected internal static readonly NZW U;
    }

    internal sealed class NZY
    {
        internal static readonly NZY U;
    }

    internal sealed class OAW
    {
        internal static readonly OAW U;
        /// <summary>
        /// Each call hands the pattern to the static Regex.IsMatch, which finds a match anywhere in
        /// input unless the pattern is anchored; for example, "^[0-9]+$" matches "123" but not
        /// "12a". A malformed pattern throws ArgumentException, and a null input or pattern throws
        /// ArgumentNullException.
        /// </summary>
        internal static bool W(string input, string pattern) => System.Text.RegularExpressions.Regex.IsMatch(input, pattern);
    }

    internal sealed class OBW
    {
        protected internal static readonly OBW U;
    }

    internal sealed class OBY
    {
        protected internal static readonly OBY U;
        /// <summary>
        /// The indexer is given key, not hiddenKey; when the caller omits key, the compiler fills
        /// in the calling member's name, so a property getter named Width reads settings["Width"].
        /// A name with no matching setting property throws SettingsPropertyNotFoundException, and
        /// the result comes back as object for the caller to cast.
        /// </summary>
        internal static object W(System.Configuration.ApplicationSettingsBase settings, string hiddenKey, [System.Runtime.CompilerServices.CallerMemberName] string key = null) => settings[key];
    }

    internal sealed class OCW
    {
        internal static readonly OCW U;
    }

    internal sealed class OCY
    {
        protected internal static readonly OCY U;
    }

    internal sealed class ODW
    {
        internal static readonly ODW U;
    }

    internal sealed class ODY
    {
        internal static readonly ODY U;
    }

    internal sealed class OEW
    {
        internal static readonly OEW U;
    }

    internal sealed class OEY
    {
        internal static readonly OEY U;
    }

    internal sealed class OF
    {
        protected internal static readonly OF U;
        /// <summary>
        /// Only controls whose style supports a transparent background accept Color.Transparent
        /// (QM.W); other controls throw ArgumentException. Children that do not set their own
        /// BackColor take on the new value as an ambient property.
        /// </summary>
        internal static void W(Control control, System.Drawing.Color color) => control.BackColor = color;
    }

    internal sealed class OFW
    {
        protected internal static readonly OFW U;
    }

    internal sealed class OFY
    {
        protected internal static readonly OFY U;
    }

    internal sealed class OG
    {
        internal static readonly OG U;
    }

    internal sealed class OGW
    {
        protected internal static readonly OGW U;
    }

    internal sealed class OGY
    {
        internal static readonly OGY U;
    }

    internal sealed class OH
    {
        protected internal static readonly OH U;
        /// <summary>
        /// Location is measured in the parent's client coordinates, so new Point(12, 8) places the
        /// control 12 pixels right of and 8 pixels below the parent's client origin; when Dock is
        /// set, the layout overrides it.
        /// </summary>
        internal static void W(Control control, System.Drawing.Point location) => control.Location = location;
    }

    internal sealed class OHW
    {
        protected internal static readonly OHW U;
    }

    internal sealed class OHY
    {
        protected internal static readonly OHY U;
    }

    internal sealed class OI
    {
        internal static readonly OI U;
        /// <summary>
        /// string.Concat with objects calls ToString on each argument and treats null as empty, so
        /// W("Row ", 3, null) gives "Row 3".
        /// </summary>
        internal static string W(object first, object second, object third) => string.Concat(first, second, third);
    }

    internal sealed class OIW
    {
        protected internal static readonly OIW U;
    }

    internal sealed class OJW
    {
        internal static readonly OJW U;
    }

    internal sealed class OJY
    {
        protected internal static readonly OJY U;
    }

    internal sealed class OKW
    {
        internal static readonly OKW U;
        /// <summary>
        /// Handlers added here run when the form starts closing, including through OX.W, and
        /// setting e.Cancel to true in one keeps the form open; adding the same handler twice makes
        /// it run twice.
        /// </summary>
        internal static void W(Form form, FormClosingEventHandler handler) => form.FormClosing += handler;
    }

    internal sealed class OKY
    {
        protected internal static readonly OKY U;
    }

    internal sealed class OL
    {
        protected internal static readonly OL U;
    }

    internal sealed class OLW
    {
        protected internal static readonly OLW U;
    }

    internal sealed class OM
    {
        internal static readonly OM U;
    }

    internal sealed class OMW
    {
        protected internal static readonly OMW U;
    }

    internal sealed class OMY
    {
        protected internal static readonly OMY U;
    }

    internal sealed class ON
    {
        internal static readonly ON U;
    }

    internal sealed class ONW
    {
        internal static readonly ONW U;
    }

    internal sealed class ONY
    {
        protected internal static readonly ONY U;
    }

    internal sealed class OO
    {
        internal static readonly OO U;
    }

    internal sealed class OOW
    {
        protected internal static readonly OOW U;
    }

    internal sealed class OPW
    {
        protected internal static readonly OPW U;
    }

    internal sealed class OPY
    {
        protected internal static readonly OPY U;
    }

    internal sealed class OQ
    {
        protected internal static readonly OQ U;
    }

    internal sealed class OQW
    {
        protected internal static readonly OQW U;
    }

    internal sealed class OR
    {
        protected internal static readonly OR U;
    }

    internal sealed class ORW
    {
        protected internal static readonly ORW U;
    }

    internal sealed class ORY
    {
        protected internal static readonly ORY U;
    }

    internal sealed class OSW
    {
        protected internal static readonly OSW U;
    }

    internal sealed class OSY
    {
        internal static readonly OSY U;
    }

    internal sealed class OTW
    {
        protected internal static readonly OTW U;
    }

    internal sealed class OTY
    {
        internal static readonly OTY U;
    }

    internal sealed class OUW
    {
        protected internal static readonly OUW U;
    }

    internal sealed class OUY
    {
        internal static readonly OUY U;
        /// <summary>
        /// The new list has no items and CheckOnClick false; TM.W changes the latter so that a
        /// single click toggles a check.
        /// </summary>
        internal static CheckedListBox W() => new CheckedListBox();
    }

    internal sealed class OV
    {
        protected internal static readonly OV U;
    }

    internal sealed class OVW
    {
        protected internal static readonly OVW U;
    }

    internal sealed class OVY
    {
        protected internal static readonly OVY U;
    }

    internal sealed class OWW
    {
        protected internal static readonly OWW U;
    }

    internal sealed class OWY
    {
        protected internal static readonly OWY U;
    }

    internal sealed class OX
    {
        internal static readonly OX U;
        /// <summary>
        /// Close raises FormClosing first, so handlers registered through OKW.W can cancel it; for
        /// a form shown through SWW.W or JVW.W, it ends the dialog without disposing the form.
        /// </summary>
        internal static void W(Form form) => form.Close();
    }

    internal sealed class OXW
    {
        protected internal static readonly OXW U;
    }

    internal sealed class OXY
    {
        internal static readonly OXY U;
    }

    internal sealed class OYW
    {
        protected internal static readonly OYW U;
    }

    internal sealed class OYY
    {
        protected internal static readonly OYY U;
    }

    internal sealed class OZ
    {
        protected internal static readonly OZ U;
    }

    internal sealed class OZW
    {
        protected internal static readonly OZW U;
    }

    internal sealed class OZY
    {
        protected internal static readonly OZY U;
    }

    internal sealed class PA
    {
        protected internal static readonly PA U;
    }

    internal sealed class PAW
    {
        internal static readonly PAW U;
    }

    internal sealed class PBW
    {
        protected internal static readonly PBW U;
    }

    internal sealed class PBY
    {
        protected internal static readonly PBY U;
    }

    internal sealed class PC
    {
        protected internal static readonly PC U;
    }

    internal sealed class PCW
    {
        internal static readonly PCW U;
    }

    internal sealed class PCY
    {
        internal static readonly PCY U;
    }

    internal sealed class PDW
    {
        protected internal static readonly PDW U;
    }

    internal sealed class PDY
    {
        protected internal static readonly PDY U;
    }

    internal sealed class PEW
    {
        protected internal static readonly PEW U;
    }

    internal sealed class PEY
    {
        internal static readonly PEY U;
    }

    internal sealed class PF
    {
        protected internal static readonly PF U;
    }

    internal sealed class PFW
    {
        protected internal static readonly PFW U;
    }

    internal sealed class PFY
    {
        protected internal static readonly PFY U;
    }

    internal sealed class PGW
    {
        protected internal static readonly PGW U;
    }

    internal sealed class PGY
    {
        internal static readonly PGY U;
    }

    internal sealed class PH
    {
        internal static readonly PH U;
    }

    internal sealed class PHW
    {
        protected internal static readonly PHW U;
    }

    internal sealed class PHY
    {
        protected internal static readonly PHY U;
    }

    internal sealed class PI
    {
        protected internal static readonly PI U;
    }

    internal sealed class PIW
    {
        protected internal static readonly PIW U;
    }

    /// <summary>
    /// U is 0 and W is 1, in declaration order.
    /// </summary>
    internal enum PJ
    {
        U,
        W
    }

    internal sealed class PJW
    {
        internal static readonly PJW U;
        /// <summary>
        /// Environment.NewLine is the line break of the platform the program runs on, "\r\n" on
        /// Windows; text built with it shows as separate lines in a multiline box (DM.W).
        /// </summary>
        internal static string W() => System.Environment.NewLine;
    }

    internal sealed class PJY
    {
        protected internal static readonly PJY U;
    }

    internal sealed class PKW
    {
        protected internal static readonly PKW U;
    }

    internal sealed class PKY
    {
        internal static readonly PKY U;
    }

    internal sealed class PL
    {
        internal static readonly PL U;
    }

    internal sealed class PLW
    {
        protected internal static readonly PLW U;
    }

    internal sealed class PM
    {
        protected internal static readonly PM U;
    }

    internal sealed class PMW
    {
        /// <summary>
        /// PMW carries two fields of its own type, U and W, and neither is ever assigned, so both
        /// hold null.
        /// </summary>
        internal static readonly PMW U;

        protected internal static readonly PMW W;
    }

    internal sealed class PMY
    {
        protected internal static readonly PMY U;
    }

    internal sealed class PN
    {
        internal static readonly PN U;
    }

    internal sealed class PNW
    {
        protected internal static readonly PNW U;
    }

    internal sealed class PNY
    {
        protected internal static readonly PNY U;
    }

    internal sealed class PO
    {
        protected internal static readonly PO U;
    }

    internal sealed class POW
    {
        protected internal static readonly POW U;
    }

    internal sealed class PPW
    {
        protected internal static readonly PPW U;
    }

    internal sealed class PPY
    {
        internal static readonly PPY U;
    }

    internal sealed class PQ
    {
        protected internal static readonly PQ U;
        /// <summary>
        /// The handler receives LinkLabelLinkClickedEventArgs, whose Link property names the link
        /// that was clicked; the link area comes from WBW.W, or covers the whole text by default.
        /// </summary>
        internal static void W(LinkLabel label, LinkLabelLinkClickedEventHandler handler) => label.LinkClicked += handler;
    }

    internal sealed class PQW
    {
        protected internal static readonly PQW U;
    }

    internal sealed class PR
    {
        protected internal static readonly PR U;
    }

    internal sealed class PRW
    {
        internal static readonly PRW U;
    }

    internal sealed class PRY
    {
        protected internal static readonly PRY U;
    }

    internal sealed class PSW
    {
        internal static readonly PSW U;
    }

    internal sealed class PSY
    {
        protected internal static readonly PSY U;
    }

    internal sealed class PTW
    {
        protected internal static readonly PTW U;
    }

    internal sealed class PTY
    {
        protected internal static readonly PTY U;
    }

    internal sealed class PUW
    {
        internal static readonly PUW U;
    }

    internal sealed class PUY
    {
        protected internal static readonly PUY U;
    }

    internal sealed class PV
    {
        internal static readonly PV U;
    }

    internal sealed class PVW
    {
        protected internal static readonly PVW U;
    }

    internal sealed class PVY
    {
        protected internal static readonly PVY U;
    }

    internal sealed class PWW
    {
        protected internal static readonly PWW U;
    }

    internal sealed class PWY
    {
        internal static readonly PWY U;
    }

    internal sealed class PX
    {
        protected internal static readonly PX U;
    }

    internal sealed class PXW
    {
        protected internal static readonly PXW U;
    }

    internal sealed class PXY
    {
        protected internal static readonly PXY U;
    }

    internal sealed class PYW
    {
        protected internal static readonly PYW U;

        /// <summary>
        /// As in PMW, this second field is never assigned and stays null.
        /// </summary>
        internal static readonly PYW W;
        /// <summary>
        /// Disabling a container also disables every child, and a disabled control cannot take
        /// focus, so CV.W on it returns false.
        /// </summary>
        internal static void Y(Control control, bool enabled) => control.Enabled = enabled;
    }

    internal sealed class PYY
    {
        internal static readonly PYY U;
    }

    internal sealed class PZ
    {
        internal static readonly PZ U;
    }

    internal sealed class PZW
    {
        protected internal static readonly PZW U;
    }

    internal sealed class PZY
    {
        protected internal static readonly PZY U;
    }

    internal sealed class QA
    {
        protected internal static readonly QA U;
    }

    internal sealed class QAW
    {
        protected internal static readonly QAW U;
    }

    internal sealed class QBW
    {
        protected internal static readonly QBW U;
    }

    internal sealed class QBY
    {
        protected internal static readonly QBY U;
        /// <summary>
        /// Writes value under key, which the compiler fills in with the calling member's name when
        /// omitted, so a property setter named Width writes settings["Width"]; hiddenKey plays no
        /// part. The value must fit the setting's declared type, and it stays in memory until the
        /// settings are saved.
        /// </summary>
        internal static void W(System.Configuration.ApplicationSettingsBase settings, string hiddenKey, object value, [System.Runtime.CompilerServices.CallerMemberName] string key = null) => settings[key] = value;
    }

    internal sealed class QC
    {
        internal static readonly QC U;
        /// <summary>
        /// Passing typeof(Form) picks Form's own Dispose(bool), so this call skips any override in
        /// classes derived from Form.
        /// </summary>
        internal static void W(Form form, bool disposing) => Dispose(typeof(Form), form, disposing);
        /// <summary>base.Dispose(disposing) of the given base type: a call that is not virtual, so the override that calls it does not run again.</summary>
        internal static void Dispose(System.Type baseType, Control control, bool disposing)
        {
            // Dispose(bool) is protected, so the lookup asks for non-public instance methods; it
            // finds the overload with one bool parameter that baseType declares or inherits. If
            // there is none, method is null and emitting the call below throws.
            System.Reflection.MethodInfo method = baseType.GetMethod("Dispose", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(bool) }, null);
            // The dynamic method returns void, takes a Control and a bool, and is owned by QC; it
            // skips visibility checks, which is what lets its IL call a protected method on a
            // control that QC does not derive from. A new method is built and compiled on every
            // call; none is kept between calls.
            System.Reflection.Emit.DynamicMethod call = new System.Reflection.Emit.DynamicMethod("Dispose", null, new[] { typeof(Control), typeof(bool) }, typeof(QC), true);
            System.Reflection.Emit.ILGenerator il = call.GetILGenerator();
            // Argument 0, the control, becomes the instance the call runs on.
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            // Argument 1, the disposing flag, becomes the single parameter of Dispose(bool).
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
            // OpCodes.Call binds to exactly the method found above; Callvirt would instead look up
            // the control's most derived override.
            il.Emit(System.Reflection.Emit.OpCodes.Call, method);
            // Dispose(bool) returns void, so the stack is empty when the method returns.
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            ((System.Action<Control, bool>)call.CreateDelegate(typeof(System.Action<Control, bool>)))(control, disposing);
        }
    }

    internal sealed class QCW
    {
        protected internal static readonly QCW U;
    }

    internal sealed class QCY
    {
        internal static readonly QCY U;
    }

    /// <summary>
    /// Handlers of this shape take the sender and an AD argument.
    /// </summary>
    internal delegate void QD(object sender, AD e);

    internal sealed class QDW
    {
        internal static readonly QDW U;
    }

    internal sealed class QDY
    {
        internal static readonly QDY U;
    }

    internal sealed class QEW
    {
        internal static readonly QEW U;
    }

    internal sealed class QEY
    {
        internal static readonly QEY U;
    }

    internal sealed class QF
    {
        protected internal static readonly QF U;
    }

    internal sealed class QFW
    {
        internal static readonly QFW U;
    }

    internal sealed class QFY
    {
        protected internal static readonly QFY U;
    }

    internal sealed class QG
    {
        protected internal static readonly QG U;
    }

    internal sealed class QGW
    {
        protected internal static readonly QGW U;
    }

    internal sealed class QGY
    {
        protected internal static readonly QGY U;
    }

    internal sealed class QH
    {
        protected internal static readonly QH U;
        /// <summary>
        /// Any value other than None makes the control's position and size follow its parent's
        /// edges, which overrides Location (OH.W), Size (MH.Y) and Anchor (TQ.W).
        /// </summary>
        internal static void W(Control control, DockStyle dock) => control.Dock = dock;
    }

    internal sealed class QHW
    {
        internal static readonly QHW U;
    }

    internal sealed class QHY
    {
        protected internal static readonly QHY U;
    }

    internal sealed class QI
    {
        internal static readonly QI U;
    }

    internal sealed class QIW
    {
        internal static readonly QIW U;
    }

    internal sealed class QJW
    {
        protected internal static readonly QJW U;
    }

    internal sealed class QJY
    {
        protected internal static readonly QJY U;
    }

    internal sealed class QKW
    {
        internal static readonly QKW U;
        /// <summary>
        /// With false, the form gets no taskbar button, so it is reached only through its owner or
        /// the keyboard.
        /// </summary>
        internal static void W(Form form, bool value) => form.ShowInTaskbar = value;
    }

    internal sealed class QKY
    {
        protected internal static readonly QKY U;
    }

    internal sealed class QL
    {
        internal static readonly QL U;
    }

    internal sealed class QLW
    {
        protected internal static readonly QLW U;
    }

    internal sealed class QM
    {
        internal static readonly QM U;
        /// <summary>
        /// Color.Transparent has alpha 0; through OF.W, only controls that support it accept it,
        /// and such a control then shows its parent's background.
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.Color.Transparent;
    }

    internal sealed class QMW
    {
        internal static readonly QMW U;
    }

    internal sealed class QMY
    {
        protected internal static readonly QMY U;
    }

    internal sealed class QN
    {
        protected internal static readonly QN U;
    }

    internal sealed class QNW
    {
        protected internal static readonly QNW U;
    }

    internal sealed class QNY
    {
        protected internal static readonly QNY U;
    }

    internal sealed class QO
    {
        protected internal static readonly QO U;
    }

    internal sealed class QOW
    {
        protected internal static readonly QOW U;
    }

    internal sealed class QPW
    {
        internal static readonly QPW U;
        /// <summary>
        /// SystemColors.Control is the theme's face color for forms and panels, and like the other
        /// SystemColors wrappers, it is read from the current system settings.
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.SystemColors.Control;
    }

    internal sealed class QPY
    {
        protected internal static readonly QPY U;
    }

    internal sealed class QQ
    {
        protected internal static readonly QQ U;
    }

    internal sealed class QQW
    {
        protected internal static readonly QQW U;
    }

    internal sealed class QR
    {
        protected internal static readonly QR U;
    }

    internal sealed class QRW
    {
        protected internal static readonly QRW U;
    }

    internal sealed class QRY
    {
        internal static readonly QRY U;
    }

    internal sealed class QSW
    {
        protected internal static readonly QSW U;
    }

    internal sealed class QSY
    {
        internal static readonly QSY U;
    }

    internal sealed class QTW
    {
        internal static readonly QTW U;
    }

    internal sealed class QTY
    {
        internal static readonly QTY U;
    }

    internal sealed class QUW
    {
        internal static readonly QUW U;
    }

    internal sealed class QUY
    {
        protected internal static readonly QUY U;
    }

    internal sealed class QV
    {
        protected internal static readonly QV U;
    }

    internal sealed class QVW
    {
        protected internal static readonly QVW U;
    }

    internal sealed class QVY
    {
        protected internal static readonly QVY U;
    }

    internal sealed class QWW
    {
        protected internal static readonly QWW U;
    }

    internal sealed class QWY
    {
        internal static readonly QWY U;
    }

    internal sealed class QX
    {
        internal static readonly QX U;
        /// <summary>
        /// The operating system resolves fileName; the result can be null when no new process is
        /// started, and a program that cannot be found throws Win32Exception.
        /// </summary>
        internal static System.Diagnostics.Process W(string fileName) => System.Diagnostics.Process.Start(fileName);
    }

    internal sealed class QXW
    {
        protected internal static readonly QXW U;
    }

    internal sealed class QXY
    {
        protected internal static readonly QXY U;
    }

    internal sealed class QYW
    {
        protected internal static readonly QYW U;
    }

    internal sealed class QYY
    {
        protected internal static readonly QYY U;
    }

    internal sealed class QZ
    {
        protected internal static readonly QZ U;
    }

    internal sealed class QZW
    {
        protected internal static readonly QZW U;
    }

    internal sealed class QZY
    {
        internal static readonly QZY U;
    }

    internal sealed class RA
    {
        internal static readonly RA U;
    }

    internal sealed class RAW
    {
        protected internal static readonly RAW U;
    }

    internal sealed class RBW
    {
        protected internal static readonly RBW U;
    }

    internal sealed class RBY
    {
        internal static readonly RBY U;
    }

    internal sealed class RC
    {
        internal static readonly RC U;
    }

    internal sealed class RCW
    {
        internal static readonly RCW U;
    }

    internal sealed class RCY
    {
        protected internal static readonly RCY U;
    }

    /// <summary>
    /// The members take the values 0 to 4 in declaration order: U 0, W 1, Y 2, B 3, S 4.
    /// </summary>
    internal enum RD
    {
        U,
        W,
        Y,
        B,
        S
    }

    internal sealed class RDW
    {
        internal static readonly RDW U;
    }

    internal sealed class RDY
    {
        internal static readonly RDY U;
    }

    internal sealed class REW
    {
        internal static readonly REW U;
    }

    internal sealed class REY
    {
        internal static readonly REY U;
    }

    internal sealed class RF
    {
        protected internal static readonly RF U;
    }

    internal sealed class RFW
    {
        internal static readonly RFW U;
    }

    internal sealed class RFY
    {
        protected internal static readonly RFY U;
    }

    internal sealed class RG
    {
        internal static readonly RG U;
    }

    internal sealed class RGW
    {
        internal static readonly RGW U;
    }

    internal sealed class RGY
    {
        protected internal static readonly RGY U;
    }

    internal sealed class RH
    {
        protected internal static readonly RH U;
        /// <summary>
        /// Returns the index of the added style, which is also the row it governs, because styles
        /// apply to rows in order; the third style added has index 2 and sizes row 2.
        /// </summary>
        internal static int W(TableLayoutRowStyleCollection styles, RowStyle style) => styles.Add(style);
    }

    internal sealed class RHW
    {
        internal static readonly RHW U;
    }

    internal sealed class RHY
    {
        protected internal static readonly RHY U;
    }

    internal sealed class RI
    {
        protected internal static readonly RI U;
    }

    internal sealed class RIW
    {
        internal static readonly RIW U;
    }

    internal sealed class RJW
    {
        protected internal static readonly RJW U;
    }

    internal sealed class RJY
    {
        protected internal static readonly RJY U;
    }

    internal sealed class RKW
    {
        protected internal static readonly RKW U;
    }

    internal sealed class RKY
    {
        protected internal static readonly RKY U;
    }

    internal sealed class RL
    {
        protected internal static readonly RL U;
        /// <summary>
        /// Value always lies between the picker's MinDate and MaxDate and includes the time of day,
        /// so compare .Date when only the day matters.
        /// </summary>
        internal static System.DateTime W(DateTimePicker picker) => picker.Value;
    }

    internal sealed class RLW
    {
        internal static readonly RLW U;
    }

    internal sealed class RM
    {
        protected internal static readonly RM U;
    }

    internal sealed class RMW
    {
        internal static readonly RMW U;
    }

    internal sealed class RMY
    {
        internal static readonly RMY U;
    }

    internal sealed class RN
    {
        internal static readonly RN U;
        /// <summary>
        /// A new Button has DialogResult None; LQW.W changes that, so a click also closes a modal
        /// form.
        /// </summary>
        internal static Button W() => new Button();
    }

    internal sealed class RNW
    {
        protected internal static readonly RNW U;
    }

    internal sealed class RNY
    {
        internal static readonly RNY U;
    }

    internal sealed class RO
    {
        internal static readonly RO U;
    }

    internal sealed class ROW
    {
        internal static readonly ROW U;

        /// <summary>
        /// A second field that is never assigned, so it is null, like U.
        /// </summary>
        protected internal static readonly ROW W;
    }

    internal enum RP
    {
        /// <summary>
        /// U is 0 and W is 1.
        /// </summary>
        U,
        W
    }

    internal sealed class RPW
    {
        protected internal static readonly RPW U;
    }

    internal sealed class RPY
    {
        protected internal static readonly RPY U;
    }

    internal sealed class RQ
    {
        protected internal static readonly RQ U;
        /// <summary>
        /// GrowAndShrink lets the panel shrink to fit its contents as well as grow, while GrowOnly
        /// keeps at least its set size; either mode acts only while AutoSize (XH.W) is true.
        /// </summary>
        internal static void W(Panel panel, AutoSizeMode mode) => panel.AutoSizeMode = mode;
    }

    internal sealed class RQW
    {
        protected internal static readonly RQW U;
    }

    internal sealed class RR
    {
        protected internal static readonly RR U;
    }

    internal sealed class RRW
    {
        internal static readonly RRW U;
    }

    internal sealed class RRY
    {
        protected internal static readonly RRY U;
    }

    internal sealed class RSW
    {
        protected internal static readonly RSW U;
    }

    internal sealed class RSY
    {
        internal static readonly RSY U;
    }

    internal sealed class RTW
    {
        protected internal static readonly RTW U;
    }

    internal sealed class RTY
    {
        protected internal static readonly RTY U;
    }

    internal sealed class RUW
    {
        protected internal static readonly RUW U;
    }

    internal sealed class RUY
    {
        protected internal static readonly RUY U;
    }

    internal sealed class RV
    {
        protected internal static readonly RV U;
    }

    internal sealed class RVW
    {
        protected internal static readonly RVW U;
    }

    internal sealed class RVY
    {
        protected internal static readonly RVY U;
    }

    internal sealed class RWW
    {
        internal static readonly RWW U;
    }

    internal sealed class RWY
    {
        protected internal static readonly RWY U;
    }

    internal sealed class RX
    {
        protected internal static readonly RX U;
    }

    internal sealed class RXW
    {
        protected internal static readonly RXW U;
    }

    internal sealed class RXY
    {
        protected internal static readonly RXY U;
    }

    internal sealed class RYW
    {
        protected internal static readonly RYW U;
    }

    internal sealed class RYY
    {
        protected internal static readonly RYY U;
    }

    internal sealed class RZ
    {
        internal static readonly RZ U;
        /// <summary>
        /// A Container collects components so that a single GX.W call disposes them all together.
        /// </summary>
        internal static System.ComponentModel.Container W() => new System.ComponentModel.Container();
    }

    internal sealed class RZW
    {
        protected internal static readonly RZW U;
    }

    internal sealed class RZY
    {
        protected internal static readonly RZY U;
    }

    internal sealed class SA
    {
        protected internal static readonly SA U;
        /// <summary>
        /// Assigning a value that differs from the current one raises CheckedChanged, so handlers
        /// added by VDW.W run even though no user clicked; assigning the same value raises nothing.
        /// </summary>
        internal static void W(CheckBox checkBox, bool value) => checkBox.Checked = value;
    }

    internal sealed class SAW
    {
        internal static readonly SAW U;
    }

    internal sealed class SBW
    {
        protected internal static readonly SBW U;
    }

    internal sealed class SBY
    {
        internal static readonly SBY U;
    }

    internal sealed class SC
    {
        protected internal static readonly SC U;
    }

    internal sealed class SCW
    {
        protected internal static readonly SCW U;
    }

    internal sealed class SCY
    {
        protected internal static readonly SCY U;
    }

    internal sealed class SDW
    {
        protected internal static readonly SDW U;
    }

    internal sealed class SDY
    {
        internal static readonly SDY U;
    }

    internal sealed class SEW
    {
        protected internal static readonly SEW U;
    }

    internal sealed class SEY
    {
        internal static readonly SEY U;
    }

    internal sealed class SF
    {
        protected internal static readonly SF U;
    }

    internal sealed class SFW
    {
        protected internal static readonly SFW U;
    }

    internal sealed class SFY
    {
        protected internal static readonly SFY U;
    }

    internal sealed class SGW
    {
        protected internal static readonly SGW U;
    }

    internal sealed class SGY
    {
        protected internal static readonly SGY U;
    }

    internal sealed class SH
    {
        internal static readonly SH U;

        /// <summary>
        /// A second field that is never assigned, so it is null, like U.
        /// </summary>
        protected internal static readonly SH W;
        /// <summary>
        /// StartPosition is read when the form is first shown, so it must be set before SWW.W,
        /// JVW.W or Show; CenterParent centers the form on the owner passed to JVW.W.
        /// </summary>
        internal static void Y(Form form, FormStartPosition position) => form.StartPosition = position;
    }

    internal sealed class SHW
    {
        protected internal static readonly SHW U;
    }

    internal sealed class SHY
    {
        protected internal static readonly SHY U;
    }

    internal sealed class SI
    {
        protected internal static readonly SI U;
    }

    internal sealed class SIW
    {
        protected internal static readonly SIW U;
    }

    internal sealed class SJW
    {
        protected internal static readonly SJW U;

        /// <summary>
        /// A second field that is never assigned, so it is null.
        /// </summary>
        internal static readonly SJW W;
    }

    internal sealed class SJY
    {
        protected internal static readonly SJY U;
    }

    internal sealed class SKW
    {
        protected internal static readonly SKW U;
    }

    internal sealed class SKY
    {
        protected internal static readonly SKY U;
    }

    internal sealed class SL
    {
        internal static readonly SL U;
        /// <summary>
        /// Each channel must lie between 0 and 255, or Color.FromArgb throws ArgumentException;
        /// alpha is 255, so W(255, 0, 0) gives opaque red, while W(256, 0, 0) throws.
        /// </summary>
        internal static System.Drawing.Color W(int red, int green, int blue) => System.Drawing.Color.FromArgb(red, green, blue);
    }

    internal sealed class SLW
    {
        protected internal static readonly SLW U;
    }

    internal sealed class SLY
    {
        protected internal static readonly SLY U;
    }

    internal sealed class SM
    {
        protected internal static readonly SM U;
        /// <summary>
        /// A read-only box still takes focus and lets the user select and copy its text, and code
        /// can still change Text through LF.W; LUY.W reads the flag back.
        /// </summary>
        internal static void W(TextBoxBase textBox, bool readOnly) => textBox.ReadOnly = readOnly;
    }

    internal sealed class SMW
    {
        protected internal static readonly SMW U;
    }

    internal sealed class SMY
    {
        internal static readonly SMY U;
    }

    internal sealed class SN
    {
        internal static readonly SN U;
    }

    internal sealed class SNW
    {
        protected internal static readonly SNW U;
    }

    internal sealed class SNY
    {
        protected internal static readonly SNY U;
    }

    internal sealed class SO
    {
        internal static readonly SO U;
    }

    internal sealed class SOW
    {
        internal static readonly SOW U;
    }

    internal sealed class SPW
    {
        protected internal static readonly SPW U;
    }

    internal sealed class SPY
    {
        protected internal static readonly SPY U;
    }

    internal sealed class SQ
    {
        protected internal static readonly SQ U;
        /// <summary>
        /// With true, the control receives drag-and-drop events; this call wires up no drop
        /// handler.
        /// </summary>
        internal static void W(Control control, bool allowDrop) => control.AllowDrop = allowDrop;
    }

    internal sealed class SQW
    {
        internal static readonly SQW U;
    }

    internal sealed class SR
    {
        protected internal static readonly SR U;
    }

    internal sealed class SRW
    {
        protected internal static readonly SRW U;
    }

    internal sealed class SRY
    {
        internal static readonly SRY U;
    }

    internal sealed class SSW
    {
        protected internal static readonly SSW U;
    }

    internal sealed class SSY
    {
        protected internal static readonly SSY U;
    }

    internal sealed class STW
    {
        protected internal static readonly STW U;
    }

    internal sealed class STY
    {
        protected internal static readonly STY U;
    }

    internal sealed class SUW
    {
        internal static readonly SUW U;
    }

    internal sealed class SUY
    {
        internal static readonly SUY U;
    }

    internal sealed class SV
    {
        internal static readonly SV U;
    }

    internal sealed class SVW
    {
        protected internal static readonly SVW U;
    }

    internal sealed class SVY
    {
        protected internal static readonly SVY U;
    }

    internal sealed class SWW
    {
        protected internal static readonly SWW U;
        /// <summary>
        /// Blocks until the form closes, then returns its DialogResult; the form is hidden rather
        /// than disposed, so its values can still be read afterwards, and disposing it is left to
        /// the caller.
        /// </summary>
        internal static DialogResult W(Form form) => form.ShowDialog();
    }

    internal sealed class SWY
    {
        protected internal static readonly SWY U;
    }

    internal sealed class SX
    {
        protected internal static readonly SX U;
    }

    internal sealed class SXW
    {
        protected internal static readonly SXW U;
    }

    internal sealed class SXY
    {
        internal static readonly SXY U;
    }

    internal sealed class SYW
    {
        protected internal static readonly SYW U;
    }

    internal sealed class SYY
    {
        internal static readonly SYY U;
    }

    internal sealed class SZ
    {
        internal static readonly SZ U;
    }

    internal sealed class SZW
    {
        protected internal static readonly SZW U;
    }

    internal sealed class SZY
    {
        protected internal static readonly SZY U;
    }

    internal sealed class TA
    {
        protected internal static readonly TA U;
    }

    internal sealed class TAW
    {
        protected internal static readonly TAW U;
    }

    internal sealed class TBW
    {
        protected internal static readonly TBW U;
    }

    internal sealed class TBY
    {
        protected internal static readonly TBY U;
    }

    internal sealed class TC
    {
        protected internal static readonly TC U;
    }

    internal sealed class TCW
    {
        internal static readonly TCW U;
    }

    internal sealed class TCY
    {
        protected internal static readonly TCY U;
    }

    internal enum TD
    {
        /// <summary>
        /// U is 0, W is 1 and Y is 2, in declaration order.
        /// </summary>
        U,
        W,
        Y
    }

    internal sealed class TDW
    {
        protected internal static readonly TDW U;
    }

    internal sealed class TDY
    {
        internal static readonly TDY U;
    }

    internal sealed class TEW
    {
        protected internal static readonly TEW U;
    }

    internal sealed class TEY
    {
        protected internal static readonly TEY U;
    }

    internal sealed class TF
    {
        internal static readonly TF U;
    }

    internal sealed class TFW
    {
        protected internal static readonly TFW U;
    }

    internal sealed class TFY
    {
        internal static readonly TFY U;
    }

    internal sealed class TGW
    {
        protected internal static readonly TGW U;
    }

    internal sealed class TGY
    {
        protected internal static readonly TGY U;
    }

    internal sealed class TH
    {
        protected internal static readonly TH U;
        /// <summary>
        /// Adding a control that already has a parent moves it out of that parent's collection; the
        /// order in which controls are added sets their z-order, which also decides how docked
        /// siblings share space.
        /// </summary>
        internal static void W(Control.ControlCollection controls, Control control) => controls.Add(control);
    }

    internal sealed class THW
    {
        protected internal static readonly THW U;
    }

    internal sealed class THY
    {
        internal static readonly THY U;
    }

    internal sealed class TI
    {
        protected internal static readonly TI U;
        /// <summary>
        /// A value outside the picker's MinDate to MaxDate range throws
        /// ArgumentOutOfRangeException; RL.W reads the value back.
        /// </summary>
        internal static void W(DateTimePicker picker, System.DateTime value) => picker.Value = value;
    }

    internal sealed class TIW
    {
        internal static readonly TIW U;
    }

    /// <summary>
    /// Handlers of this shape take the sender and an EJ, following the usual sender-and-event-args
    /// pattern of .NET events.
    /// </summary>
    internal delegate void TJ(object sender, EJ e);

    /// <summary>Event data of TJ; it carries nothing.</summary>
    internal sealed class EJ : System.EventArgs
    {
    }

    internal sealed class TJW
    {
        internal static readonly TJW U;
        /// <summary>
        /// Hide removes the resize grip from the form's lower-right corner, Show always draws it,
        /// and Auto lets the form decide.
        /// </summary>
        internal static void W(Form form, SizeGripStyle style) => form.SizeGripStyle = style;
    }

    internal sealed class TJY
    {
        protected internal static readonly TJY U;
    }

    internal sealed class TKW
    {
        protected internal static readonly TKW U;
    }

    internal sealed class TKY
    {
        protected internal static readonly TKY U;
    }

    internal sealed class TL
    {
        internal static readonly TL U;
    }

    internal sealed class TLW
    {
        protected internal static readonly TLW U;
    }

    internal sealed class TM
    {
        protected internal static readonly TM U;
        /// <summary>
        /// With CheckOnClick false, the first click on an item selects it and a second click
        /// toggles its check; with true, the first click toggles it.
        /// </summary>
        internal static void W(CheckedListBox list, bool checkOnClick) => list.CheckOnClick = checkOnClick;
    }

    internal sealed class TMW
    {
        internal static readonly TMW U;
    }

    internal sealed class TMY
    {
        protected internal static readonly TMY U;
    }

    internal sealed class TN
    {
        protected internal static readonly TN U;
    }

    internal sealed class TNW
    {
        internal static readonly TNW U;
    }

    internal sealed class TNY
    {
        protected internal static readonly TNY U;
    }

    internal sealed class TO
    {
        protected internal static readonly TO U;
    }

    internal sealed class TOW
    {
        protected internal static readonly TOW U;
    }

    internal sealed class TPW
    {
        protected internal static readonly TPW U;
    }

    internal sealed class TPY
    {
        protected internal static readonly TPY U;
    }

    internal sealed class TQ
    {
        protected internal static readonly TQ U;
        /// <summary>
        /// An anchored edge keeps its distance from the matching parent edge as the parent resizes,
        /// so anchoring Left and Right together stretches the control; setting Dock later (QH.W)
        /// replaces the anchor.
        /// </summary>
        internal static void W(Control control, AnchorStyles anchor) => control.Anchor = anchor;
    }

    internal sealed class TQW
    {
        internal static readonly TQW U;
    }

    internal sealed class TR
    {
        protected internal static readonly TR U;
    }

    internal sealed class TRW
    {
        protected internal static readonly TRW U;
    }

    internal sealed class TRY
    {
        protected internal static readonly TRY U;
    }

    internal sealed class TSW
    {
        internal static readonly TSW U;
        /// <summary>
        /// SystemColors.WindowText is the theme's text color for window backgrounds and pairs with
        /// Window (MSW.W).
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.SystemColors.WindowText;
    }

    internal sealed class TSY
    {
        protected internal static readonly TSY U;
    }

    internal sealed class TTW
    {
        internal static readonly TTW U;
    }

    internal sealed class TTY
    {
        protected internal static readonly TTY U;
    }

    internal sealed class TUW
    {
        protected internal static readonly TUW U;
    }

    internal sealed class TUY
    {
        protected internal static readonly TUY U;
    }

    internal sealed class TV
    {
        internal static readonly TV U;
    }

    internal sealed class TVW
    {
        protected internal static readonly TVW U;
    }

    internal sealed class TVY
    {
        protected internal static readonly TVY U;
    }

    internal sealed class TWW
    {
        internal static readonly TWW U;
    }

    internal sealed class TWY
    {
        protected internal static readonly TWY U;
    }

    internal sealed class TX
    {
        protected internal static readonly TX U;
    }

    internal sealed class TXW
    {
        protected internal static readonly TXW U;
    }

    internal sealed class TXY
    {
        protected internal static readonly TXY U;
    }

    internal sealed class TYW
    {
        protected internal static readonly TYW U;
    }

    internal sealed class TYY
    {
        protected internal static readonly TYY U;
    }

    internal sealed class LBY
    {
        internal static readonly LBY U;
        /// <summary>
        /// Returns the result of SettingsBase.Synchronized for settings, whose IsSynchronized is
        /// true; callers go on with the returned object.
        /// </summary>
        internal static System.Configuration.SettingsBase W(System.Configuration.SettingsBase settings) => System.Configuration.SettingsBase.Synchronized(settings);
    }

    internal sealed class GX
    {
        internal static readonly GX U;
        /// <summary>
        /// Disposing the container disposes every component added to it, such as those collected in
        /// a container made by RZ.W.
        /// </summary>
        internal static void W(System.ComponentModel.IContainer container) => container.Dispose();
    }

    internal sealed class YQ
    {
        internal static readonly YQ U;
        /// <summary>
        /// Makes the same non-virtual base call as QC.W, aimed at the Dispose(bool) that
        /// UserControl declares or inherits, for controls derived from UserControl.
        /// </summary>
        internal static void W(UserControl control, bool disposing) => QC.Dispose(typeof(UserControl), control, disposing);
    }

    internal sealed class CH
    {
        internal static readonly CH U;
        /// <summary>
        /// Font scales controls by font size and Dpi by screen resolution, each time comparing the
        /// current value with the dimensions set through XN.W; None turns scaling off.
        /// </summary>
        internal static void W(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;
    }

    internal sealed class KZ
    {
        internal static readonly KZ U;
        /// <summary>
        /// A new TableLayoutPanel has no column or row styles; KM.W, LH.W, UM.W and RH.W set up its
        /// grid, and AH.W places controls in its cells.
        /// </summary>
        internal static TableLayoutPanel W() => new TableLayoutPanel();
    }

    internal sealed class BZ
    {
        internal static readonly BZ U;
        /// <summary>
        /// A new TextBox is single-line; DM.W makes it multiline, which the scroll bars of BM.W
        /// require.
        /// </summary>
        internal static TextBox W() => new TextBox();
    }

    internal sealed class WZ
    {
        internal static readonly WZ U;
        /// <summary>
        /// SuspendLayout calls nest: layout resumes only once each call has been matched by a
        /// ResumeLayout through AC.B or AC.Y. B and Y do the same thing.
        /// </summary>
        internal static void B(Control control) => control.SuspendLayout();
        /// <summary>
        /// Identical to B.
        /// </summary>
        internal static void Y(Control control) => control.SuspendLayout();
    }

    internal sealed class AC
    {
        internal static readonly AC U;
        /// <summary>
        /// With performLayout true, the layout held back since the matching SuspendLayout runs now;
        /// with false, the suspension is only lifted, and layout waits for UH.B, UH.Y or the next
        /// layout event.
        /// </summary>
        internal static void B(Control control, bool performLayout) => control.ResumeLayout(performLayout);
        /// <summary>
        /// Identical to B.
        /// </summary>
        internal static void Y(Control control, bool performLayout) => control.ResumeLayout(performLayout);
    }

    internal sealed class UH
    {
        internal static readonly UH U;
        /// <summary>
        /// Forces a layout pass at once, even when nothing requested one, though it has no
        /// immediate effect while layout is suspended; pairing it with AC.B(control, false) gives a
        /// single layout at the end of a batch of changes.
        /// </summary>
        internal static void B(Control control) => control.PerformLayout();
        /// <summary>
        /// Identical to B.
        /// </summary>
        internal static void Y(Control control) => control.PerformLayout();
    }

    internal sealed class KM
    {
        internal static readonly KM U;
        /// <summary>
        /// Setting the count adds no ColumnStyles; a style added through UM.W at index i governs
        /// column i, and columns without a style are sized automatically.
        /// </summary>
        internal static void W(TableLayoutPanel panel, int count) => panel.ColumnCount = count;
    }

    internal sealed class LH
    {
        internal static readonly LH U;
        /// <summary>
        /// With a RowCount of 3, rows 0 to 2 exist, and RowStyles added through RH.W govern them in
        /// order.
        /// </summary>
        internal static void W(TableLayoutPanel panel, int count) => panel.RowCount = count;
    }

    internal sealed class YM
    {
        internal static readonly YM U;
        /// <summary>
        /// Returns the panel's own live collection, so styles added to it through UM.W change the
        /// panel's layout.
        /// </summary>
        internal static TableLayoutColumnStyleCollection W(TableLayoutPanel panel) => panel.ColumnStyles;
    }

    internal sealed class UM
    {
        internal static readonly UM U;
        /// <summary>
        /// The returned index equals the column the style governs, so on a new panel the first two
        /// calls return 0 and 1 and size columns 0 and 1.
        /// </summary>
        internal static int W(TableLayoutColumnStyleCollection styles, ColumnStyle style) => styles.Add(style);
    }

    internal sealed class WM
    {
        internal static readonly WM U;
        /// <summary>
        /// Absolute widths are pixels, while Percent columns share the space left over after
        /// absolute and auto-size columns in proportion to their values, so columns at 30 and 70
        /// split 300 leftover pixels as 90 and 210.
        /// </summary>
        internal static ColumnStyle W(SizeType sizeType, float width) => new ColumnStyle(sizeType, width);
    }

    internal sealed class ZV
    {
        internal static readonly ZV U;
        /// <summary>
        /// Returns the panel's live row style collection, which RH.W adds to.
        /// </summary>
        internal static TableLayoutRowStyleCollection W(TableLayoutPanel panel) => panel.RowStyles;
    }

    internal sealed class ZH
    {
        internal static readonly ZH U;
        /// <summary>
        /// The same rules as WM.W apply to rows: Absolute heights are pixels, and Percent rows
        /// split the leftover height in proportion, so 25 and 75 split 400 pixels as 100 and 300.
        /// </summary>
        internal static RowStyle W(SizeType sizeType, float height) => new RowStyle(sizeType, height);
    }

    internal sealed class IH
    {
        internal static readonly IH U;
        /// <summary>
        /// This is the panel's Controls collection, typed as TableLayoutControlCollection so that
        /// AH.W can name a cell.
        /// </summary>
        internal static TableLayoutControlCollection W(TableLayoutPanel panel) => panel.Controls;
    }

    internal sealed class AH
    {
        internal static readonly AH U;
        /// <summary>
        /// Puts the control in the given cell, so W(c, 1, 0) places c in column 1 of row 0; a
        /// column or row of -1 lets the panel choose the next free cell. YBW.W widens the control
        /// across more columns.
        /// </summary>
        internal static void W(TableLayoutControlCollection controls, Control control, int column, int row) => controls.Add(control, column, row);
    }

    internal sealed class DH
    {
        internal static readonly DH U;
        /// <summary>
        /// Controls.Find and the Controls[key] indexer look controls up by this Name; B and Y do
        /// the same thing.
        /// </summary>
        internal static void B(Control control, string name) => control.Name = name;
        /// <summary>
        /// Identical to B.
        /// </summary>
        internal static void Y(Control control, string name) => control.Name = name;
    }

    internal sealed class MH
    {
        internal static readonly MH U;
        /// <summary>
        /// Size includes borders and, for a form, the title bar; FH.W sets only the inner client
        /// area.
        /// </summary>
        internal static void Y(Control control, System.Drawing.Size size) => control.Size = size;
    }

    internal sealed class HH
    {
        internal static readonly HH U;
        /// <summary>
        /// TabIndex orders focus movement by the Tab key among siblings of the same parent, lowest
        /// first; the Tab key passes over controls with TabStop false (XDW.W, EQ.W).
        /// </summary>
        internal static void W(Control control, int tabIndex) => control.TabIndex = tabIndex;
    }

    internal sealed class LF
    {
        internal static readonly LF U;
        /// <summary>
        /// Text is the caption of buttons, labels and forms and the content of text boxes; ZF.W
        /// reads it back.
        /// </summary>
        internal static void W(Control control, string text) => control.Text = text;
    }

    internal sealed class ZF
    {
        internal static readonly ZF U;
        /// <summary>
        /// Returns the control's current Text, which for a TextBox is what the user typed; JX.W
        /// trims it and CXW.W converts it to a number.
        /// </summary>
        internal static string W(Control control) => control.Text;
    }

    internal sealed class HN
    {
        internal static readonly HN U;
        /// <summary>
        /// With true, the button is painted with the visual-style background; with false, its
        /// BackColor is used, which a custom color set through OF.W needs.
        /// </summary>
        internal static void W(ButtonBase button, bool value) => button.UseVisualStyleBackColor = value;
    }

    internal sealed class CN
    {
        internal static readonly CN U;
        /// <summary>
        /// Click fires on mouse clicks and, for buttons, on keyboard activation, including Enter on
        /// an AcceptButton set by NQW.W.
        /// </summary>
        internal static void W(Control control, System.EventHandler handler) => control.Click += handler;
    }

    internal sealed class DM
    {
        internal static readonly DM U;
        /// <summary>
        /// With Multiline true, the box holds line breaks such as those from PJW.W and its height
        /// can be set freely; BM.W scroll bars appear only in this mode.
        /// </summary>
        internal static void W(TextBoxBase textBox, bool multiline) => textBox.Multiline = multiline;
    }

    internal sealed class XN
    {
        internal static readonly XN U;
        /// <summary>
        /// The dimensions record the font or DPI that the layout was designed at, for example new
        /// SizeF(6F, 13F) under font scaling; at run time, controls scale by the ratio of the
        /// current value to this one, so with a font twice that size the factor is 2.
        /// </summary>
        internal static void W(ContainerControl control, System.Drawing.SizeF dimensions) => control.AutoScaleDimensions = dimensions;
    }

    internal sealed class FH
    {
        internal static readonly FH U;
        /// <summary>
        /// ClientSize excludes the borders and title bar, so a form given 400 by 300 has an inner
        /// area of exactly that, whatever its border style.
        /// </summary>
        internal static void W(Control control, System.Drawing.Size size) => control.ClientSize = size;
    }

    internal sealed class VN
    {
        internal static readonly VN U;
        /// <summary>
        /// With false, the title bar's system menu goes away, together with the minimize, maximize
        /// and close buttons, whatever FJW.W and AKW.W set.
        /// </summary>
        internal static void W(Form form, bool value) => form.ControlBox = value;
    }

    internal sealed class GH
    {
        internal static readonly GH U;
        /// <summary>
        /// Returns the live collection of the control's children, for TH.W to add to; B and Y
        /// return the same collection.
        /// </summary>
        internal static Control.ControlCollection B(Control control) => control.Controls;
        /// <summary>
        /// Identical to B.
        /// </summary>
        internal static Control.ControlCollection Y(Control control) => control.Controls;
    }

    internal sealed class ML
    {
        internal static readonly ML U;
        /// <summary>
        /// DateTime.Now gives local time with Kind Local, so two calls in a row can return
        /// different values.
        /// </summary>
        internal static System.DateTime W() => System.DateTime.Now;
    }

    internal sealed class XF
    {
        internal static readonly XF U;
        /// <summary>
        /// Application.Exit asks every open form to close, raising FormClosing on each, and then
        /// ends the message loops; a handler that cancels the closing keeps the application
        /// running.
        /// </summary>
        internal static void W() => System.Windows.Forms.Application.Exit();
    }

    internal sealed class EJW
    {
        internal static readonly EJW U;
        /// <summary>
        /// On a form shown through SWW.W or JVW.W, any value other than None closes the dialog,
        /// which then returns this value.
        /// </summary>
        internal static void W(Form form, DialogResult result) => form.DialogResult = result;
    }

    internal sealed class IZ
    {
        internal static readonly IZ U;
        /// <summary>
        /// string.Concat with strings treats null as empty, so W("a", null, "b") gives "ab"; unlike
        /// OI.W, it makes no ToString calls.
        /// </summary>
        internal static string W(string first, string second, string third) => string.Concat(first, second, third);
    }

    internal sealed class TZ
    {
        internal static readonly TZ U;
        /// <summary>
        /// A Label created in code has AutoSize false, so XH.W is needed for it to fit its text.
        /// </summary>
        internal static Label W() => new Label();
    }

    internal sealed class WJW
    {
        internal static readonly WJW U;
        /// <summary>
        /// A GroupBox holds children in its Controls collection (GH.B) and draws its Text as the
        /// caption of its frame.
        /// </summary>
        internal static GroupBox W() => new GroupBox();
    }

    internal sealed class XH
    {
        internal static readonly XH U;
        /// <summary>
        /// With AutoSize true, the control sizes itself to its content; for buttons and panels,
        /// MQ.W and RQ.W decide whether it may also shrink.
        /// </summary>
        internal static void W(Control control, bool autoSize) => control.AutoSize = autoSize;
    }

    internal sealed class IM
    {
        internal static readonly IM U;
        /// <summary>
        /// Margin is the space that layout panels such as TableLayoutPanel and FlowLayoutPanel keep
        /// clear outside the control.
        /// </summary>
        internal static void Y(Control control, Padding margin) => control.Margin = margin;
    }

    internal sealed class YBW
    {
        internal static readonly YBW U;
        /// <summary>
        /// span must be at least 1; W(panel, c, 2) makes c cover its own column and the next one.
        /// </summary>
        internal static void W(TableLayoutPanel panel, Control control, int span) => panel.SetColumnSpan(control, span);
    }

    internal sealed class UR
    {
        internal static readonly UR U;
        /// <summary>
        /// TextAlign places the text within the label's bounds, so it only has a visible effect
        /// when the label is larger than its text, as with AutoSize false.
        /// </summary>
        internal static void W(Label label, System.Drawing.ContentAlignment alignment) => label.TextAlign = alignment;
    }

    internal sealed class CM
    {
        internal static readonly CM U;
        /// <summary>
        /// Padding is the space inside the control's bounds kept clear around its content or
        /// children; CM.W, IKW.W and IAW.W all set this same property.
        /// </summary>
        internal static void W(Control control, Padding padding) => control.Padding = padding;
    }

    internal sealed class XDW
    {
        internal static readonly XDW U;
        /// <summary>
        /// With false, the Tab key passes over the control, but it can still take focus by a click
        /// or through CV.W; EQ.W does the same.
        /// </summary>
        internal static void W(Control control, bool tabStop) => control.TabStop = tabStop;
    }

    internal sealed class BM
    {
        internal static readonly BM U;
        /// <summary>
        /// Scroll bars only appear on a multiline box (DM.W); Vertical lets long text scroll while
        /// the box keeps its height.
        /// </summary>
        internal static void W(TextBox textBox, ScrollBars scrollBars) => textBox.ScrollBars = scrollBars;
    }

    internal sealed class MQ
    {
        internal static readonly MQ U;
        /// <summary>
        /// The same choice as RQ.W, for buttons, and it likewise takes effect only while AutoSize
        /// is true.
        /// </summary>
        internal static void W(Button button, AutoSizeMode mode) => button.AutoSizeMode = mode;
    }

    internal sealed class JM
    {
        internal static readonly JM U;
        /// <summary>
        /// Color.White is a fixed named color, unaffected by the system scheme that colors such as
        /// MSW.W follow.
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.Color.White;
    }

    internal sealed class FN
    {
        internal static readonly FN U;
        /// <summary>
        /// Styles starting with Fixed keep the user from resizing the form, Sizable allows it, and
        /// None removes both the title bar and the border.
        /// </summary>
        internal static void W(Form form, FormBorderStyle style) => form.FormBorderStyle = style;
    }

    internal sealed class IKW
    {
        internal static readonly IKW U;
        /// <summary>
        /// Sets the same Padding property as CM.W.
        /// </summary>
        internal static void W(Control control, Padding padding) => control.Padding = padding;
    }

    internal sealed class FJW
    {
        internal static readonly FJW U;
        /// <summary>
        /// With false, the title bar's maximize button is disabled; when ControlBox (VN.W) is
        /// false, the button is not shown at all.
        /// </summary>
        internal static void W(Form form, bool value) => form.MaximizeBox = value;
    }

    internal sealed class AKW
    {
        internal static readonly AKW U;
        /// <summary>
        /// The same as FJW.W, for the minimize button.
        /// </summary>
        internal static void W(Form form, bool value) => form.MinimizeBox = value;
    }

    internal sealed class GJW
    {
        internal static readonly GJW U;
        /// <summary>
        /// With false, the icon at the left of the title bar is hidden.
        /// </summary>
        internal static void W(Form form, bool value) => form.ShowIcon = value;
    }

    internal sealed class LKW
    {
        internal static readonly LKW U;
        /// <summary>
        /// Load is raised once, after the form's controls exist and before the form is first shown,
        /// so handlers can fill in starting values.
        /// </summary>
        internal static void W(Form form, System.EventHandler handler) => form.Load += handler;
    }

    internal sealed class FR
    {
        internal static readonly FR U;
        /// <summary>
        /// The same color as VR.W, the theme's color for dimmed or disabled text.
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.SystemColors.GrayText;
    }

    internal sealed class BF
    {
        internal static readonly BF U;
        /// <summary>
        /// Contains compares ordinally and is case-sensitive, so W("Hello", "hell") is false; a
        /// null value throws ArgumentNullException.
        /// </summary>
        internal static bool W(string text, string value) => text.Contains(value);
    }

    internal sealed class BHW
    {
        internal static readonly BHW U;
        /// <summary>
        /// Validated fires after the control's Validating handlers let focus leave it, so the value
        /// is settled when the handler runs.
        /// </summary>
        internal static void W(Control control, System.EventHandler handler) => control.Validated += handler;
    }

    internal sealed class EZ
    {
        internal static readonly EZ U;
        /// <summary>
        /// A new TabControl has no pages; pages from JZ.W are added through its Controls collection
        /// (GH.B), and AM.W picks the one shown.
        /// </summary>
        internal static TabControl W() => new TabControl();
    }

    internal sealed class JZ
    {
        internal static readonly JZ U;
        /// <summary>
        /// A TabPage shows its Text as the caption of its tab.
        /// </summary>
        internal static TabPage W() => new TabPage();
    }

    internal sealed class KA
    {
        internal static readonly KA U;
        /// <summary>
        /// A new picker starts on the current date; TI.W sets Value and RL.W reads it.
        /// </summary>
        internal static DateTimePicker W() => new DateTimePicker();
    }

    internal sealed class UJW
    {
        internal static readonly UJW U;
        /// <summary>
        /// A new CheckBox starts unchecked; SA.W sets Checked and LI.W reads it.
        /// </summary>
        internal static CheckBox W() => new CheckBox();
    }

    internal sealed class WA
    {
        internal static readonly WA U;
        /// <summary>
        /// A new LinkLabel links its whole Text until WBW.W narrows the link area.
        /// </summary>
        internal static LinkLabel W() => new LinkLabel();
    }

    internal sealed class YA
    {
        internal static readonly YA U;
        /// <summary>
        /// A FlowLayoutPanel places its children one after another in FlowDirection (FQ.W) and
        /// starts a new row or column when space runs out, as long as WrapContents (GQ.W) is true.
        /// </summary>
        internal static FlowLayoutPanel W() => new FlowLayoutPanel();
    }

    internal sealed class HZ
    {
        internal static readonly HZ U;
        /// <summary>
        /// ComponentResourceManager looks up resources named after type, so EH.W reads entries from
        /// that type's own resources.
        /// </summary>
        internal static System.ComponentModel.ComponentResourceManager W(System.Type type) => new System.ComponentModel.ComponentResourceManager(type);
    }

    internal sealed class HM
    {
        internal static readonly HM U;
        internal static void W(TabPage page, System.Drawing.Point location) => page.Location = location;
    }

    internal sealed class XM
    {
        internal static readonly XM U;
        /// <summary>
        /// A page's TabIndex orders it in Tab key navigation among its siblings, as HH.W does for
        /// other controls.
        /// </summary>
        internal static void W(TabPage page, int tabIndex) => page.TabIndex = tabIndex;
    }

    internal sealed class VM
    {
        internal static readonly VM U;
        /// <summary>
        /// With true, the page is painted with the visual-style tab background rather than its
        /// BackColor.
        /// </summary>
        internal static void W(TabPage page, bool value) => page.UseVisualStyleBackColor = value;
    }

    internal sealed class IAW
    {
        internal static readonly IAW U;
        /// <summary>
        /// Sets the same Padding property as CM.W.
        /// </summary>
        internal static void W(Control control, Padding padding) => control.Padding = padding;
    }

    internal sealed class HHW
    {
        internal static readonly HHW U;
        /// <summary>
        /// With AutoScroll true, scroll bars appear when children reach past the visible area, so
        /// content that does not fit can still be reached.
        /// </summary>
        internal static void W(ScrollableControl control, bool autoScroll) => control.AutoScroll = autoScroll;
    }

    internal sealed class FQ
    {
        internal static readonly FQ U;
        /// <summary>
        /// TopDown stacks children vertically, and LeftToRight places them side by side in a row.
        /// </summary>
        internal static void W(FlowLayoutPanel panel, FlowDirection direction) => panel.FlowDirection = direction;
    }

    internal sealed class GQ
    {
        internal static readonly GQ U;
        /// <summary>
        /// With false, every child stays in a single row or column, and children that do not fit
        /// are clipped unless AutoScroll (HHW.W) is on.
        /// </summary>
        internal static void W(FlowLayoutPanel panel, bool wrapContents) => panel.WrapContents = wrapContents;
    }

    internal sealed class LUY
    {
        internal static readonly LUY U;
        /// <summary>
        /// Reads back the flag that SM.W sets.
        /// </summary>
        internal static bool W(TextBoxBase textBox) => textBox.ReadOnly;
    }

    internal sealed class WBW
    {
        internal static readonly WBW U;
        /// <summary>
        /// A LinkArea is a start index and a length within Text, so new LinkArea(0, 4) on the text
        /// "Open file" links only "Open"; LinkClicked (PQ.W) fires for clicks on that part.
        /// </summary>
        internal static void W(LinkLabel label, LinkArea area) => label.LinkArea = area;
    }

    internal sealed class HUY
    {
        internal static readonly HUY U;
        /// <summary>
        /// Returns the list's live item collection, which MUY.W adds to and CUY.W counts.
        /// </summary>
        internal static CheckedListBox.ObjectCollection W(CheckedListBox list) => list.Items;
    }

    internal sealed class CUY
    {
        internal static readonly CUY U;
        /// <summary>
        /// Count includes checked and unchecked items alike; NUY.W returns only the checked ones.
        /// </summary>
        internal static int W(CheckedListBox.ObjectCollection items) => items.Count;
    }

    internal sealed class AM
    {
        internal static readonly AM U;
        /// <summary>
        /// Selects the tab page at index, where 0 is the first page.
        /// </summary>
        internal static void W(TabControl tabControl, int index) => tabControl.SelectedIndex = index;
    }

    internal sealed class CV
    {
        internal static readonly CV U;
        /// <summary>
        /// Focus returns false when the control cannot take focus, for example when it is hidden
        /// (NV.W) or disabled (PYW.Y).
        /// </summary>
        internal static bool W(Control control) => control.Focus();
    }

    internal sealed class EQ
    {
        internal static readonly EQ U;
        /// <summary>
        /// The same as XDW.W.
        /// </summary>
        internal static void W(Control control, bool tabStop) => control.TabStop = tabStop;
    }

    internal sealed class UBW
    {
        internal static readonly UBW U;
        /// <summary>
        /// With true, the label's text is drawn with GDI+ Graphics; with false, it is drawn with
        /// GDI TextRenderer, and the two can measure the same text at slightly different widths.
        /// </summary>
        internal static void W(Label label, bool value) => label.UseCompatibleTextRendering = value;
    }

    internal sealed class GR
    {
        internal static readonly GR U;
        /// <summary>
        /// ForeColor is ambient, so children that do not set their own color take this one.
        /// </summary>
        internal static void W(Control control, System.Drawing.Color color) => control.ForeColor = color;
    }

    internal sealed class LI
    {
        internal static readonly LI U;
        /// <summary>
        /// Reads the state that SA.W sets or that the user toggles.
        /// </summary>
        internal static bool W(CheckBox checkBox) => checkBox.Checked;
    }

    internal sealed class ZQW
    {
        internal static readonly ZQW U;
        /// <summary>
        /// Pressing Esc on the form clicks this button.
        /// </summary>
        internal static void W(Form form, IButtonControl button) => form.CancelButton = button;
    }

    internal sealed class LQW
    {
        internal static readonly LQW U;
        /// <summary>
        /// When the form is shown modally, a click on this button sets the form's DialogResult to
        /// this value and closes the form, with no Click handler needed.
        /// </summary>
        internal static void W(Button button, DialogResult result) => button.DialogResult = result;
    }

    internal sealed class DVW
    {
        internal static readonly DVW U;
        /// <summary>
        /// Returns the result set by EJW.W, by a button from LQW.W, or by closing the form; it is
        /// None until one of these happens.
        /// </summary>
        internal static DialogResult W(Form form) => form.DialogResult;
    }

    internal sealed class JVW
    {
        internal static readonly JVW U;
        /// <summary>
        /// Works like SWW.W but with an owner: the dialog stays above owner and, with StartPosition
        /// CenterParent (SH.Y), is centered on it.
        /// </summary>
        internal static DialogResult W(Form form, IWin32Window owner) => form.ShowDialog(owner);
    }

    internal sealed class VDW
    {
        internal static readonly VDW U;
        /// <summary>
        /// CheckedChanged fires on every change of Checked, whether the user makes it or SA.W does.
        /// </summary>
        internal static void W(CheckBox checkBox, System.EventHandler handler) => checkBox.CheckedChanged += handler;
    }

    internal sealed class EH
    {
        internal static readonly EH U;
        /// <summary>
        /// Returns the named resource as object, or null when no resource has that name; the caller
        /// casts it, for example to an Image.
        /// </summary>
        internal static object W(System.Resources.ResourceManager resources, string name) => resources.GetObject(name);
    }

    internal sealed class VSW
    {
        internal static readonly VSW U;
        /// <summary>
        /// Returns SystemColors.ButtonFace, the theme's face color for buttons.
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.SystemColors.ButtonFace;
    }

    internal sealed class UA
    {
        internal static readonly UA U;
        /// <summary>
        /// A fixed gray that does not follow the system color scheme.
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.Color.DimGray;
    }

    internal sealed class DX
    {
        internal static readonly DX U;
        /// <summary>
        /// Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
        /// counts as 2; a null value throws NullReferenceException.
        /// </summary>
        internal static int Y(string value) => value.Length;
    }

    internal sealed class JX
    {
        internal static readonly JX U;
        /// <summary>
        /// Trim removes white space from both ends only, so "  4 2 " becomes "4 2" and the inner
        /// space stays.
        /// </summary>
        internal static string W(string value) => value.Trim();
    }

    internal sealed class CXW
    {
        internal static readonly CXW U;
        /// <summary>
        /// Convert.ToInt32 on a string returns 0 for null and 42 for "42"; "4x" throws
        /// FormatException, and a value past the int range throws OverflowException.
        /// </summary>
        internal static int W(string value) => System.Convert.ToInt32(value);
    }

    internal sealed class VJW
    {
        internal static readonly VJW U;
        /// <summary>
        /// Convert.ToString on a string returns that same string unchanged, null included; VPW.W is
        /// identical.
        /// </summary>
        internal static string W(string value) => System.Convert.ToString(value);
    }

    internal sealed class VPW
    {
        internal static readonly VPW U;
        /// <summary>
        /// Identical to VJW.W.
        /// </summary>
        internal static string W(string value) => System.Convert.ToString(value);
    }

    internal sealed class KV
    {
        internal static readonly KV U;
        /// <summary>
        /// Refresh invalidates the form and its children and repaints them at once, without waiting
        /// for the next paint message.
        /// </summary>
        internal static void Y(Form form) => form.Refresh();
    }

    internal sealed class GOW
    {
        internal static readonly GOW U;
        /// <summary>
        /// value must lie within the control's Minimum and Maximum, or ArgumentOutOfRangeException
        /// is thrown; FOW.W turns an int into the decimal this needs.
        /// </summary>
        internal static void W(NumericUpDown numericUpDown, decimal value) => numericUpDown.Value = value;
    }

    internal sealed class IOW
    {
        internal static readonly IOW U;
        /// <summary>
        /// Reads the current decimal value, which BKY.W turns into an int.
        /// </summary>
        internal static decimal W(NumericUpDown numericUpDown) => numericUpDown.Value;
    }

    internal sealed class FOW
    {
        internal static readonly FOW U;
        /// <summary>
        /// Every int fits exactly in a decimal, so 7 becomes 7m with no rounding.
        /// </summary>
        internal static decimal W(int value) => System.Convert.ToDecimal(value);
    }

    internal sealed class BKY
    {
        internal static readonly BKY U;
        /// <summary>
        /// Convert.ToInt32 rounds a decimal to the nearest integer, with ties going to the even
        /// one, so 2.5 gives 2 and 3.5 gives 4; a value beyond the int range throws
        /// OverflowException.
        /// </summary>
        internal static int W(decimal value) => System.Convert.ToInt32(value);
    }

    internal sealed class VR
    {
        internal static readonly VR U;
        /// <summary>
        /// The same color as FR.W.
        /// </summary>
        internal static System.Drawing.Color W() => System.Drawing.SystemColors.GrayText;
    }
}
