namespace DrabeTro
{
    /// <summary>
    /// A cross-platform interface to access resources in local/app storage.
    /// </summary>
    public interface IFileManager
    {
        /// <summary>
        /// Deletes a file if exists.
        /// </summary>
        /// <returns><c>true</c>, if the file was successfully deleted.</returns>
        /// <param name="fileName">The file name.</param>
        bool Delete(string fileName);

        /// <summary>
        /// Determines if a file exists and can be modified in the storage.
        /// </summary>
        /// <returns><c>true</c>, if the file exists and can be modified. <c>false</c> otherwise.</returns>
        /// <param name="fileName">File name.</param>
        bool IsWritableFileExists(string fileName);

        /// <summary>
        /// Saves the text as a local file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="text">Text to be saved in the file.</param>
        void SaveText(string fileName, string text);

        /// <summary>
        /// Loads the text of a local file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>The text of the file.</returns>
        string LoadText(string fileName);

        /// <summary>
        /// Gets the full path of the file indicated by the file name. 
        /// Depending on the platform the file path is construction differently.
        /// </summary>
        /// <returns>The full file path.</returns>
        /// <param name="fileName">Name of the file.</param>
        string GetFullFilePath(string fileName);

        /// <summary>
        /// Reset all configuration files to the default config
        /// </summary>
        bool ResetAll();
    }
}
