namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Callback type that sets the conflict data.
    /// <param name="resolver">the current conflict resolver - used
    ///     to call resolveConflict</param>
    /// <param name="original">the original metadata</param>
    /// <param name="originalData">the data buffer for the original metadata</param>
    /// <param name="unmerged">the unmerged (local metadata)</param>
    /// <param name="unmergedData">the data buffer for the unmerged</param>
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver,
            ISavedGameMetadata original, byte[] originalData,
            ISavedGameMetadata unmerged, byte[] unmergedData);
}
