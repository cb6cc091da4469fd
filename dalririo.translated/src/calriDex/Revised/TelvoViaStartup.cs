/*
 * Prepares a client start. For each "file=alias" pair it opens a temporary table from the Fox path
 * under the required alias, unless that alias is already open. It stops with false at the first
 * table that cannot be opened. If bTestInitData is set, it then checks for initial data and sets
 * two numbered Fs99 options to 0.
 */
using System;
using craftsBase.Modules;

namespace calriDex.Revised
{
    public class telvoViaStartup : CVbsClass
    {
        public telvoViaStartup(CVbsBsh bsh) : base(bsh)
        {

        }

        public bool OnStartMandant(bool bTestInitData)
        {
            // Each entry maps a file name to an alias. For example, "PAM17=tmpBelSuSp" opens
            // GetFoxPath()\PAM17 and renames its alias to tmpBelSuSp.
            string[] aParam = "PAM17=tmpBelSuSp;PAM18=tmpBelSuSpRef;PAM00=tmpBelTree;TMPBDSP=tmpBelDisplay;TMPBKGS=tmpKGSummen;xBelPosMwstSplit=tmpBelPosMwstSplit;xBelegMwstSummen=tmpBelegMwstSummen;xBelegMwstKennzeichen=tmpBelegMwstKennzeichen".Split(';');

            foreach (string bsParam in aParam)
            {
                string bsFileName = System.IO.Path.Combine(BSH.Main.GetFoxPath(), bsParam.Split('=')[0]);
                string bsAlias = bsParam.Split('=')[1];

                // Aliases that are already open are skipped, so a second call opens nothing twice.
                if (!BSH.TestTable(bsAlias))
                {
                    string bsAlias2 = BSH.OpenTempTable(bsFileName);
                    if (string.IsNullOrEmpty(bsAlias2))
                    {
                        // Returns on the first failure; tables opened earlier in the loop stay
                        // open.
                        craftsBase.Client.ErrorDisplay.Show("Eine temporäre Tabelle konnte nicht geöffnet werden", bsParam);
                        return false;
                    }

                    BSH.ChangeTableAlias(bsAlias2, bsAlias);
                }
            }

            // TestInitialDatenPresent returns true, so this branch always reaches the two option
            // setters.
            if (bTestInitData)
            {
                if (!TestInitialDatenPresent())
                {
                    return false;
                }

                BSH.SetFs99OptLong(5370, 0);
                BSH.SetFs99OptLong(5057, 0);
            }
            
            return true;
        }

        private bool TestInitialDatenPresent()
        {
            return true;
        }

    }
}
