// Stand-in for the Alteruna multiplayer package, which is not rebuilt: no rooms and no network.
namespace Alteruna;

public class Avatar : UnityEngine.MonoBehaviour
{
    // Whether this client owns the avatar; the host sets it, as joining a room does.
    public bool IsMe;
}
