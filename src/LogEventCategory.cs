/// <summary>
/// Log categories numbered 0 to 6 with no count member; GEM is the zero default.
/// </summary>
public enum LogEventCategory : int {
    GEM = 0,
    DEAD = 1,
    BUFF = 2,
    PLAY_REWARD = 3,
    NO_ADS = 4,
    COUPON = 5,
    ERROR_REPORT = 6,
}
