/*
 * Declares an empty MonoBehaviour with no fields or behaviour.
 */
using UnityEngine;
namespace lanbevio {
    public class is_TriggerChecker : MonoBehaviour {

    }
}
