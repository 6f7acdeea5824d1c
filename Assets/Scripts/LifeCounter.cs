/*
 * Keeps a life count and shows it as UI images, one enabled image for each remaining life;
 * LoseLife and GainLife change the count and then refresh the images.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeCounter : MonoBehaviour
{
    public int VIDAS = 3;
    [SerializeField] private UnityEngine.UI.Image[] vidasImagenes;

    void Start()
    {
        UpdateVidasUI();
    }

    public void LoseLife()
    {
        VIDAS--;
        UpdateVidasUI();
    }
    public void GainLife()
    {
        VIDAS++;
        UpdateVidasUI();
    }

    private void UpdateVidasUI()
    {
        // With VIDAS 2 and three images, images 0 and 1 show and image 2 hides; zero or fewer
        // lives hide every image.
        for (int i = 0; i < vidasImagenes.Length; i++)
        {
            if (i < VIDAS)
            {
                vidasImagenes[i].enabled = true;
            }
            else
            {
                vidasImagenes[i].enabled = false; 
            }
        }
    }
}
