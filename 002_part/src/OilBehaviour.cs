using UnityEngine;

public class OilBehaviour : MonoBehaviour
{
    public AudioSource Oil;
    /// <summary>
    /// Sound and force values are set per oil object in the Inspector.
    /// </summary>
    public float jumpForce;
}
