// Stand-in for the Google Play Games plugin's player profile, which src/GooglePlayGames extends.
namespace GooglePlayGames
{
    public class PlayGamesUserProfile
    {
        internal PlayGamesUserProfile(string displayName, string playerId, string avatarUrl)
        {
            userName = displayName;
            id = playerId;
            AvatarURL = avatarUrl;
        }

        public string userName { get; private set; }

        public string id { get; private set; }

        public string AvatarURL { get; private set; }
    }
}
