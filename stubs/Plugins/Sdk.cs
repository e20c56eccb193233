// Stand-ins for the Google Play Games, Google Mobile Ads and Android Gms SDKs, Tapjoy and the Stores kit:
// only the types that the game's files name in signatures and usings; nothing calls them.
namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameMetadata { }
    public class SavedGameMetadataUpdate { }
    public enum SavedGameRequestStatus { }
    public enum SelectUIStatus { }
}

namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { }
    public enum CommonStatusCodes { }
    public class PlayGamesClientConfiguration { }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch { }
    public class Invitation { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails { }
}

namespace GooglePlayGames
{
    internal interface TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
    internal class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
    public class PlayerStats { }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class CustomNativeEventArgs : System.EventArgs { }
}

namespace Tapjoy
{
    public class Tapjoy { }
}

namespace Stores
{
    public class StoreKit { }
}
