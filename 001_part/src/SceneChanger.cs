using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChanger : MonoBehaviour
{
    public int sceneIndex;
    
    public void ChangeScene()
    {
        // Index must lie within the build settings list, so 0 through count minus one are
        // accepted.
        if (sceneIndex >= 0 && sceneIndex < SceneManager.sceneCountInBuildSettings)
        {
            SceneManager.LoadScene(sceneIndex); 
        }
        else
        {
            Debug.LogError("El índice de la escena no es válido. Verifica los Build Settings.");
        }
    }

    public void QuitApplication()
    {
        Debug.Log("Cerrando aplicación...");
        // Has no effect in the editor; only a built player quits.
        Application.Quit();
    }
}
