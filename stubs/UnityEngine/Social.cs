// Stand-in for Unity 4's UnityEngine.SocialPlatforms and .GameCenter namespaces: the game only
// imports them. A signed-out local user is all there is. Not Unity's code.
namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { bool authenticated { get; } }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform : ILocalUser { public bool authenticated { get { return false; } } }
}
