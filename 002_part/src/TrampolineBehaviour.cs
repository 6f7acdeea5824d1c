using UnityEngine;

public class TrampolineBehaviour : MonoBehaviour
{
    public AudioSource Burbuja;
    /// <summary>
    /// Sound and force values are set per trampoline in the Inspector.
    /// </summary>
    public float jumpForce;
}
