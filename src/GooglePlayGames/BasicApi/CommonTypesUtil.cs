namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Utility methods to construct BasicApi common types.
    /// </summary>
    public class CommonTypesUtil
    {
        /// <summary>
        /// Determines whether the given <c>ResponseStatus</c> is a success code.
        /// </summary>
        /// <returns><c>true</c> if success code, <c>false</c> otherwise.</returns>
        /// <param name="status">Response status to check</param>
        public static bool StatusIsSuccess(ResponseStatus status)
        {
            // Any positive status counts as success; zero and negative values are failures.
            return (int) status > 0;
        }
    }
}
