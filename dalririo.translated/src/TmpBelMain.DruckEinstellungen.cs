/*
 * Copies print settings from a dynamically typed options structure onto a position, applying only
 * options whose m_Option flag is set. Some options apply only when the position's record type is
 * BSA_PAKET or BSA_LSTG. The result reports whether anything was applied.
 */
using craftsMgt.Database;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Returns true if any flagged option was written, even when the written value equals the
        /// old one.
        /// </summary>
        private bool TestModifyDruckEinstellungen(dynamic oStruct, IBelPos pPos)
        {
            bool retValue = false;
            retValue = false;

            if (oStruct.m_Option5)
            {
                // A value of 1 enables the setting; any other value disables it.
                pPos.o_DrkIndi = oStruct.nOption5 == 1;
                retValue = true;
            }

            if (oStruct.m_Option11)
            {
                pPos.o_DrkMenge = oStruct.nOption11 == 1;
                retValue = true;
            }

            if (oStruct.m_Option12)
            {
                pPos.o_DrkEP = oStruct.nOption12 == 1;
                retValue = true;
            }

            if (oStruct.m_Option13)
            {
                pPos.o_DrkGP = oStruct.nOption13 == 1;
                retValue = true;
            }

            if (oStruct.m_Option14 && pPos.m_SatzArt == BSA_PAKET)
            {
                pPos.o_DrkUpos = oStruct.nOption14 == 1;
                retValue = true;
            }

            // For BSA_PAKET positions, Option10 runs after Option11, so it wins on o_DrkMenge when
            // both are flagged.
            if (oStruct.m_Option10 && pPos.m_SatzArt == BSA_PAKET)
            {
                pPos.o_DrkMenge = oStruct.nOption10 == 1;
                retValue = true;
            }

            if (oStruct.m_Option15 && pPos.m_SatzArt == BSA_PAKET)
            {
                pPos.o_DrkUposPr = oStruct.nOption15 == 1;
                retValue = true;
            }

            // Option16 targets the same o_DrkUpos as Option14, but for BSA_LSTG positions.
            if (oStruct.m_Option16 && pPos.m_SatzArt == BSA_LSTG)
            {
                pPos.o_DrkUpos = oStruct.nOption16 == 1;
                retValue = true;
            }

            if (oStruct.m_Option8)
            {
                pPos.o_DrkLF = oStruct.nOption8 == 1;
                retValue = true;
            }

            if (oStruct.m_Option9)
            {
                // Option9 copies both values unchanged instead of comparing them with 1.
                pPos.o_KzDrk1 = oStruct.m_KzDrk1;
                pPos.o_KzDrk2 = oStruct.m_KzDrk2;
                retValue = true;
            }
            return retValue;
        }
    }
}
