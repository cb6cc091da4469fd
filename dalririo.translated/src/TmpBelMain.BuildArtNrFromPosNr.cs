/*
 * Fills in an empty article number on a position record from the first non-empty of its position
 * number and three short texts, when the passed settings object enables this, and then writes the
 * record back. The public method wraps the raw record in a CBelPos and hands it to the private
 * worker, which does all the reading, assigning and updating.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace dalririo.translated
{
    public partial class TmpBelMain : craftsBase.Modules.CDalriRio, ITmpBelMain
    {
        public void TestBuildArtNrFromPosNr(dynamic oStruct, object recPos)
        {
            // The record must be an IsaRecord. Its inner record is wrapped so the worker can read
            // and write the position fields.
            private_TestBuildArtNrFromPosNr(
                oStruct != null ? oStruct : null,
                recPos != null ? new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)(recPos)).innerRecord) : null);
        }
        
        private void private_TestBuildArtNrFromPosNr(
            dynamic oStruct,
            craftsMgt.Database.IBelPos recPos)
        {
            // Nothing happens unless the flag is set and ArtNr is empty, so an existing article
            // number is never overwritten.
            if (oStruct.Get_BuildArtNrFromPosNr() && (recPos.m_ArtNr == ""))
            {
                // The fallback order is PosNr, Ktxt1, Ktxt2, then Ktxt3. For example, PosNr "" and
                // Ktxt1 "A7" gives ArtNr "A7".
                if (recPos.m_PosNr != "")
                {
                    recPos.o_ArtNr = recPos.m_PosNr;
                }
                else
                {
                    if (recPos.m_Ktxt1 != "")
                    {
                        recPos.o_ArtNr = recPos.m_Ktxt1;
                    }
                    else
                    {
                        if (recPos.m_Ktxt2 != "")
                        {
                            recPos.o_ArtNr = recPos.m_Ktxt2;
                        }
                        else
                        {
                            if (recPos.m_Ktxt3 != "")
                            {
                                recPos.o_ArtNr = recPos.m_Ktxt3;
                            }
                        }
                    }
                }
                // If no source had text, nothing was assigned above and this check skips the save.
                if (recPos.m_ArtNr != "")
                {
                    recPos.o_Saved = false;
                    recPos.Update();
                }
            }
        }
    }
}
