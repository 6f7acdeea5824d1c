using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChanger : MonoBehaviour
{
    // Índice de la escena a la que deseas cambiar
    public int sceneIndex;
    
    // Función que se llamará para cambiar de escena
    public void ChangeScene()
    {
        // Index must lie within the build settings list, so 0 through count minus one are
        // accepted.
        if (sceneIndex >= 0 && sceneIndex < SceneManager.sceneCountInBuildSettings)
        {
            // Cargar la escena utilizando el índice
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

        // Si estás en el Editor de Unity, también podrías querer detener la reproducción.
        #if UNITY_EDITOR
        UnityEditor.EditorApplication.isPlaying = false;
        #endif
    }
}
