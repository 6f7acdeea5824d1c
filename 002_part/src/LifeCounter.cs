using UnityEngine;

public class LifeCounter : MonoBehaviour
{
    public int VIDAS;

    public void LoseLife()
    {
        // No lower bound here, so repeated losses push VIDAS below zero.
        VIDAS = VIDAS - 1;
    }
    
    public void GainLife()
    {
        VIDAS = VIDAS + 1;
    }





}
