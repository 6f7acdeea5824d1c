using UnityEngine;

public class GC : MonoBehaviour
{
    public PERSONAJE prota;

    /// <summary>
    /// These are 3D collision callbacks; they fire only for 3D colliders and rigidbodies, not for
    /// Collider2D contacts.
    /// </summary>
    private void OnCollisionEnter(Collision collision) {
        if(collision.gameObject.tag == "suelo")
        {
            prota.enSuelo= true;
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag == "suelo")
        {
            prota.enSuelo= false;    
        }
    }
}
