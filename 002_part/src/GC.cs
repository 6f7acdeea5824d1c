using UnityEngine;

public class GC : MonoBehaviour
{
    /// <summary>
    /// Reference to the player object, assigned in the Inspector for this scene.
    /// </summary>
    public PERSONAJE prota;
}
