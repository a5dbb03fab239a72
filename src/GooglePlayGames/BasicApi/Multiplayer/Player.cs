namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Specialization of PlayGamesUserProfile for players from the Games APIs.
    /// </summary>
    public class Player : PlayGamesUserProfile
    {
        /// <summary>
        /// Creates a new player.
        /// </summary>
        /// <param name="displayName">Display name.</param>
        /// <param name="playerId">Player id.</param>
        /// <param name="avatarUrl">Avatar URL.</param>
        internal Player(string displayName, string playerId, string avatarUrl)
            : base(displayName, playerId, avatarUrl)
        {
        }
    }
}
