using UnityEngine;

public class GC : MonoBehaviour
{
    public PERSONAJE prota;

    /// <summary>
    /// 2D collision callbacks: they fire for the Collider2D contacts of the feet.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision) {
        if(collision.gameObject.tag == "suelo")
        {
            prota.enSuelo= true;
        }
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "suelo")
        {
            prota.enSuelo= false;    
        }
    }
}
