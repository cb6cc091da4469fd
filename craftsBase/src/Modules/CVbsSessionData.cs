/*
 * Abstract session settings that a host supplies: connection string, user, client, configuration,
 * working and temp paths.
 */
using System.Collections.Generic;

namespace craftsBase.Modules
{
  public abstract class CVbsSessionData
  {
    public abstract string sqlConnectString { get; }

    public abstract string userName { get; }

    public abstract string clientId { get; }

    public abstract string configName { get; }

    public abstract string workDir { get; }

    public abstract string tempPath { get; }

    public abstract string tempPrefix { get; }


    /// <summary>
    /// The permission map is not initialized here and stays null until it is assigned.
    /// </summary>
    public Dictionary< string, bool > Permissions { get; set; }
  }
}
