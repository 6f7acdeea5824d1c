/*
 * Logs a message and fires the "final" animator trigger when MyFunction is called.
 */
using UnityEngine;

public class MIKEA : MonoBehaviour
{
    [SerializeField] private Animator animator;
    public void MyFunction()
    {
        Debug.Log("La función de MIKEA se ha llamado");
        animator.SetTrigger("final");
    }
}
