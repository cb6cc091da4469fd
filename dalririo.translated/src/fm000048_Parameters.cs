/*
 * Carries the exchange between a caller and form 48: the caller sets m_TableName, and on accept
 * the form fills in the chosen field's number, name, type, length and decimals and sets m_Success
 * to true.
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
        class fm000048_Parameters : CVbsClass
        {
            public IRecordZoom m_Data { get; private set; }

           /// <summary>
           /// Stays false unless OnCmdAccept copied a selected field.
           /// </summary>
           public bool m_Success { get; set; }
           public string m_TableName { get; set; } = "";
           public int m_FieldNo { get; set; }
           public string m_FieldName { get; set; } = "";
           public string m_FieldType { get; set; } = "";
           public int m_FieldLen { get; set; }
           public int m_FieldDec { get; set; }
            
            // eof "Code Generator"
            
            public fm000048_Parameters(CVbsBsh bsh) : base(bsh)
            {
                m_Data = Create_RecordZoom();
            }

        }
}
