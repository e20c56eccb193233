/*
 * Result type that adds PlayerStats through getPlayerStats on top of the inherited getStatus.
 */
namespace Com.Google.Android.Gms.Games.Stats {
    public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result {
        PlayerStats getPlayerStats();
    }
}
