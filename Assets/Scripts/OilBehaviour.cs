/*
 * Plays the Oil sound on any collision, then bounces a colliding Rigidbody2D upward with an
 * impulse of jumpForce.
 */
using UnityEngine;

public class OilBehaviour : MonoBehaviour
{
    public float jumpForce = 10f ;
    public AudioSource Oil;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        Rigidbody2D rb = collision.gameObject.GetComponent<Rigidbody2D>();
        Oil.Play();
        if (rb != null)
        {
            // Zeroing the vertical speed first gives the same bounce height whatever the fall
            // speed.
            rb.velocity = new Vector2(rb.velocity.x, 0);
            rb.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);

        }
    }
}
