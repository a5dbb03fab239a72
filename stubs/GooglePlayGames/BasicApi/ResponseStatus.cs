// Stand-in for the Google Play Games plugin's response codes: positive success, negative failures.
namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus
    {
        Success = 1,
        InternalError = -2,
    }
}
