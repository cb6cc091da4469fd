/*
 * Bundles a grid column object created once in the constructor with form and grid name strings, a
 * scope string that starts as "0", and a success flag; m_Data can only be replaced from inside the
 * class.
 */
using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsReport;
using craftsReport.Interfaces;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
        class fm000049_Parameters : CVbsClass
        {
            public IGridColumn m_Data { get; private set; }

           public bool m_Success { get; set; }
           public string m_FormName { get; set; } = "";
           public string m_GridName { get; set; } = "";
           public string m_Scope { get; set; } = "0";
            
            // eof "Code Generator"
            
            public fm000049_Parameters(CVbsBsh bsh) : base(bsh)
            {
                m_Data = Create_GridColumn();
            }

        }
}
