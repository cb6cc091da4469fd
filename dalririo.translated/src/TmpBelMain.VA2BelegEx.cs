/*
 * Builds a new document from the one this object holds. It loads the target identified by
 * NewVorlauf into a fresh TmpBelMain and carries the old root position's attributes onto the new
 * root. It then runs the copy steps chosen by the VAStruct flags, recalculates totals, and may
 * mark or save the source document. Finally it hands the result to the form or opens it in an
 * editor. WaitCount is raised before BreakStart and lowered after BreakExit, so the two must stay
 * paired. Every path shown returns true.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using saPdfLib;
using craftsReport;
using craftsMgt;
using saXmlHtmlParser;
using craftsMgt.Database;
namespace dalririo.translated
{

    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        private bool VA2BelegEx(ICraftsForm oFORM, dynamic VAStruct, IBelege NewVorlauf, bool fIsTmp)
        {
            string strSearch = "";
            IBelPos rootPos = null;
            IBelPos oldRootPos = GetRootPos();
            // The lookup key joins project number, document type and document number, passed to
            // KeyStr with widths 8, 2 and 8.
            strSearch = CStr(KeyStr(NewVorlauf.m_PRJNR, 8) + KeyStr(NewVorlauf.m_BELEGART, 2) + KeyStr(NewVorlauf.m_BELEGNR, 8));
            // nichts kopieren wenn verdichten gewählt
            var nVerdichten = 0;
            TmpBelMain oBelegTmpSrc = new TmpBelMain(this.FormModule);

            // nVerdichten is 0 for no condensing and 2 for condensing. It is 1 only when the
            // current header has titles and the user answers "Yes", which keeps titles separate.
            if (VAStruct.m_bVerdichten)
            {
                nVerdichten = 2;

                // Titel trennen falls gewünscht
                if (mVorlauf.m_TITEL && "Yes" == this.Confirm("YesNo", "Sollen die Titel getrennt verdichtet werden"))
                    nVerdichten = 1;
            }

            oBelegTmpSrc.SetFORM(oFORM);

            // Beleg mit Werten aus 99er neu laden
            this.BSH.Main.DropAllBelegDetails(NewVorlauf.innerRecord);

            // The new object is loaded with the old root's reference key, after the details of
            // NewVorlauf's record have been dropped.
            oBelegTmpSrc.BelegLadenExEx(strSearch, oFORM, oldRootPos.m_RefKey, false, false);

            rootPos = oBelegTmpSrc.GetRootPos();
            // The new root keeps the old running number. The booking group is overridden only when
            // the old one is non-empty. o_Saved is reset so the root counts as unsaved.
            rootPos.o_LfdNr = oldRootPos.m_LfdNr;
            if (oldRootPos.m_BuchGrp != "")
                rootPos.o_BuchGrp = oldRootPos.m_BuchGrp;
            rootPos.o_Saved = false;
            rootPos.Update();


            // Fix 11.08.05: muss erhöht werden, da es ansonsten beim aktualisieren des Rootnodes knallt (Cannot find element)
            ++WaitCount;
            this.BSH.BreakStart(FormModule, false);
            this.BSH.BreakText = "Beleg vorbereiten...";

            // Vorlaufdaten zuweisen
            VA2Beleg_Vorlauf(oBelegTmpSrc, VAStruct, fIsTmp);

            // The VAT split is set up here with the default booking group. It is run again further
            // down with true and an empty group.
            oBelegTmpSrc.InitMwstSplit(false, true, GetDefBuchGrp());

            // There is no case for 1, so separate-title condensing skips both the sums and the
            // clearing of title settings.
            switch (nVerdichten)
            {
                // Sums, and measurements when requested, are only taken over when nothing is
                // condensed.
                case 0:
                    {
                        // hier kommen die Summen her
                        VA2Beleg_Summmenspeicher(oBelegTmpSrc, VAStruct);
                        if (VAStruct.m_bAufmasse)
                            VA2Beleg_Aufmass(oBelegTmpSrc, VAStruct);
                        break;
                    }

                case 2: // Titelschlüssel und Lose löschen
                    {
                        // Condensed output has no titles, lots or subtitle levels. Both header
                        // records are updated so this persists.
                        oBelegTmpSrc.mVorlauf.m_TITEL = false;
                        oBelegTmpSrc.mVorlaufEx.m_Lose = false;
                        oBelegTmpSrc.mVorlaufEx.m_Untertitel = 0;
                        oBelegTmpSrc.mVorlauf.Update();
                        oBelegTmpSrc.mVorlaufEx.Update();
                        break;
                    }
            }

            // Ebene der Positionen ermitteln zur späteren Verwendung
            oBelegTmpSrc.CalcPosEbene();

            // Kalkulationseinstellungen laden
            oBelegTmpSrc.InitOzCalc();

            // Kostenträger bei Bedarf übernehmen
            if (!mIfuerelKtr && this.BSH.GetFs99OptLong(6165) != 0)
            {
                // The cost object becomes the project number only if mIfuerelKtr is false and
                // option 6165 is non-zero.
                rootPos.o_Ktr = oBelegTmpSrc.mVorlauf.m_PRJNR;
            }

            if (this.BSH.GetFs99OptLong(5059) != 0 && bBelKGruppen)
            {
                // Calculation groups are copied from this object, then the new document re-checks
                // whether it has any.
                oBelegTmpSrc.CopyBelKGruppenFrom(ThisObject());
                oBelegTmpSrc.TestHasBelKalkGruppen();
            }

            // Öffnungstexte und Steuerbef kopieren
            PosTexteKopieren(rootPos, oldRootPos);
            // Pos-Dimensionen kopieren
            PosDimensionsKopieren(rootPos, oldRootPos);
            rootPos.o_KzDrk1 = oldRootPos.m_KzDrk1;
            rootPos.o_KzDrk2 = oldRootPos.m_KzDrk2;
            // 4.5.3-Flag kopieren
            rootPos.o_FloskelJN = oldRootPos.m_FloskelJN;
            // A second Update stores the copied texts, dimensions and print flags on the root.
            rootPos.Update();

            // Remaining quantities are recalculated only for uncondensed copies that include
            // positions.
            if (VAStruct.m_bPositionen)
            {
// Positionen
                VA2Beleg_PosData(oBelegTmpSrc, VAStruct, rootPos, oldRootPos, nVerdichten);
                // falls Restmengenbearbeitung aktiv
                if (VAStruct.m_bRestBerechnen && nVerdichten == 0)
                    VA2Beleg_CalcRestMengen(oBelegTmpSrc, rootPos, oldRootPos);
            }

            // VorText kopieren
            VA2Beleg_Vortexte(oBelegTmpSrc, VAStruct, rootPos, oldRootPos);
            VA2Beleg_NachLV(oBelegTmpSrc, VAStruct, rootPos, oldRootPos);

            VA2Beleg_VNTextStandard(oBelegTmpSrc, VAStruct);

            // wirkt sich nur aus falls gerade Änderungen aus ruhenden belege übernommen wurden
            oBelegTmpSrc.InitMwstSplit(true, true, "");

            // Summen neu summieren
            oBelegTmpSrc.AllesNeuSummieren();

            // Massenberechnung sicherstellen evtl. variablenbrut
            oBelegTmpSrc.InitMassInput();

            // These checks act on this object's header, the source, not on the new document.
            if (!mVorlauf.m_VERBUCHT && !mReadOnly)
            {
                // fertiggestellte ruhende Aniegen löschen
                if (this.BSH.Main.GetBelegFixVorlauf(mVorlauf.m_BELEGART))
                {
                    mVorlauf.o_FERTIGJN = true;
                    mVorlauf.Update();
                }

                if (this.BSH.Main.GetBelegFixAndSave(mVorlauf.m_BELEGART))
                {
                    this.BSH.BreakText = "Ursprung speichern...";
                    BelegSpeichern(oFORM);
                }
            }

            // hier ist der Vorgang endgültig abgeschlossen, DANACH dürfen bei bedarf automatisch Under/OnTop gestartet werden
            this.BSH.BreakExit(false);
            --WaitCount;

            // automatisch aktivieren falls verlangt
            if (!SYSTEM.IsEmpty(oFORM))
            {
                // Automatic XML saving is switched off around the explicit XML save and
                // re-initialised afterwards.
                oBelegTmpSrc.SetAutoXmlSave(false);
                // Prüfen ob XML-Versand durchgeführt werden soll
                oBelegTmpSrc.BelegSpeichernAutoXml(oFORM);
                // XML-Versand wieder aktivieren
                oBelegTmpSrc.InitAutoXmlSave();

                // If the form does not take the new document, control falls through to a final XML
                // save and close.
                if (OpenTargetBelegInForm(oFORM, oBelegTmpSrc, VAStruct.m_bCloseAllways))
                {
                    return true;
                }
            }
            else
            {
                // The title has the form name, "(", type, ") ", number. For example, name "X",
                // type "12" and number "100" give "X(12) 100".
                var strFormTitle = CStr(this.BSH.Main.BelArtName(oBelegTmpSrc.mVorlauf.m_BELEGART) + "(" + oBelegTmpSrc.mVorlauf.m_BELEGART + ") " + oBelegTmpSrc.mVorlauf.m_BELEGNR);
                this.BSH.Main.EditBelegObject(oBelegTmpSrc, strFormTitle);
                return true;
            }

            oBelegTmpSrc.BelegSpeichernAutoXml(oFORM);
            oBelegTmpSrc.BelegSchliessen(oFORM);

            // The reference is dropped once the document has been closed.
            oBelegTmpSrc = null;
            return true;
        }
    }
}
