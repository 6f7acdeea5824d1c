/*
 * Plays the Burbuja sound on any collision, then launches a colliding Rigidbody2D upward with an
 * impulse of jumpForce.
 */
using UnityEngine;

public class TrampolineBehaviour : MonoBehaviour
{
    public float jumpForce = 10f ;
    public AudioSource Burbuja;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        Rigidbody2D rb = collision.gameObject.GetComponent<Rigidbody2D>();
        Burbuja.Play();
        if (rb != null)
        {
            // Zeroing the vertical speed first makes the launch height independent of the incoming
            // fall speed.
            rb.velocity = new Vector2(rb.velocity.x, 0);
            rb.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);

        }
    }
}
