using System;

/// <summary>
/// The platform's game services as the game uses them: reporting achievements.
/// </summary>
public abstract class IStoreServices
{
    /// <summary>
    /// Reports the achievement with this store code; onLoad runs only once the service has taken
    /// it, so an upload that fails is asked for again later.
    /// </summary>
    public abstract void UploadAchive(string code, Action onLoad);
}
