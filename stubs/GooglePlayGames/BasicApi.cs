// Stand-ins for Play Games plugin types that the plugin fragments under src/ name. Nothing calls
// any of their members, so they are empty.
namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
