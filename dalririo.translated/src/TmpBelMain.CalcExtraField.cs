/*
 * Turns bracketed placeholder names such as "[KdName1]" into text for printed documents, and
 * computes the price and weight sums for position records that some placeholders and outside
 * callers use. private_CalcExtraField is a single switch. Fixed names read an address of the
 * document, the mFsAd record, option strings, the header records mVorlauf, mVorlaufEx and
 * mVorlaufPrt, or the current position rData. Other names are parsed by prefix in its default
 * branch, and a name that matches nothing comes back wrapped as "{name}". Field calculations go
 * through oBPHandler, which must map a record with MapRecordObject before CalcField runs. The
 * price and weight helpers walk the shared mRecNe cursor from mBelegKey plus the position's
 * RefKey, so each call moves that cursor for every other user of the field.
 */
using System;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Returns the text for one placeholder name. The name must include its square brackets and
        /// must match the case labels exactly. rData is the position being printed; only the
        /// position-dependent keys read it, while the address, owner and header keys ignore it. A
        /// result that stays empty means the field prints as blank.
        /// </summary>
        private string private_CalcExtraField(string cFieldName, craftsMgt.Database.IBelPos rData)
        {
            string result = "";

            result = "";
            // Cases that fetch an address call the matching Beleg…Adresse method afresh for every
            // field. No address is cached between fields, so each field reflects the current state
            // of the document.
            switch (cFieldName)
            {
                case "[MassInput]":
                    // Passes the raw text held by mMassInput through unchanged.
                    result = mMassInput.m_Input;
                    break;

                case "[PublicDocNo]":
                    result = CalcPublicDocNo();
                    break;

                // Cases "[AdrZeile1]" to "[AdrZeile7]" hand the print address and a line number 1
                // to 7 to Adresszeile. Adresszeile decides the content of each line, so the
                // template only chooses the line.
                case "[AdrZeile1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = Adresszeile(rAdr, 1);
                        break;
                    }

                case "[AdrZeile2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = Adresszeile(rAdr, 2);
                        break;
                    }

                case "[AdrZeile3]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = Adresszeile(rAdr, 3);
                        break;
                    }

                case "[AdrZeile4]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = Adresszeile(rAdr, 4);
                        break;
                    }

                case "[AdrZeile5]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = Adresszeile(rAdr, 5);
                        break;
                    }

                case "[AdrZeile6]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = Adresszeile(rAdr, 6);
                        break;
                    }

                case "[AdrZeile7]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = Adresszeile(rAdr, 7);
                        break;
                    }

                // This key always yields an empty string and never reads an address.
                case "[AdrPostfach]":
                    result = "";
                    break;

                // Postcode and place are joined by one space. For example, m_Plz "12345" and m_Ort
                // "Abc" give "12345 Abc". If both are empty the result is a single space, not an
                // empty string.
                case "[AdrPlzOrt]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = rAdr.m_Plz + " " + rAdr.m_Ort;
                        break;
                    }

                // The two letter fields below also come from the print address. The [Kd…], [Bl…],
                // [Ob…] and [Mt…] groups that follow read the same member names from other
                // addresses of the document.
                case "[AdrBrAnrede]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = rAdr.m_BrAnrede;
                        break;
                    }

                case "[AdrBrGruss]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegDruckAdresse();
                        result = rAdr.m_BrGruss;
                        break;
                    }

                // The [Kd…] keys read the address returned by BelegKundenAdresse, one member per
                // key. LastSchriftFeld also takes its debtor number from this address.
                case "[KdAnrede]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_Anrede;
                        break;
                    }

                case "[KdName1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_Name1;
                        break;
                    }

                case "[KdName2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_Name2;
                        break;
                    }

                case "[KdBranche]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_Branche;
                        break;
                    }

                case "[KdStrasse]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_Strasse;
                        break;
                    }

                case "[KdzuHaenden]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_zuHaenden;
                        break;
                    }

                case "[KdPlzOrt]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_Plz + " " + rAdr.m_Ort;
                        break;
                    }

                case "[KdTelefon1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_Telefon1;
                        break;
                    }

                case "[KdTelefon2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_Telefon2;
                        break;
                    }

                case "[KdFaxNummer]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_FaxNummer;
                        break;
                    }

                case "[KdEMail]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_EMail;
                        break;
                    }

                case "[KdFibuKonto]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_FibuKonto;
                        break;
                    }

                case "[KdUstId1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_UstId1;
                        break;
                    }

                case "[KdBrAnrede]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_BrAnrede;
                        break;
                    }

                case "[KdBrGruss]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = rAdr.m_BrGruss;
                        break;
                    }

                // "[KdZeile1]" to "[KdZeile7]" format the same customer address line by line
                // through Adresszeile, just as the [AdrZeile…] keys do for the print address.
                case "[KdZeile1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = Adresszeile(rAdr, 1);
                        break;
                    }

                case "[KdZeile2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = Adresszeile(rAdr, 2);
                        break;
                    }

                case "[KdZeile3]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = Adresszeile(rAdr, 3);
                        break;
                    }

                case "[KdZeile4]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = Adresszeile(rAdr, 4);
                        break;
                    }

                case "[KdZeile5]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = Adresszeile(rAdr, 5);
                        break;
                    }

                case "[KdZeile6]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = Adresszeile(rAdr, 6);
                        break;
                    }

                case "[KdZeile7]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegKundenAdresse();
                        result = Adresszeile(rAdr, 7);
                        break;
                    }

                // The [Bl…] keys mirror the [Kd…] keys one for one but read BelegBauleiterAdresse.
                // Their [BlZeileN] cases come further down.
                case "[BlAnrede]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_Anrede;
                        break;
                    }

                case "[BlName1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_Name1;
                        break;
                    }

                case "[BlName2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_Name2;
                        break;
                    }

                case "[BlBranche]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_Branche;
                        break;
                    }

                case "[BlStrasse]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_Strasse;
                        break;
                    }

                case "[BlzuHaenden]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_zuHaenden;
                        break;
                    }

                case "[BlPlzOrt]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_Plz + " " + rAdr.m_Ort;
                        break;
                    }

                case "[BlTelefon1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_Telefon1;
                        break;
                    }

                case "[BlTelefon2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_Telefon2;
                        break;
                    }

                case "[BlFaxNummer]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_FaxNummer;
                        break;
                    }

                case "[BlEMail]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_EMail;
                        break;
                    }

                case "[BlFibuKonto]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_FibuKonto;
                        break;
                    }

                case "[BlUstId1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = rAdr.m_UstId1;
                        break;
                    }

                case "[BlZeile1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = Adresszeile(rAdr, 1);
                        break;
                    }

                case "[BlZeile2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = Adresszeile(rAdr, 2);
                        break;
                    }

                case "[BlZeile3]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = Adresszeile(rAdr, 3);
                        break;
                    }

                case "[BlZeile4]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = Adresszeile(rAdr, 4);
                        break;
                    }

                case "[BlZeile5]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = Adresszeile(rAdr, 5);
                        break;
                    }

                case "[BlZeile6]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = Adresszeile(rAdr, 6);
                        break;
                    }

                case "[BlZeile7]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegBauleiterAdresse();
                        result = Adresszeile(rAdr, 7);
                        break;
                    }

                // The [Ob…] keys mirror the [Kd…] keys one for one but read BelegObjektAdresse.
                case "[ObAnrede]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_Anrede;
                        break;
                    }

                case "[ObName1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_Name1;
                        break;
                    }

                case "[ObName2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_Name2;
                        break;
                    }

                case "[ObBranche]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_Branche;
                        break;
                    }

                case "[ObStrasse]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_Strasse;
                        break;
                    }

                case "[ObzuHaenden]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_zuHaenden;
                        break;
                    }

                case "[ObPlzOrt]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_Plz + " " + rAdr.m_Ort;
                        break;
                    }

                case "[ObTelefon1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_Telefon1;
                        break;
                    }

                case "[ObTelefon2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_Telefon2;
                        break;
                    }

                case "[ObFaxNummer]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_FaxNummer;
                        break;
                    }

                case "[ObEMail]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_EMail;
                        break;
                    }

                case "[ObFibuKonto]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_FibuKonto;
                        break;
                    }

                case "[ObUstId1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = rAdr.m_UstId1;
                        break;
                    }

                case "[ObZeile1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = Adresszeile(rAdr, 1);
                        break;
                    }

                case "[ObZeile2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = Adresszeile(rAdr, 2);
                        break;
                    }

                case "[ObZeile3]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = Adresszeile(rAdr, 3);
                        break;
                    }

                case "[ObZeile4]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = Adresszeile(rAdr, 4);
                        break;
                    }

                case "[ObZeile5]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = Adresszeile(rAdr, 5);
                        break;
                    }

                case "[ObZeile6]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = Adresszeile(rAdr, 6);
                        break;
                    }

                case "[ObZeile7]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegObjektAdresse();
                        result = Adresszeile(rAdr, 7);
                        break;
                    }

                // The [Mt…] keys mirror the [Kd…] keys one for one but read BelegMieterAdresse.
                case "[MtAnrede]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_Anrede;
                        break;
                    }

                case "[MtName1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_Name1;
                        break;
                    }

                case "[MtName2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_Name2;
                        break;
                    }

                case "[MtBranche]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_Branche;
                        break;
                    }

                case "[MtStrasse]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_Strasse;
                        break;
                    }

                case "[MtzuHaenden]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_zuHaenden;
                        break;
                    }

                case "[MtPlzOrt]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_Plz + " " + rAdr.m_Ort;
                        break;
                    }

                case "[MtTelefon1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_Telefon1;
                        break;
                    }

                case "[MtTelefon2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_Telefon2;
                        break;
                    }

                case "[MtFaxNummer]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_FaxNummer;
                        break;
                    }

                case "[MtEMail]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_EMail;
                        break;
                    }

                case "[MtFibuKonto]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_FibuKonto;
                        break;
                    }

                case "[MtUstId1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = rAdr.m_UstId1;
                        break;
                    }

                // The line-formatted variants of this address are named "[MiZeileN]", not
                // "[MtZeileN]". A template asking for "[MtZeile1]" therefore falls through to the
                // default branch and prints "{[MtZeile1]}".
                case "[MiZeile1]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = Adresszeile(rAdr, 1);
                        break;
                    }

                case "[MiZeile2]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = Adresszeile(rAdr, 2);
                        break;
                    }

                case "[MiZeile3]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = Adresszeile(rAdr, 3);
                        break;
                    }

                case "[MiZeile4]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = Adresszeile(rAdr, 4);
                        break;
                    }

                case "[MiZeile5]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = Adresszeile(rAdr, 5);
                        break;
                    }

                case "[MiZeile6]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = Adresszeile(rAdr, 6);
                        break;
                    }

                case "[MiZeile7]":
                    {
                        craftsMgt.Database.IBelAdresse rAdr;

                        rAdr = BelegMieterAdresse();
                        result = Adresszeile(rAdr, 7);
                        break;
                    }

                // The [Eig…] keys read the mFsAd record directly rather than any address of the
                // document, so they print the same on every document.
                case "[EigName1]":
                    result = mFsAd.m_Name1;
                    break;

                case "[EigName2]":
                    result = mFsAd.m_Name2;
                    break;

                case "[EigName3]":
                    result = mFsAd.m_Name3;
                    break;

                case "[EigStrasse]":
                    result = mFsAd.m_Strasse;
                    break;

                case "[EigPlzOrt]":
                    result = mFsAd.m_PlzOrt;
                    break;

                case "[EigPostfach]":
                    result = mFsAd.m_Postfach;
                    break;

                // "[EigGesamt1]" and "[EigGesamt2]" produce identical text: Name1, Strasse and
                // PlzOrt joined by " * ". For example, "A", "B" and "C" give "A * B * C".
                case "[EigGesamt1]":
                    result = mFsAd.m_Name1 + " * " + mFsAd.m_Strasse + " * " + mFsAd.m_PlzOrt;
                    break;

                case "[EigGesamt2]":
                    result = mFsAd.m_Name1 + " * " + mFsAd.m_Strasse + " * " + mFsAd.m_PlzOrt;
                    break;

                case "[EigTel]":
                    result = mFsAd.m_Telefon;
                    break;

                case "[EigFax]":
                    result = mFsAd.m_FaxNr;
                    break;

                case "[EigBank1]":
                    result = mFsAd.m_Bank1_Name;
                    break;

                case "[EigBLZ1]":
                    result = mFsAd.m_Bank1_BLZ;
                    break;

                case "[EigKonto1]":
                    result = mFsAd.m_Bank1_Konto;
                    break;

                case "[EigIBAN1]":
                    result = mFsAd.m_IBAN1;
                    break;

                case "[EigBIC1]":
                    result = mFsAd.m_SWIFT_BIC1;
                    break;

                case "[EigKtoInh1]":
                    // For the first account only, an empty account-holder field falls back to
                    // m_Name1. "[EigKtoInh2]" and "[EigKtoInh3]" return their holder fields as
                    // they are, even when empty.
                    result = IIF(mFsAd.m_KontoInh1 != "", mFsAd.m_KontoInh1, mFsAd.m_Name1);
                    break;

                case "[EigBank2]":
                    result = mFsAd.m_Bank2_Name;
                    break;

                case "[EigBLZ2]":
                    result = mFsAd.m_Bank2_BLZ;
                    break;

                case "[EigKonto2]":
                    result = mFsAd.m_Bank2_Konto;
                    break;

                case "[EigIBAN2]":
                    result = mFsAd.m_IBAN2;
                    break;

                case "[EigBIC2]":
                    result = mFsAd.m_SWIFT_BIC2;
                    break;

                case "[EigKtoInh2]":
                    result = mFsAd.m_KontoInh2;
                    break;

                case "[EigBank3]":
                    result = mFsAd.m_Bank3_Name;
                    break;

                case "[EigBLZ3]":
                    result = mFsAd.m_Bank3_BLZ;
                    break;

                case "[EigKonto3]":
                    result = mFsAd.m_Bank3_Konto;
                    break;

                case "[EigIBAN3]":
                    result = mFsAd.m_IBAN3;
                    break;

                case "[EigBIC3]":
                    result = mFsAd.m_SWIFT_BIC3;
                    break;

                case "[EigKtoInh3]":
                    result = mFsAd.m_KontoInh3;
                    break;

                // These keys read option strings through BSH.GetFs99OptString, each with a fixed
                // option number. The "[FSCnnnn]" pattern in the default branch reaches any option
                // number the same way.
                case "[EigLogoFile]":
                    result = BSH.GetFs99OptString(7021);
                    break;

                case "[EigHomePage]":
                    result = BSH.GetFs99OptString(7022);
                    break;

                case "[EigEMail]":
                    result = BSH.GetFs99OptString(7110);
                    break;

                case "[EigSteuerNr]":
                    result = BSH.GetFs99OptString(6110);
                    break;

                case "[EigUStID]":
                    result = BSH.GetFs99OptString(6112);
                    break;

                case "[EigFinanzamt]":
                    result = BSH.GetFs99OptString(6151);
                    break;

                // Each "[UZ_…]" key passes its suffix as the property name to GetUZProperty. That
                // method combines the name with mVorlauf.m_UNSERZEI to find a text record.
                case "[UZ_Name]":
                    result = GetUZProperty("Name");
                    break;

                case "[UZ_Fon]":
                    result = GetUZProperty("Fon");
                    break;

                case "[UZ_Fax]":
                    result = GetUZProperty("Fax");
                    break;

                case "[UZ_Mail]":
                    result = GetUZProperty("Mail");
                    break;

                case "[FaelligDatum]":
                    // Builds a "day.month.year" string from the header fields and passes it to
                    // BSH.DateCalc together with the day count m_FAELLTAGE. "[SkontoDatum]" does
                    // the same with m_SKONTOTAGE.
                    result = BSH.DateCalc(mVorlauf.m_TAG + "." + mVorlauf.m_MONAT + "." + mVorlauf.m_JAHR, mVorlauf.m_FAELLTAGE);
                    break;

                case "[SkontoDatum]":
                    result = BSH.DateCalc(mVorlauf.m_TAG + "." + mVorlauf.m_MONAT + "." + mVorlauf.m_JAHR, mVorlauf.m_SKONTOTAGE);
                    break;

                case "[SkontoBetrag]":
                    // The discount amount is the base times the rate, divided by 100. For example,
                    // a base of 200 at a rate of 3 gives 6, formatted with 2 decimals.
                    result = oBPHandler.FormatNumeric(mVorlaufEx.m_SkontoBasis * mVorlauf.m_SKONTOSATZ / 100.0, 2);
                    break;

                case "[SkontoRest]":
                    // The remainder is subtracted from the document total m_Sum_Gesamt, not from
                    // the discount base. For example, a total of 250 with a base of 200 at 3
                    // percent gives 250 − 6 = 244.
                    result = oBPHandler.FormatNumeric(mVorlaufEx.m_Sum_Gesamt - mVorlaufEx.m_SkontoBasis * mVorlauf.m_SKONTOSATZ / 100.0, 2);
                    break;

                case "[LineSpace]":
                    // SYSTEM.FormatDouble is called with the arguments 7 and 4, and LTrim then
                    // removes any leading spaces from its output.
                    result = CVbsBase.LTrim(SYSTEM.FormatDouble(mVorlaufPrt.m_LineSpace, 7, 4));
                    break;

                case "[PageCount]":
                    result = CVbsBase.CStr(mPageCount);
                    break;

                case "[PageCount2]":
                    // Same count as "[PageCount]" with a leading slash. For example, mPageCount 5
                    // gives "/5".
                    result = "/" + CVbsBase.CStr(mPageCount);
                    break;

                case "[FormularName]":
                    result = mVorlaufPrt.m_FormName;
                    break;

                case "[PrjNrUndBelNr]":
                    // Both numbers are left-trimmed before joining. For example, "  12" and " 7"
                    // give "12/7".
                    result = CVbsBase.LTrim(mVorlauf.m_PRJNR) + "/" + CVbsBase.LTrim(mVorlauf.m_BELEGNR);
                    break;

                case "[SysDate]":
                    result = BSH.DateStr("S");
                    break;

                case "[WorkDate]":
                    result = BSH.DateStr("H");
                    break;

                case "[KupferGewicht]":
                    // Reads m_CuGewicht of the position returned by GetRootPos, not of rData, so
                    // every position of the document prints the same value.
                    result = oBPHandler.FormatNumeric(GetRootPos().m_CuGewicht, 2);
                    break;

                case "[DispCuGewicht]":
                    result = CalcDispCuGewicht(rData);
                    break;

                case "[Ek2JN]":
                    // Boolean results are printed as "1" or "0" so a template can compare them as
                    // text. "[CalcDimSum]" below follows the same pattern.
                    result = IIF(GetEk2JN(rData), "1", "0");
                    break;

                case "[CalcDimSum]":
                    result = IIF(GetCalcDimSum(rData), "1", "0");
                    break;

                case "[EFBZeit]":
                    result = FormatDoubleEx(CalcEFBZeit(rData), 3);
                    // Only the exact text "0,000" is blanked. Any other rendering produced by
                    // FormatDoubleEx is printed as it comes.
                    if (result == "0,000")
                    {
                        result = "";
                    }
                    break;

                case "[ToDo]":
                    result = CVbsBase.CStr(CalculateToDo(rData));
                    break;

                case "[ToDoIcon]":
                    result = CalculateToDoIcon(rData);
                    break;

                case "[LSKonto]":
                    // The three direct-debit keys pass the full bracketed name on to
                    // LastSchriftFeld, which matches it against the same labels. Renaming a key
                    // here therefore requires the matching change there.
                    result = LastSchriftFeld(cFieldName);
                    break;

                case "[LSBLZ]":
                    result = LastSchriftFeld(cFieldName);
                    break;

                case "[LSBank]":
                    result = LastSchriftFeld(cFieldName);
                    break;

                case "[VerwZweck]":
                    result = GetGiroVerwZweck();
                    break;

                case "[GiroCodeLogo]":
                    // Returns the template file name that BSH.Main.GetOleDocTemplateName gives for
                    // the fixed file "GiroCodeLogo.jpg".
                    result = BSH.Main.GetOleDocTemplateName("GiroCodeLogo.jpg");
                    break;

                case "[GiroCodeName]":
                    result = GetGiroCodeName();
                    break;

                case "[LohnLink]":
                    result = GetLohnLink(rData);
                    break;

                case "[AlLink]":
                    result = GetAlLink(rData);
                    break;

                case "[AlGewichtE]":
                    result = GetAlGewichtE(rData);
                    break;

                case "[CuGewichtE]":
                    result = GetCuGewichtE(rData);
                    break;

                case "[BasisVkM]":
                    result = GetBasisVkM(rData);
                    break;

                case "[ProdFaktor]":
                    // Prints the reciprocal of m_Aufwand, but only for m_SatzArt 6 to 8 inclusive
                    // and only when m_Aufwand is not zero, which also rules out division by zero.
                    // For example, m_Aufwand 0.25 gives 4, formatted with the arguments 6 and 2
                    // and left-trimmed. Every other position prints blank.
                    if (rData.m_Aufwand != 0.0 && rData.m_SatzArt >= 6 && rData.m_SatzArt <= 8)
                    {
                        result = CVbsBase.LTrim(SYSTEM.FormatDouble(1.0 / rData.m_Aufwand, 6, 2));
                    }
                    else
                    {
                        result = "";
                    }
                    break;

                case "[DeeptSpace1]":
                    // Indentation grows with the position's level, starting at zero for level 1.
                    // For example, m_Ebene 3 gives 2 spaces here and 4 spaces for "[DeeptSpace2]".
                    // A level of 0 or below skips the assignment, so the result stays empty.
                    if (rData.m_Ebene > 0)
                    {
                        result = Space(rData.m_Ebene - 1);
                    }
                    break;

                case "[DeeptSpace2]":
                    if (rData.m_Ebene > 0)
                    {
                        result = Space((rData.m_Ebene - 1) * 2);
                    }
                    break;

                case "[DeeptSpace3]":
                    if (rData.m_Ebene > 0)
                    {
                        result = Space((rData.m_Ebene - 1) * 3);
                    }
                    break;

                case "[DeeptSpace4]":
                    if (rData.m_Ebene > 0)
                    {
                        result = Space((rData.m_Ebene - 1) * 4);
                    }
                    break;

                default:
                    // The "{name}" marker is set first and survives whenever no prefix matches or
                    // a length check fails. For example, "[MassWert12]" has length 12, not 16, and
                    // prints "{[MassWert12]}".
                    result = "{" + cFieldName + "}";
                    if (CVbsBase.SubStr(cFieldName, 1, 6) == "[EPAnt")
                    {
                        // SubStr counts from 1. The digit at position 7 selects the part, and the
                        // text between position 8 and the closing bracket is the sub-field. For
                        // example, "[EPAnt3Xyz]" has length 11 and yields part 3 with sub-field
                        // "Xyz".
                        result = FormatEPAField(rData, SYSTEM.CastLong(CVbsBase.SubStr(cFieldName, 7, 1)), CVbsBase.SubStr(cFieldName, 8, CVbsBase.Len(cFieldName) - 8));
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 9) == "[MassWert")
                    {
                        if (CVbsBase.Len(cFieldName) == 16)
                        {
                            result = GetAufmassLineToken(rData, SYSTEM.CastLong(CVbsBase.SubStr(cFieldName, 10, 6)), 2);
                        }
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 9) == "[MassText")
                    {
                        if (CVbsBase.Len(cFieldName) == 16)
                        {
                            result = GetAufmassLineToken(rData, SYSTEM.CastLong(CVbsBase.SubStr(cFieldName, 10, 6)), 1);
                        }
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 9) == "[MassMass")
                    {
                        if (CVbsBase.Len(cFieldName) == 16)
                        {
                            result = GetAufmassLineToken(rData, SYSTEM.CastLong(CVbsBase.SubStr(cFieldName, 10, 6)), 0);
                        }
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 4) == "[FSC")
                    {
                        // Length 9 means exactly four characters after "[FSC". For example,
                        // "[FSC1234]" reads option 1234 through BSH.GetFs99OptString.
                        if (CVbsBase.Len(cFieldName) == 9)
                        {
                            result = BSH.GetFs99OptString(SYSTEM.CastLong(CVbsBase.SubStr(cFieldName, 5, 4)));
                        }
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 5) == "[Knd_")
                    {
                        // Length above 6 guarantees at least one character between "[Knd_" and
                        // "]". GetKundenStammField strips the prefix and bracket again itself.
                        if (CVbsBase.Len(cFieldName) > 6)
                        {
                            result = GetKundenStammField(cFieldName);
                        }
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 5) == "[Adr:")
                    {
                        if (CVbsBase.Len(cFieldName) > 6)
                        {
                            // Strips "[Adr:" and the closing bracket and formats that member of
                            // mFsAd. For example, "[Adr:Abc]" has length 9, and SubStr(6, 3) gives
                            // "Abc".
                            result = FormatRecordField(mFsAd, CVbsBase.SubStr(cFieldName, 6, CVbsBase.Len(cFieldName) - 6));
                        }
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 5) == "[Dim:")
                    {
                        if (CVbsBase.Len(cFieldName) > 6)
                        {
                            // Uses the same stripping as "[Adr:" but asks GetPosDimensionField
                            // about the current position rData.
                            result = GetPosDimensionField(rData, CVbsBase.SubStr(cFieldName, 6, CVbsBase.Len(cFieldName) - 6));
                        }
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 6) == "[Root:")
                    {
                        // "[Root:" must be tested before "[Root", because every "[Root:" name also
                        // starts with "[Root". The colon form passes the bare field name to
                        // CalcFieldX on the root position.
                        result = CVbsBase.CStr(CalcFieldX(GetRootPos(), CVbsBase.Replace(CVbsBase.Replace(cFieldName, "[Root:", ""), "]", ""), true));
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 5) == "[Root")
                    {
                        // Without a colon, "[Root" is replaced by "Pos". For example, "[RootAbc]"
                        // becomes the field "PosAbc" calculated on the root position. Replace
                        // removes every "]", not only the last one.
                        result = CVbsBase.CStr(CalcFieldX(GetRootPos(), CVbsBase.Replace(CVbsBase.Replace(cFieldName, "[Root", "Pos"), "]", ""), true));
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 8) == "[Discl00")
                    {
                        // The characters from position 9, up to four of them, are converted to the
                        // line number requested from m_Disclaimer.
                        result = m_Disclaimer.Line(SYSTEM.CastLong(CVbsBase.SubStr(cFieldName, 9, 4)));
                    }
                    else if (CVbsBase.SubStr(cFieldName, 1, 2) == "[-")
                    {
                        // The field after "[-" is calculated on rData with formatting, and its
                        // sign is then flipped as text. For example, "-12,50" becomes "12,50" and
                        // "3" becomes "-3". An empty result stays empty rather than becoming "-".
                        result = CVbsBase.CStr(CalcFieldX(rData, CVbsBase.Replace(CVbsBase.Replace(cFieldName, "[-", ""), "]", ""), true));
                        if (CVbsBase.Len(result) > 0)
                        {
                            if (CVbsBase.SubStr(result, 1, 1) == "-")
                            {
                                result = CVbsBase.SubStr(result, 2, CVbsBase.Len(result) - 1);
                            }
                            else
                            {
                                result = "-" + result;
                            }
                        }
                    }
                    break;
            }
            return result;
        }

        public double Stamm2BelWae(double dPreis)
        {
            // Converts dPreis through BSH.WaeUmrechnen into the currency named by
            // mVorlauf.m_WAEHRUNG. The first currency argument is passed as an empty string.
            return BSH.WaeUmrechnen("", CVbsBase.CStr(mVorlauf.m_WAEHRUNG), SYSTEM.CastDouble(dPreis));
        }

        /// <summary>
        /// Looks up a text of the document's "our sign" entry; the 18-character key is "SYS", the
        /// property name, "4" and the sign code. If no record matches, an empty string is
        /// returned.
        /// </summary>
        public string GetUZProperty(string cPropName)
        {
            // Index 0 is selected before FindFirst so that the 18-character key is searched on
            // that index. recZTxt is a field, so this moves its index and position for every other
            // user of it.
            recZTxt.CurrentKey = 0;
            if (!recZTxt.FindFirst(CVbsBase.KeyStr("SYS" + cPropName + "4" + mVorlauf.m_UNSERZEI, 18), 18))
            {
                return "";
            }
            return recZTxt.m_Text42;
        }

        public string LastSchriftFeld(string cFieldName)
        {
            string result = "";
            // The marker "{LS-[name]}" remains when no account is found for the customer's
            // m_DestDebNr, or when cFieldName matches none of the three labels.
            result = "{LS-" + cFieldName + "}";
            // A new DestSkontoHandler is created on each call, so no account lookup is reused
            // between the three direct-debit fields.
            var rKonto = new DestSkontoHandler(BSH, null);
            if (rKonto.FindDestDebNr(BelegKundenAdresse().m_DestDebNr))
            {
                switch (cFieldName)
                {
                    case "[LSKonto]":
                        result = rKonto.GetLSKonto1();
                        break;

                    case "[LSBLZ]":
                        result = rKonto.GetLSBLZ1();
                        break;

                    case "[LSBank]":
                        result = rKonto.GetLSBankName1();
                        break;
                }
            }
            return result;
        }

        private string GetKundenStammField(string cFieldName)
        {
            int iLen = 0;
            string cFeld = "";
            iLen = CVbsBase.Len(cFieldName);
            // Drops the first five characters "[Knd_" and the closing bracket. For example,
            // "[Knd_Abc]" has length 9 and gives "Abc". The field is then read from table
            // "Adressstamm" using the key mVorlauf.m_KDNR at length 15.
            cFeld = CVbsBase.SubStr(cFieldName, 6, iLen - 6);
            return FormatTableField("Adressstamm", cFeld, 0, mVorlauf.m_KDNR, 15);
        }

        public double NeZeilenPreis(object recNe)
        {
            // The incoming object must implement saRecordLib.IsaRecord; its innerRecord is wrapped
            // in CBelNe. A null argument stays null, and any other type fails the explicit cast
            // with InvalidCastException. The other object-taking wrappers below follow the same
            // pattern with CBelPos.
            return private_NeZeilenPreis(recNe == null ? null : new craftsMgt.Database.CBelNe((( saRecordLib.IsaRecord) (recNe)).innerRecord));
        }

        private double private_NeZeilenPreis(craftsMgt.Database.IBelNe recNe)
        {
            double result = 0;
            double dPreis = 0;
            // With a positive m_KgJeBasis, the difference between day price and base price is
            // spread over that quantity. Otherwise the raw difference is used. For example, (800 −
            // 150) / 100 = 6.5, and a weight of 20 gives 130.00 after rounding to 2 decimals.
            if (recNe.x_KgJeBasis > 0)
            {
                dPreis = (recNe.x_TagesPreis - recNe.x_BasisPreis) / recNe.x_KgJeBasis;
            }
            else
            {
                dPreis = recNe.x_TagesPreis - recNe.x_BasisPreis;
            }
            result = SYSTEM.Round((dPreis * recNe.x_Gewicht), 2);
            return result;
        }

        public double NePositionsEk(object rPos)
        {
            return private_NePositionsEk(rPos == null ? null : new craftsMgt.Database.CBelPos((( saRecordLib.IsaRecord) (rPos)).innerRecord));
        }

        private double private_NePositionsEk(craftsMgt.Database.IBelPos rPos)
        {
            double result = 0;
            double dMenge = 0;
            double dSummeNE = 0;
            dSummeNE = 0;
            // The quantity starts from the price unit value of m_Pe and is multiplied by the
            // position's m_Gebinde only when that is positive. A zero or negative m_Gebinde leaves
            // the price unit value unchanged.
            dMenge = BSH.Main.GetPeValue(rPos.m_Pe);
            if (rPos.m_Gebinde > 0)
            {
                dMenge *= rPos.m_Gebinde;
            }

            // Index 0 is selected and the cursor is positioned at the first row keyed by mBelegKey
            // plus the position's RefKey, 24 characters in total. The loop reads rows in that key
            // order until a row belongs to another document or another RefKey.
            mRecNe.CurrentKey = 0;
            mRecNe.FindFirst(mBelegKey + rPos.m_RefKey, 24);
            while (GehoertZuBelegPamXX(mRecNe) && mRecNe.m_RefKey == rPos.m_RefKey)
            {
                if (mRecNe.m_Gebinde > 0)
                {
                    // Each row's line price is scaled by the quantity divided by the row's own
                    // pack size. For example, a quantity of 100 with a row m_Gebinde of 50 and a
                    // line price of 130 adds 260. A row with m_Gebinde 0 adds its price times the
                    // full quantity.
                    dSummeNE += NeZeilenPreis(mRecNe) * (dMenge / mRecNe.m_Gebinde);
                }
                else
                {
                    dSummeNE += NeZeilenPreis(mRecNe) * dMenge;
                }
                // NeZeilenPreis only reads the current row, so advancing here is what ends the
                // loop. If it were removed, the same row would be added forever.
                mRecNe.GoNext();
            }
            result = SYSTEM.Round(dSummeNE, 2);
            return result;
        }

        public double KupferGewicht(object rPos)
        {
            return private_KupferGewicht(rPos == null ? null : new craftsMgt.Database.CBelPos((( saRecordLib.IsaRecord) (rPos)).innerRecord));
        }

        private double private_KupferGewicht(craftsMgt.Database.IBelPos rPos)
        {
            // Delegates to NichteisenGewicht with the code "CU"; the "AL" variant below differs
            // only in that code.
            return NichteisenGewicht(rPos, "CU");
        }

        public double AluminiumGewicht(object rPos)
        {
            return private_AluminiumGewicht(rPos == null ? null : new craftsMgt.Database.CBelPos((( saRecordLib.IsaRecord) (rPos)).innerRecord));
        }

        private double private_AluminiumGewicht(craftsMgt.Database.IBelPos rPos)
        {
            return NichteisenGewicht(rPos, "AL");
        }

        public double NichteisenGewicht(object rPos, string cArt)
        {
            return private_NichteisenGewicht(rPos == null ? null : new craftsMgt.Database.CBelPos((( saRecordLib.IsaRecord) (rPos)).innerRecord), cArt);
        }

        private double private_NichteisenGewicht(craftsMgt.Database.IBelPos rPos, string cArt)
        {
            double result = 0;
            double dSummeCU = 0;
            craftsMgt.Database.IBelPos rPosChild = null;

            // When bKupferSumme is false, both the "CU" and the "AL" weight are 0, without
            // touching mRecNe.
            if (!bKupferSumme)
            {
                return 0;
            }
            dSummeCU = 0;
            mRecNe.CurrentKey = 0;
            // The 26-character key adds the two-character code cArt to the 24-character key used
            // in private_NePositionsEk, so the scan starts at rows of that kind. The loop also
            // stops as soon as m_NeKz differs from cArt.
            mRecNe.FindFirst(mBelegKey + rPos.m_RefKey + cArt, 26);
            while (GehoertZuBelegPamXX(mRecNe) && mRecNe.m_RefKey == rPos.m_RefKey && mRecNe.m_NeKz == cArt)
            {
                if (mRecNe.m_Gebinde > 0)
                {
                    // Each row contributes its weight scaled to 100 units of its pack size. For
                    // example, m_Gewicht 0.5 with m_Gebinde 50 adds 1.0, and m_Gebinde 0 adds 50.
                    dSummeCU += mRecNe.m_Gewicht * (100.0 / mRecNe.m_Gebinde);
                }
                else
                {
                    dSummeCU += mRecNe.m_Gewicht * 100.0;
                }
                mRecNe.GoNext();
            }
            // Only positions whose m_SatzArt equals BSA_LSTG also collect weight from their
            // children. The children are reached from GetFirstChild through GetNextSibling until
            // an empty record is returned.
            if (rPos.m_SatzArt == BSA_LSTG)
            {
                rPosChild = GetFirstChild(rPos);
                while (!SYSTEM.IsEmpty(rPosChild))
                {
                    if (NEP(rPosChild) == false)
                    {
                        if (rPosChild.m_SatzArt == BSA_ZUBEHOER)
                        {
                            // Children that pass the NEP check and are BSA_ZUBEHOER add
                            // m_CuGewicht × m_Menge × m_Aufwand. This product uses m_CuGewicht for
                            // whichever cArt was requested.
                            dSummeCU += rPosChild.m_CuGewicht * rPosChild.m_Menge * rPosChild.m_Aufwand;
                        }
                    }
                    rPosChild = GetNextSibling(rPosChild);
                }
            }
            // The sum is rounded to 3 decimals, while the price sums above are rounded to 2.
            result = SYSTEM.Round(dSummeCU, 3);
            return result;
        }

        public object CalcFieldX(object rPos, string cFieldName, bool bFormat = false)
        {
            // Only casts the object to IsaRecord; unlike the position wrappers, it does not build
            // a CBelPos. That is why the "[Root…" and "[-" branches can pass GetRootPos() or rData
            // straight in.
            return private_CalcFieldX(rPos == null ? null : ( saRecordLib.IsaRecord) rPos, cFieldName, bFormat);
        }

        private object private_CalcFieldX(saRecordLib.IsaRecord rPos, string cFieldName, bool bFormat)
        {
            object result = null;
            // CalcField works on whatever record oBPHandler has mapped last, so the mapping must
            // come first. If the mapping fails, the result is an empty string rather than a value
            // from a previous record.
            if (oBPHandler.MapRecordObject(rPos))
            {
                result = oBPHandler.CalcField(cFieldName, bFormat);
            }
            else
            {
                result = "";
            }
            return result;
        }

        public double CalcFieldD(object rPos, string cFieldName)
        {
            return private_CalcFieldD(rPos == null ? null : ( saRecordLib.IsaRecord) rPos, cFieldName);
        }

        private double private_CalcFieldD(saRecordLib.IsaRecord rPos, string cFieldName)
        {
            double result = 0;
            if (oBPHandler.MapRecordObject(rPos))
            {
                // Unlike CalcFieldX, this asks CalcField for an unformatted value and converts it
                // with SYSTEM.CastDouble. A failed mapping gives 0.
                result = SYSTEM.CastDouble(oBPHandler.CalcField(cFieldName, false));
            }
            else
            {
                result = 0;
            }

            return result;
        }
    }
}
