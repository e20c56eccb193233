namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// The conflict resolution strategy to use when handling conflicting snapshots.
    /// Choosing a strategy that does not involve a call back will cause the client to
    /// choose whether to accept client or server data automatically.
    /// <p>For example <see cref="UseLongestPlaytime"/>, indicates that the client
    /// should choose for you the "best" data between the data that currently exists
    /// on the server compared to the data that was attempted to be saved locally.</p>
    /// <p>Similarly, <see cref="UseOriginal"/> instructs the client to always accept
    /// the version of the data currently saved on the server, while
    /// <see cref="UseUnmerged"/> instructs the client to always accept the current data
    /// locally.</p>
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// Instructs the client to choose whichever snapshot has the longest playtime
        /// (as indicated by meta data updated via <see cref="SavedGameMetadataUpdate"/>).
        /// </summary>
        UseLongestPlaytime = 0,

        /// <summary>
        /// Instructs the client to always accept the version of the data currently saved on the server.
        /// </summary>
        UseOriginal = 1,

        /// <summary>
        /// Instructs the client to always accept the current data locally (i.e whatever is being written).
        /// </summary>
        UseUnmerged = 2,

        /// <summary>
        /// Instructs the client to present all conflicts to the client via a call back.
        /// </summary>
        UseManual = 3,

        /// <summary>
        /// Instructs the client to always accept the snapshot indicated on the server as being
        /// the last known snapshot with good data.  This data is indicated in the metadata by using the
        /// flag  <code>Snapshot.setIsGoodData</code>.  This value
        /// is updated automatically when fetching a snapshot's contents.
        /// </summary>
        UseLastKnownGood = 4,

        /// <summary>
        /// Instructs the client to always accept the snapshot indicated on the server as being
        /// saved the most recently.  This data is updated by the server and is based on time.
        /// </summary>
        UseMostRecentlySaved = 5,
    }
}
