/*
 * Copies each field that the control structure flags as modified onto a position record, reading
 * one Get_ModifyX/Get_NewX pair per field. Some fields apply to every record, and a further group
 * applies only when m_SatzArt equals BSA_LSTG. Records of type BSA_ZUBEHOER are recalculated and
 * updated when the result is true, and the two dimension fields are applied last.
 */
namespace dalririo.translated
{
    public partial class TmpBelMain : craftsBase.Modules.CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Returns true only if Rab1, Rab2, RWegNe, RWegZb, KGruppe, AufMat or AufLohn was changed;
        /// changes to VhMontage, VhFracht, BeschKZ and Kreditor leave the result as it is.
        /// </summary>
        private bool ModifySchlegelFromControlData(dynamic oStruct, craftsMgt.Database.IBelPos recPos)
        {
            bool ModifySchlegelFromControlData = false;
            ModifySchlegelFromControlData = false;
            if (oStruct.Get_ModifyRab1())
            {
                recPos.o_Rab1 = oStruct.Get_NewRab1();
                ModifySchlegelFromControlData = true;
            }
            if (oStruct.Get_ModifyRab2())
            {
                recPos.o_Rab2 = oStruct.Get_NewRab2();
                ModifySchlegelFromControlData = true;
            }
            if (oStruct.Get_ModifyRWegNe())
            {
                recPos.o_RWegNe = oStruct.Get_NewRWegNe();
                ModifySchlegelFromControlData = true;
            }
            if (recPos.m_SatzArt == BSA_LSTG)
            {
                if (oStruct.Get_ModifyRWegZb())
                {
                    recPos.o_RWegZube = oStruct.Get_NewRWegZb();
                    ModifySchlegelFromControlData = true;
                }
                if (oStruct.Get_ModifyVhMontage())
                {
                    this.ValidLohnLinkLeistung(recPos, oStruct.Get_NewVhMontage());
                }
                if (oStruct.Get_ModifyVhFracht())
                {
                    this.ValidAlLinkLeistung(recPos, oStruct.Get_NewVhFracht());
                }
                if (oStruct.Get_ModifyKGruppe())
                {
                    // The instance's mKGruppenAufschlag is passed along with the new group; unlike
                    // the two calls above, this change sets the result.
                    this.ValidPosKGruppeEx(recPos, oStruct.Get_NewKGruppe(), this.mKGruppenAufschlag, false);
                    ModifySchlegelFromControlData = true;
                }
                if (oStruct.Get_ModifyAufMat())
                {
                    recPos.o_AufMat = oStruct.Get_NewAufMat();
                    ModifySchlegelFromControlData = true;
                }
                if (oStruct.Get_ModifyAufLohn())
                {
                    recPos.o_AufLohn = oStruct.Get_NewAufLohn();
                    ModifySchlegelFromControlData = true;
                }
            }
            // This runs once, after all direct field changes, so CalcPosZubehoer and Update see
            // every new value; BeschKZ and Kreditor are applied after this write.
            if (ModifySchlegelFromControlData && recPos.m_SatzArt == BSA_ZUBEHOER)
            {
                this.CalcPosZubehoer(recPos);
                recPos.o_Saved = false;
                recPos.Update();
            }
            if (oStruct.Get_ModifyBeschKZ())
            {
                this.ValidPosDimField(recPos, "BESCH-KZ::V", oStruct.Get_NewBeschKZ());
            }
            if (oStruct.Get_ModifyKreditor())
            {
                this.ValidPosDimField(recPos, "KREDITOR::V", oStruct.Get_NewKreditor());
            }
            return ModifySchlegelFromControlData;
        }
    }
}
