/*
 * Abstract pairing of the session settings with the database environment for a thread.
 */
namespace craftsBase.Modules
{
  public abstract class CVbsThreadData
  {
    public abstract CVbsSessionData SessionData { get; }

    public abstract saRecordLib.IsaDb22Env Database { get; }
  }
}
