/*
 * When a "Player"-tagged object touches it, destroys its own GameObject and plays the Animal
 * sound.
 */
using UnityEngine;

public class animales : MonoBehaviour
{
    public AudioSource Animal;
    [SerializeField] private Animator animator;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            Destroy(gameObject);
            Animal.Play();
        }
    }
}
