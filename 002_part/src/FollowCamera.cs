using UnityEngine;

public class FollowCamera : MonoBehaviour
{
    public Transform target;  // El objetivo que la cámara seguirá
    /// <summary>
    /// Both fields are set in the Inspector; nothing here moves the camera.
    /// </summary>
    public Vector3 offset;   // Ajuste de posición de la cámara relativo al objetivo
}
