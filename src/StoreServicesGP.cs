using System;

/// <summary>
/// The game services of the Android build: achievements are handed to the platform's game
/// service.
/// </summary>
public class StoreServicesGP : IStoreServices
{
    /// <summary>
    /// The platform's service that the uploads go to.
    /// </summary>
    public GameService service { get; private set; }

    public StoreServicesGP(GameService service)
    {
        this.service = service;
    }

    public override void UploadAchive(string code, Action onLoad)
    {
        service.UnlockAchievement(code, (bool isSuccess) =>
        {
            if (isSuccess && onLoad != null)
            {
                onLoad();
            }
        });
    }
}
