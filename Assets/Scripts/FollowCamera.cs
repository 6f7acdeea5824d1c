using UnityEngine;

public class FollowCamera : MonoBehaviour
{
    public Transform target;  // El objetivo que la cámara seguirá
    public Vector3 offset;   // Ajuste de posición de la cámara relativo al objetivo

    /// <summary>
    /// LateUpdate runs after every Update, so the camera uses the player's position after this
    /// frame's movement.
    /// </summary>
    void LateUpdate()
    {
        // Seguimiento estático
        transform.position = target.position + offset;
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
