using UnityEngine;

public class MIKEB : MonoBehaviour
{
    /// <summary>
    /// Holds a MIKEA reference that has to be assigned in the Inspector.
    /// </summary>
    public MIKEA scriptA;
}
