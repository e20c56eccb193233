/*
 * Nearby initialization outcome; Success is 0, and therefore the default value.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus
    {
        Success,
        VersionUpdateRequired,
        InternalError,
    }
}
