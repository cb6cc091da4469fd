namespace dalririo.translated {
    using System.Resources;
    using System.Runtime.InteropServices;
    using craftsBase;
    using craftsMgt;
    using calriDex;
    
    
    public partial class TmpBelMain : craftsBase.Modules.CDalriRio, ITmpBelMain {

#region        CONSOLIDATED TO LOCAL

        /// <summary>
        /// Neuen Beleg mit Positionen aus einer anderen Tabelle erzeugen
        /// </summary>
        /// <param name="oFORM">Aufrufendes Formular</param>
        /// <param name="VAStruct">Innenstruktur der Vorlage</param>
        /// <param name="NewVorlauf">Neuer Prozess</param>
        private bool VA2Beleg(craftsBase.Interfaces.ICraftsForm oFORM, dynamic VAStruct, craftsMgt.Database.IBelege NewVorlauf) {
            // Forwards to VA2BelegEx with the fourth argument fixed to false, so every call
            // through this wrapper takes that variant; callers needing true must call VA2BelegEx
            // directly. The result of VA2BelegEx is returned unchanged.
            return VA2BelegEx(oFORM, VAStruct, NewVorlauf, false);
        }

#endregion
    }
}
