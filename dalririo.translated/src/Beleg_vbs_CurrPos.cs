/*
 * Lets a caller read the owning document's cursor node on demand, not a stored copy.
 */
using craftsMgt.Database;

namespace dalririo.translated
{
  public class Beleg_vbs_CurrPos
  {
    private IBeleg_vbs m_Beleg;

    public Beleg_vbs_CurrPos(IBeleg_vbs Beleg)
    {
      this.m_Beleg = (IBeleg_vbs) Beleg;
    }

    public IBelPos Data()
    {
      return this.m_Beleg.CurrPosRec;
    }
  }
}
