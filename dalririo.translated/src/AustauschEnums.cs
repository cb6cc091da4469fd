namespace dalririo.translated
{
    /// <summary>
    /// Numbers of the Fs99 options the GAEB import reads (GAEBScan8xXml31 reads the same
    /// options by number; the options dialog fm000104 names them).
    /// </summary>
    public enum enFs99_Opts
    {
        /// <summary>Width of the item text (Bezeichnungstext) of GAEB documents.</summary>
        CX_GAEB_BZTEXT = 5266,
        /// <summary>5323: after the import always split the unit prices by EFB 223.</summary>
        GAEB_EFB223 = 5323,
        /// <summary>7053: add the VAT line automatically.</summary>
        GAEB_ADD_MWST = 7053,
        /// <summary>7054: add a standard phrase automatically.</summary>
        GAEB_ADD_FLOSKEL = 7054
    }

    /// <summary>
    /// Text kinds (nArt) of CVbsBsh.Load/SaveBelegText: 0 long text, 1 second text, 2 the
    /// project information the GAEB import keeps as ".G [path]" lines (GAEBScan8xXml31 writes
    /// the same text as kind 2).
    /// </summary>
    public enum enTextAreas
    {
        PrjInfo = 2
    }

    /// <summary>
    /// Record types (BelPos.SatzArt) as the ÖNORM B2063 output names them; the numbers are those
    /// of the document tree (see BelegImpEx: 1 LVRoot, 4 Titel, 6 Paket, 7 Position,
    /// 9 Zwischensumme, 12 Mehrwertsteuer, 15 Teilrechnung, 17 Summenreferenz). The root only
    /// carries its children, like column text; 9 and 17 are lump sums (quantity 1), as in the
    /// ÖNORM A2063 output.
    /// </summary>
    public enum ePosTypes
    {
        SpaltenText = 1,
        Ueberschrift = 4,
        AuftragPosition = 6,
        AufmassPosition = 7,
        VerwArbeitPos = 9,
        MwstSUMME = 12,
        Unterbeleg = 15,
        UnterbelegPosition = 17
    }
}
