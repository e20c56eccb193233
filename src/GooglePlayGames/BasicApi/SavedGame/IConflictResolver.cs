namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Provides data and allows the caller to choose the proper resolution.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Allows the caller to choose the metadata to use between the conflicting
        /// metadata versions.
        /// <param name="chosenMetadata">the metadata reference to choose above
        /// all others, don't use any other snapshots to make changes.
        /// </param>
        /// </summary>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);

        /// <summary>
        /// Perform a manual resolution of the conflict by providing updated metadata
        /// and snapshot contents to continue writing. This will set the
        /// current snapshot to the provided metadata and write the provided
        /// data to that snapshot. Then, it will commit that snapshot.  If more
        /// than one snapshot is resolved in this fashion, the callback may be
        /// invoked again if there are additional conflicts after resolving this
        /// snapshot.
        /// <param name="chosenMetadata">the metadata to commit against.</param>
        /// <param name="metadataUpdate">the updates to commit with the provided data</param>
        /// <param name="updatedData">the new snapshot's contents</param>
        /// </summary>
        void ResolveConflict(ISavedGameMetadata chosenMetadata,
            SavedGameMetadataUpdate metadataUpdate, byte[] updatedData);
    }
}
