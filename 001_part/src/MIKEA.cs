using UnityEngine;

public class MIKEA : MonoBehaviour
{
    [SerializeField] private Animator animator;
    public void MyFunction()
    {
        // Sets the "final" trigger on this object's animator; it is called from MIKEB when the
        // player touches the button.
        animator.SetTrigger("final");
    }
}
