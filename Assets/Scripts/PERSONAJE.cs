/*
 * Drives the player: arrow keys translate the character and flip its sprite, and Space jumps with
 * a physics force while enSuelo is true. enSuelo is cleared on a jump and set again by a 1.5
 * second coroutine, and GC also writes it from foot contacts. Tagged collisions change lives
 * through LifeCounter or count animals, loading the muerte or celebracion scene at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public partial class PERSONAJE : MonoBehaviour
{
    private Rigidbody2D rb;
    public float velocidad = 4;
    public bool enSuelo ;
    public int ANIMALES;
    public int VIDAS = 3;
    public SceneChanger muerte;
    public SceneChanger celebracion;
    [SerializeField] private Animator animator;
    [SerializeField] private SpriteRenderer spriteRenderer;
    [SerializeField] private TextMeshProUGUI animalesText;
    [SerializeField] private LifeCounter lifeCounter;

    // Start is called before the first frame update
    void Start()
    {
        rb=GetComponent<Rigidbody2D>();
        ActualizarTexto();
        StartCoroutine(movemento());
    }

    // Update is called once per frame
    void Update()
    {
        // XOR is true only when exactly one arrow is held, so holding both counts as idle and the
        // two inner branches never both run.
        if (Input.GetKey(KeyCode.LeftArrow) ^ Input.GetKey(KeyCode.RightArrow))
        {
            animator.SetTrigger("personaje caminando");
            if (Input.GetKey(KeyCode.RightArrow))
            {
                spriteRenderer.flipX = false;
                transform.Translate(Vector2.right * Time.deltaTime * velocidad);
            }
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                spriteRenderer.flipX = true;
                transform.Translate(Vector2.left * Time.deltaTime * velocidad);
            }
        }
        else
        {
            animator.SetTrigger("personaje");
        }
        if (Input.GetKeyDown(KeyCode.Space) && enSuelo)
        {
            enSuelo = false;
            animator.SetTrigger("salto");
            rb.AddForce(Vector2.up * 500);

            StartCoroutine(ParaSalto());
        }

    }
    private IEnumerator ParaSalto()
    {
        // enSuelo returns after 1.5 seconds even if the character is still airborne.
        yield return new WaitForSeconds(1.5f);

        enSuelo = true;
    }


    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "petroleo")
        {
            lifeCounter.LoseLife();
            // Death is judged by LifeCounter's count, so zero or fewer lives loads the muerte
            // scene.
            if (lifeCounter.VIDAS <= 0)
            {
                muerte.ChangeScene();
            }
        }
        if (collision.gameObject.tag == "vida")
        {
            lifeCounter.GainLife();
        }
        if (collision.gameObject.tag == "animal")
        {
            ANIMALES += 1;
            ActualizarTexto();

            // The test is for equality, so the scene changes only on the pickup that makes the
            // count exactly 3.
            if (ANIMALES == 3)
            {
                celebracion.ChangeScene();
            }
        }
    }

    private void ActualizarTexto()
    {
        if (animalesText != null)
        {
            // Shows the collected count over a fixed total, for example "2/3".
            animalesText.text = ANIMALES.ToString() + "/3";
        }
    }
}
