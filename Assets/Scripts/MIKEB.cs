/*
 * When a "Player"-tagged object collides with it, calls MIKEA.MyFunction and fires its own "boton"
 * trigger.
 */
using UnityEngine;

public class MIKEB : MonoBehaviour
{
    public MIKEA scriptA;
    [SerializeField] private Animator animator;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            scriptA.MyFunction();
            animator.SetTrigger("boton");

        }
    }
}
