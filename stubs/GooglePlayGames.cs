// Stand-in for the Google Play Games plug-in: the types that src/GooglePlayGames and src/Com name but do
// not hold. Nothing in the game calls into them; they exist so that those files compile. Not the plug-in.
using System;

namespace GooglePlayGames
{
    public class TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }

    public enum ResponseStatus { }

    public class PlayerStats { }

    public class PlayGamesClientConfiguration { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }

    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class PendingResult<R> { }

    public class GoogleApiClient { }

    public class Status { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats { }

    public class Stats_LoadPlayerStatsResultObject { }
}
