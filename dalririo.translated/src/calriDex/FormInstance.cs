/*
 * Finds a form implementation class by reflection in the assembly that contains FormInstance.
 * CreateInstance constructs it, and IsImplemented only reports whether such a class exists. Both
 * build the class name from the form number and compare it with the simple name of each type, so
 * the namespace plays no part.
 */
using System;
using System.Globalization;
using System.Reflection;

using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace calriDex
{
public class FormInstance
{
    // Only translated formulars can be instantiated.
    // Translated formular implementations must be compiled into the
    // calriDex.dll.
    static public CVbsFormModule CreateInstance(int FormNo, CVbsBsh Bsh)
    {
        Assembly ass = Assembly.GetAssembly(typeof(FormInstance));
        // Pads the number with zeros to six digits, so form 23 gives "fm000023_code".
        string fullClsName = "fm" + FormNo.ToString().PadLeft(6, '0') + "_code";
        Type[] types = ass.GetTypes();
        // Loop through the types
        foreach (Type type in types)
        {
            // If several types share the name, each one is tried in turn until one constructs.
            if (type.Name == fullClsName)
            {
                CVbsFormModule Instance = null;
                // create a instance of this type
                try
                {
                    BindingFlags no_Binding_flags = BindingFlags.CreateInstance;
                    CultureInfo no_locale = System.Globalization.CultureInfo.CurrentCulture;
                    object[] args = new object[] { Bsh };
                    // Bsh is the only constructor argument, and the type name lookup ignores case.
                    // A throwing constructor, or a result that cannot be cast to CVbsFormModule,
                    // is caught below and treated as not found.
                    Instance = (CVbsFormModule)ass.CreateInstance(type.FullName, true,
                          no_Binding_flags, null, args, no_locale, null);
                }
                catch (System.Exception)
                {
                    Instance = null;
                }
                if (Instance != null) // forms implementation found.
                    return Instance;
            }
        }
        // Callers must expect null when no matching type could be constructed.
        return null;
    }


    /// <summary>
    /// Checks the name only and does not prove that CreateInstance would succeed.
    /// </summary>
    static public bool IsImplemented(int FormNo)
    {
        Assembly ass = Assembly.GetAssembly(typeof(FormInstance));
        string fullClsName = "fm" + FormNo.ToString().PadLeft(6, '0') + "_code";
        Type[] types = ass.GetTypes();
        // Loop through the types
        foreach (Type type in types)
        {
            if (type.Name == fullClsName)
            {
                return true; // forms implementation found.
            }
        }
        return false;
    }

}



}
