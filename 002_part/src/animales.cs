using UnityEngine;

public class animales : MonoBehaviour
{
    /// <summary>
    /// Each animal object gets its own sound source assigned in the Inspector.
    /// </summary>
    public AudioSource Animal;
   
}
