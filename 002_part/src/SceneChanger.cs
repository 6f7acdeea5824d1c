using UnityEngine;

public class SceneChanger : MonoBehaviour
{
    // Índice de la escena a la que deseas cambiar
    public int sceneIndex;

    // Función que se llamará para cambiar de escena
    public void ChangeScene()
    {
        // Cargar la escena utilizando el índice
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneIndex);
    }

    public void QuitApplication()
    {
        Application.Quit();

        // Si estás en el Editor de Unity, también podrías querer detener la reproducción.
        #if UNITY_EDITOR
        UnityEditor.EditorApplication.isPlaying = false;
        #endif
    }
}
