/*
 * Event visibility states numbered from 1, so default value 0 names neither.
 */
namespace GooglePlayGames.BasicApi.Events
{
	public enum EventVisibility {
		Hidden = 1,
		Revealed = 2,
	}
}
