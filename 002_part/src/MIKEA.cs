using UnityEngine;

public class MIKEA : MonoBehaviour
{
    public void MyFunction()
    {
        // Only writes a log line and changes no state when called.
        Debug.Log("La función de MIKEA se ha llamado");
    }
}
