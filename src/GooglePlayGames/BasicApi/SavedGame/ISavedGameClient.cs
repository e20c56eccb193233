using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Every method here returns void, and results arrive through callbacks with a status. Check
    /// that status before using the metadata or bytes. To read or write, open a snapshot by
    /// filename with one of the Open methods, then pass the metadata it returns to ReadBinaryData
    /// or CommitUpdate. After a read, the snapshot's content can no longer be modified, so a
    /// snapshot that has been read cannot be committed through the same metadata.
    /// ShowSelectSavedGameUI only picks a save; its filename still has to go through an Open call.
    /// Delete takes no callback, so its outcome is not reported through this interface.
    /// </summary>
    public interface ISavedGameClient
    {
        /// <summary>
        /// Opens the saved game with the given filename, using the specified conflict
        /// resolution strategy to resolve conflicts, and creating it if it doesn't exist.  This method will not
        /// return data, however it will create a snapshot if that file doesn't exist yet and give access to the
        /// metadata about the file, so that the caller may be guided to which copy of the data is best to keep (they
        /// can use the metadata to figure this out).
        /// <param name="filename">the filename to look the snapshot up in, if this snapshot doesn't exist, it will
        /// be created</param>
        /// <param name="source">where to fetch the snapshot from, (cache or network)</param>
        /// <param name="resolutionStrategy">the resolution strategy to use to resolve cnflic</param>
        /// <param name="callback">callback invoked when the snapshot is opened</param>
        /// </summary>
        void OpenWithAutomaticConflictResolution(string filename, DataSource source,
            ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Opens the saved game with the given filename, using the callback to resolve conflicts.  This means that the
        /// last writer wins, and may cause that writer's prior saves to be lost, so be careful. The basic outline for
        /// resolving a conflict is as follows:
        /// <ol>
        /// <li>receive the conflict callback</li>
        /// <li>closed all open snapshots (or at least, don't do any more operations with them</li>
        /// <li>merge the data safely by taking all the following in mind</li>
        ///     <ul>
        ///       <li>the original version may be equal to the conflicting version.  This happens because other clients
        ///       might have finished resolving a conflict before your callback was invoked.</li>
        ///       <li>you do not know wehich version is associated with the player's current device</li>
        ///       <li>you cannot write back the same metadata that was passed in, you must at least change modifiedTime</li>
        ///       <li>if you set a cover image (via changing <code>coverImageUri</code>, it will be ignored</li>
        ///       <li>descriptions cannot be longer than <code>MaxDescriptionCharacters</code></li>
        ///     </ul>
        ///
        /// </ol>
        /// <param name="filename">the file to store this in</param>
        /// <param name="source">where the data should be initially
        /// read from (cache or network)</param>
        /// <param name="prefetchDataOnConflict">if true, the contents of the content of the snapshot will be passed to the conflict callback</param>
        /// <param name="conflictCallback">the callback to invoke when conflicts occur</param>
        /// <param name="completedCallback">callback invoked when the snapshot is open or is
        /// unable to be opened</param>
        /// </summary>
        void OpenWithManualConflictResolution(string filename, DataSource source,
            bool prefetchDataOnConflict, ConflictCallback conflictCallback,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

        /// <summary>
        /// Reads the binary data stored in the given metadata object.  This metadata object
        /// should have been returned from a successful <code>openWithAutomaticConflictResolution</code>.
        /// Once called, this method will remove the ability to modify the content of this
        /// snapshot, even if the <code>snapshot</code> input is non-null.
        /// <param name="metadata">the metadata of the snapshot to be loaded</param>
        /// <param name="completedCallback">the callback to invoke when the snapshot is read in
        /// or there is an error</param>
        /// </summary>
        void ReadBinaryData(ISavedGameMetadata metadata,
            Action<SavedGameRequestStatus, byte[]> completedCallback);

        /// <summary>
        /// Commits the changes to the given metadata entity.  You can find the metadata
        /// associated with a snapshot through the <code>getMetadata()</code> method.
        /// <p></p>
        /// <p></p>
        /// One note, if the content of a snapshot is not updated as part of the
        /// commit, the updated metadata, but the current content is kept.
        /// </summary>
        /// <param name="metadata">the metadata for the snapshot obtained from <code>openWithAutomaticConflictResolution</code>
        /// or <code>openWithManualConflictResolution</code></param>
        /// <param name="updateForMetadata">the updates to commit with the provided data</param>
        /// <param name="updatedBinaryData">the new snapshot's contents</param>
        /// <param name="callback">callback invoked when the snapshot has been comitted</param>
        void CommitUpdate(ISavedGameMetadata metadata,SavedGameMetadataUpdate updateForMetadata,
                byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);


        /// <summary>
        /// Shows the saved game UI for the purposes of selecting a saved game.  This results in the
        /// <code>callback</code> indicating a successful selection when it is picked (or nothing if it was not).
        /// For a saved game to be save of selection, <code>openWithAutomaticConflictResolution</code> or
        /// <code>openWithManualConflictResolution</code> must be called with the same filename as <code>callback</code>
        /// gives back.
        /// <p>
        /// Note that this method will returne an intent that must be started with <code>startActivityForResult</code>.
        /// </p>
        /// <param name="uiTitle">title used for the saved game UI</param>
        /// <param name="maxDisplayedSavedGames">maximum number of savegames to display</param>
        /// <param name="showCreateSaveUI">if true, shows the create new save button</param>
        /// <param name="showDeleteSaveUI">if true, shows the ability to delete saves</param>
        /// <param name="callback">The callback to invoke when the selection UI goes away</param>
        /// </summary>
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames,
            bool showCreateSaveUI, bool showDeleteSaveUI,
             Action<SelectUIStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Retrieves all saved games owned by the currently signed in user.
        /// <param name="source">the method of retrieving the data</param>
        /// <param name="callback">callback invoked when the data is loaded</param>
        /// </summary>
        void FetchAllSavedGames(DataSource source,
            Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);

        /// <summary>
        /// Deletes the saved game associated with the given metadata entry.
        /// <p></p>
        /// If <code>openWithAutomaticConflictResolution</code> or
        /// <code>openWithManualConflictResolution</code> is still referring
        /// to this snapshot, it will not be possible to commit it.
        /// <p></p>
        /// <param name="metadata">the metadata entity to delete</param>
        /// </summary>
        void Delete(ISavedGameMetadata metadata);

    }
}
