using UnityEngine;

namespace Game
{
    /// <summary>
    /// Hosts coroutines: GameMain adds four to its own object and starts coroutines on them.
    /// </summary>
    public class AsyncLoader : MonoBehaviour
    {
    }
}
