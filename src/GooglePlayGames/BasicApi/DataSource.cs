/*
 * Chooses where a read is served from. ReadCacheOrNetwork is 0, so it is also default(DataSource).
 */
namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1,
    }
}
