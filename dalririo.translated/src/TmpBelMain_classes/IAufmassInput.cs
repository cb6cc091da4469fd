/*
 * Declares an interface whose members carry explicit DispId values, 101 to 107 for properties and
 * the 200 range for functions. Late-bound callers that invoke by ID depend on these numbers, so
 * changing one breaks them even if the name stays the same.
 */
using craftsMgt.Database;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq.Expressions;
using dalririo.translated.fm004000_code_classes;

namespace dalririo.translated.TmpBelMain_classes
{
    #region Interfaces

    public interface IAufmassInput
    {
        #region Properties
        [DispId(101)]
        int m_AmNr { get; set; }

        [DispId(102)]
        string m_BaRef { get; set; }

        [DispId(103)]
        string m_Blatt { get; set; }

        [DispId(104)]
        string m_Spalte { get; set; }

        [DispId(105)]
        string m_RaumNr { get; set; }

        [DispId(106)]
        string m_Bauteil { get; set; }

        [DispId(107)]
        string m_Input { get; set; }
        #endregion

        #region Functions
        [DispId(201)]
        void InitLastAufmass();

        [DispId(202)]
        bool MassEnabled(int nNrParam);

        [DispId(203)]
        void SetInput(string bsInput);

        /// <summary>
        /// Takes a position key string and returns an int; SaveToPositionEx adds two bool flags.
        /// </summary>
        [DispId(204)]
        int SaveToPosition(string cPosRefKey);

        [DispId(205)]
        int SaveToPositionEx(string cPosRefKey, bool fAllwaysNew, bool fTerminateIt);

        /// <summary>
        /// Returns a double for the given position key and field name.
        /// </summary>
        [DispId(208)]
        double CalcField(String cPosRef, string paramFieldName);
        #endregion
    }

    #endregion
}
