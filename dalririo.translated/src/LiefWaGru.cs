using craftsBase.Modules;

namespace dalririo.translated
{
    public class LiefWaGru : CVbsClass
    {
        public LiefWaGru(CVbsBsh bsh) : base(bsh) { }

        // VBS GetLiefWaKonto(Lkz, Artnr) -> Lieferanten-Sachkonto fuer WaGrp.
        // Liefert leeren String wenn Stammposition / WaGrp nicht gefunden.
        public string GetLiefWaKonto(string Lkz, string Artnr)
        {
            var rs = Create_Stammpositionen();
            rs.CurrentKey = 0;  // tStp_Art
            // VBS: skip=2,skip=18 — KeyLen=20. Konsistent: KeyStr(Lkz, 2) + KeyStr(Artnr, 18).
            if (!rs.FindFirst(KeyStr(Lkz, 2) + KeyStr(Artnr, 18), 20)) return "";

            // The goods group key uses the country code read from the found article record, not
            // the caller's argument.
            var rsWa = Create_RabWaGruppen();
            rsWa.CurrentKey = 0;   // tRbW_Fibu
            // VBS: skip=1,skip=2,skip=6 — KeyLen=9. Konsistent: KeyStr("W",1) + KeyStr(Lkz, 2) + KeyStr(Wargru, 6).
            if (!rsWa.FindFirst("W" + KeyStr(rs.m_Lkz, 2) + KeyStr(rs.m_Wargru, 6), 9)) return "";

            // An empty alternative account falls back to the standard account, so the result is
            // empty only when both fields are empty or a lookup fails.
            return (rsWa.m_LgKtoNF != "" ? rsWa.m_LgKtoNF : rsWa.m_LgKto);
        }
    }
}
