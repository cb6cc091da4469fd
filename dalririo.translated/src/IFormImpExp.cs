/*
 * Declares the COM dual interface for moving a form, identified by an int number, to and from XML.
 * Export either writes a file or builds an IsaXmlItem tree, and import reads either a file or a
 * tree and returns a form header. Members that take an existing tree type its root as object.
 */
using System;
using System.Runtime.InteropServices;
using saXmlHtmlParser.Xml;
using craftsMgt.Database;

namespace dalririo.translated
{
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800006FAC0")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IFormImpExp
    {
        bool FormularExport(int nFormNo, string paramFileName);
        bool AddLineTypesToXML(object xRoot, int nFormNo, string cTypFilter, string cNewTyp, int nNewPageId);
        IsaXmlItem CreateFormXMLTree(int nFormNo);
        IBelFormHeader FormularImport(int paramFormNo, string paramFileName);
        IBelFormHeader ImportFormXMLTree(int paramFormNo, object xRoot);
        IsaXmlItem OpenFormXMLFile(string paramFileName);
        bool CloseFormXMLTree(object xRoot);
        bool FormularImportExtension(int paramFormNo, string cFileNameParam);
    }
}
