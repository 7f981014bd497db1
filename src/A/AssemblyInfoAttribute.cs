/*
 * Declares an attribute whose constructor takes a string and ignores it.
 */
using System;
using System.Windows.Forms;

namespace A
{
    class AssemblyInfoAttribute : Attribute
    {
       public AssemblyInfoAttribute(string str) { }
    }

}
