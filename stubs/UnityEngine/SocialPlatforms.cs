// Stand-in for the Unity engine: the social platforms namespace, empty but for one type, so that
// a `using UnityEngine.SocialPlatforms;` compiles.
namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
	}
}
