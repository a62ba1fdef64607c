namespace Quatalix.PlugIns.Interfaces
{
    /// <summary>
    /// The built-in server environment. Other environments are named by the files in the
    /// Environments folder.
    /// </summary>
    public enum ServerEnvironment
    {
        Production
    }
}
