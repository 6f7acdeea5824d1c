/*
 * Checks SceneChanger on a bare GameObject with Console output captured: an index outside the
 * build settings is refused with a message, and quitting raises Application.quitting and prints a
 * notice.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneChangerTests
{
    [Fact]
    public void ChangeSceneCargaSoloUnIndiceDeLosBuildSettings()
    {
        SceneManager.sceneCountInBuildSettings = 4;
        SceneManager.loadedSceneIndex = null;
        SceneChanger changer = new GameObject("menu").AddComponent<SceneChanger>();
        StringWriter consola = new StringWriter();
        Console.SetOut(consola);

        // With four scenes the valid indices are 0 to 3, so 4 is the first one out of range.
        changer.sceneIndex = 4;
        changer.ChangeScene();
        Assert.Null(SceneManager.loadedSceneIndex);
        Assert.Contains("El índice de la escena no es válido", consola.ToString());

        changer.sceneIndex = 3;
        changer.ChangeScene();
        Assert.Equal(3, SceneManager.loadedSceneIndex);
    }

    [Fact]
    public void QuitApplicationAvisaYCierra()
    {
        bool cerrada = false;
        Action alCerrar = () => cerrada = true;
        Application.quitting += alCerrar;
        StringWriter consola = new StringWriter();
        Console.SetOut(consola);

        new GameObject("menu").AddComponent<SceneChanger>().QuitApplication();

        Application.quitting -= alCerrar;
        Assert.True(cerrada);
        Assert.Contains("Cerrando aplicación...", consola.ToString());
    }
}
