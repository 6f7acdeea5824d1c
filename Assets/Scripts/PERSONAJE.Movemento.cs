/*
 * Reads keyboard and mouse input once per frame in an endless coroutine and uses it to drive a 2D
 * character's Animator flags, sprite facing and position. The letter keys and the arrows for left
 * and right each move the transform by velocidad and set the run flag. Releasing one of them
 * clears the flag unless the opposite-direction key from the other scheme is still held. Jump and
 * shot checks run in the same loop. Nothing happens until the method is started as a coroutine.
 */
using UnityEngine;

using System.Collections;

public partial class PERSONAJE : MonoBehaviour
{
    /// <summary>
    /// Never returns; each pass of the loop handles one frame's input because yield return null
    /// resumes on the next frame.
    /// </summary>
    IEnumerator movemento()
    {
        while(true)
        {

            // GetKeyDown is true only in the frame the key goes down, so one press moves the
            // character by velocidad once, not continuously while the key is held.
            if (Input.GetKeyDown("d"))
            {
                GetComponent<Animator>().SetBool("run", true);
                gameObject.transform.Translate(velocidad, 0, 0);
                GetComponent<SpriteRenderer>().flipX = false;

            }

            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                GetComponent<Animator>().SetBool("run", true);
                gameObject.transform.Translate(velocidad, 0, 0);
                GetComponent<SpriteRenderer>().flipX = false;

            }

            if (Input.GetKeyDown("a"))
            {
                GetComponent<Animator>().SetBool("run", true);
                GetComponent<SpriteRenderer>().flipX = true;
                gameObject.transform.Translate(-velocidad, 0, 0);



            }

            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                GetComponent<Animator>().SetBool("run", true);
                GetComponent<SpriteRenderer>().flipX = true;
                gameObject.transform.Translate(-velocidad, 0, 0);



            }

            // Releasing d while LeftArrow is held keeps the run animation on.
            if (Input.GetKeyUp("d") && !Input.GetKey(KeyCode.LeftArrow))
            {
                GetComponent<Animator>().SetBool("run", false);
                GetComponent<SpriteRenderer>().flipX = false;
                gameObject.transform.Translate(0, 0, 0);


            }

            if (Input.GetKeyUp(KeyCode.RightArrow) && !Input.GetKey("a"))
            {
                GetComponent<Animator>().SetBool("run", false);
                GetComponent<SpriteRenderer>().flipX = false;
                gameObject.transform.Translate(0, 0, 0);


            }

            if (Input.GetKeyUp("a") && !Input.GetKey(KeyCode.RightArrow))
            {
                GetComponent<Animator>().SetBool("run", false);
                GetComponent<SpriteRenderer>().flipX = true;
                gameObject.transform.Translate(0, 0, 0);


            }

            if (Input.GetKeyUp(KeyCode.LeftArrow) && !Input.GetKey("d"))
            {
                GetComponent<Animator>().SetBool("run", false);
                GetComponent<SpriteRenderer>().flipX = true;
                gameObject.transform.Translate(0, 0, 0);


            }




            // Adds a 400-unit upward force only while enSuelo is true; pressing w and UpArrow in
            // the same frame applies it twice.
            if (Input.GetKeyDown("w") && enSuelo)
            {
                GetComponent<Rigidbody2D>().AddForce(new Vector3(0, 400));
            }
            if ((Input.GetKeyDown(KeyCode.UpArrow) && enSuelo))
            {
                GetComponent<Rigidbody2D>().AddForce(new Vector3(0, 400));
            }

            // shot is true only in the frame the mouse button goes down and is cleared on the next
            // pass.
            if (Input.GetMouseButtonDown(0))
            {
                GetComponent<Animator>().SetBool("shot", true);
            }
            else
            {
                GetComponent<Animator>().SetBool("shot", false);
            }

            yield return null;
        }
    }


}
