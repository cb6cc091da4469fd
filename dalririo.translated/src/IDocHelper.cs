/*
 * Declares a COM-exposed dual interface for working with document names, folders and document
 * records. Most queries come in two forms: one takes a name string, and an R_-prefixed counterpart
 * takes a record typed as object. The contract also holds a form and a file-find object as
 * settable properties next to the SetFORM method.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsMgt;

namespace dalririo.translated
{
    /// <summary>
    /// The fixed Guid is the interface identity COM clients bind to. Because the interface is dual,
    /// early-bound clients also depend on member order, so changing either one breaks existing
    /// callers.
    /// </summary>
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF8000060AA0")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IDocHelper
    {
        IcraftsMgtFileFind mFileFind { get; set; }
        void SetFORM(object oFORM);
        bool IsDirectory(string cDocName);
        bool FileExists(string cDocName);
        string FileExtension(string cDocName);
        string FileStammName(string cDocName);
        bool IsOleDocName(string cDocName);
        void ShellOpen(string cDocName);
        /// <summary>
        /// Record arguments are typed object, so the compiler checks nothing about them, and COM
        /// passes them as variants.
        /// </summary>
        void R_ShellOpen(object rec);
        string IconName(string cDocName);
        string PictureName(string cDocName);
        string NewOleDocName(string cPrjNr, string cAdrNr, string cExtension, bool fAsk, string cDefName);
        string MakeOleDocName(string cDocName);

        string GetPrjFolder(string cNr);
        string GetAdrFolder(string cNr);
        string GetUserFolder();

        bool R_InitOleDoc4Dest(object recDoc, object recDest, int nChoice);
        bool R_InitOleDoc4Amvz(object recDoc, object recAmvz, int nChoiceParam);
        void CreateOleDoc4Beleg(object oBTree, string cObjectName);
        bool RegisterOleDoc(string cDocname, string cDestnr, string cPrjnr, string cDescrip);
        bool R_ExistsOnAdrFolder(object recDoc);
        bool R_ExistsOnPrjFolder(object recDoc);
        bool R_Exists(object recDoc);
        bool R_IsFolder(object recDoc);
        bool R_IsOleDocName(object recDoc);
        bool R_IsShortOleDocName(object recDoc);
        string R_MakeAdrOleDocName(object recDoc);
        string R_MakePrjOleDocName(object recDoc);

        ICraftsForm mFORM { get; set; }
    }
}
