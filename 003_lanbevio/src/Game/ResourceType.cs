/*
 * Names two resource kinds: a Resource entry and an AssetBundle entry.
 */
using UnityEngine;
using UnityEngine.Networking;

using System.Security.Cryptography; 

namespace Game
{
    public enum ResourceType
    {
        ResourceType_Resource, 
        ResourceType_AssetBundle,
    }
}
