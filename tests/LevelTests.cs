/*
 * Plays typed lines through a fresh Level and checks the player's position, velocity, animator,
 * lives, sounds and the scene loaded, the same way Program drives the game. Jugar builds the level
 * and plays its lines in order; the one-line helpers each read one component. Every new Level
 * resets the shared static time, input and scene state, so each test starts at frame zero with no
 * key held and no scene loaded.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Each job played through the level's typed lines, as example/ runs the game.
public class LevelTests
{
    static Level Jugar(params string[] lineas)
    {
        Level level = new Level();
        foreach (string linea in lineas)
        {
            level.Play(linea);
        }
        return level;
    }

    static float X(Level level) => level.player.transform.position.x;
    static float VelocidadY(Level level) => level.player.GetComponent<Rigidbody2D>().velocity.y;
    static bool EnSuelo(Level level) => level.player.GetComponent<PERSONAJE>().enSuelo;
    static Animator Animador(GameObject objeto) => objeto.GetComponent<Animator>();
    static bool Suena(GameObject objeto) => objeto.GetComponent<AudioSource>().isPlaying;
    static int Vidas(Level level) => level.player.GetComponent<LifeCounter>().VIDAS;

    [Fact]
    public void CaminarConLasFlechas()
    {
        Level level = Jugar("right");
        // El primer cuadro también da el paso de movemento: 4 + 4 × 0.02.
        Assert.Equal(4.08, X(level), 4);
        Assert.Equal("personaje caminando", Animador(level.player).lastTrigger);
        Assert.False(level.player.GetComponent<SpriteRenderer>().flipX);
        level.Play("right");
        // The key is held since the last line, so there is no new step: only 4 × 0.02 is added,
        // 4.08 to 4.16.
        Assert.Equal(4.16, X(level), 4);

        Assert.True(Jugar("left").player.GetComponent<SpriteRenderer>().flipX);

        Level quieto = Jugar("left right");
        // Both arrows in one frame are expected to cancel out, leaving the player still and idle.
        Assert.Equal(0, X(quieto), 4);
        Assert.Equal("personaje", Animador(quieto.player).lastTrigger);
    }

    [Fact]
    public void PasoDeMovementoConDyA()
    {
        Level level = Jugar("d");
        Assert.Equal(4, X(level), 4);
        Assert.True(Animador(level.player).GetBool("run"));
        level.Play("d");
        // A second `d` is no new key press, GetKeyDown being false, so the position stays at 4.
        Assert.Equal(4, X(level), 4);
        level.Play("");
        Assert.False(Animador(level.player).GetBool("run"));
        // After the empty line has released `d`, `a` is a fresh press: one step back, 4 to 0.
        level.Play("a");
        Assert.Equal(0, X(level), 4);
        Assert.True(level.player.GetComponent<SpriteRenderer>().flipX);

        // Al cambiar de sentido sigue corriendo.
        Assert.True(Animador(Jugar("d", "left").player).GetBool("run"));
    }

    [Fact]
    public void SaltoConEspacioSoloDesdeElSuelo()
    {
        Level level = Jugar("touch ground", "space");
        Assert.Equal("salto", Animador(level.player).lastTrigger);
        Assert.False(EnSuelo(level));
        Assert.Equal(10, VelocidadY(level), 4);

        level.Play("");
        // Off the ground, and with no gravity in the stub's Rigidbody2D, the velocity is expected
        // to stay 10 and no jump to start.
        level.Play("space");
        Assert.Equal(10, VelocidadY(level), 4);
        Assert.Equal("personaje", Animador(level.player).lastTrigger);

        // 75 frames of 0.02 s; enSuelo is expected back with no new ground contact.
        level.Play("wait 1.5");
        Assert.True(EnSuelo(level));
    }

    [Fact]
    public void SaltoConWyArribaSoloDesdeElSuelo()
    {
        Level level = Jugar("touch ground", "w");
        Assert.Equal(8, VelocidadY(level), 4);
        level.Play("up");
        // `up` in the next line, a new key, adds a second 8: 8 + 8 = 16.
        Assert.Equal(16, VelocidadY(level), 4);

        // No ground contact first, so `w` gives no jump.
        Assert.Equal(0, VelocidadY(Jugar("w")), 4);
    }

    [Fact]
    public void DisparoSoloEnElCuadroDelClic()
    {
        Level level = Jugar("click");
        Assert.True(Animador(level.player).GetBool("shot"));
        level.Play("");
        Assert.False(Animador(level.player).GetBool("shot"));
    }

    [Fact]
    public void ElSueloDaYQuitaEnSuelo()
    {
        Level level = Jugar("touch ground");
        Assert.True(EnSuelo(level));
        level.Play("leave ground");
        Assert.False(EnSuelo(level));
    }

    [Fact]
    public void ElPetroleoQuitaVidasYRebota()
    {
        Level level = Jugar();
        // The player is made to fall at -5 so the bounce to 10 shows as a change of direction.
        level.player.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -5);
        level.Play("touch oil");
        Assert.Equal(2, Vidas(level));
        Assert.Equal(2, level.hearts.Count(corazon => corazon.enabled));
        Assert.True(Suena(level.oil));
        Assert.Equal(10, VelocidadY(level), 4);
        level.Play("touch oil");
        // Three lives: the second touch leaves one and no scene yet; the third loads scene 2, the
        // muerte changer's index.
        Assert.Null(SceneManager.loadedSceneIndex);
        level.Play("touch oil");
        Assert.Equal(2, SceneManager.loadedSceneIndex);
    }

    [Fact]
    public void LaVidaDevuelveUnaVida()
    {
        Level level = Jugar("touch oil", "touch life");
        Assert.Equal(3, Vidas(level));
        Assert.True(level.hearts[2].enabled);
    }

    [Fact]
    public void TresAnimalesLlevanALaCelebracion()
    {
        Level level = Jugar("touch animal");
        Assert.Equal("1/3", level.animalesText.text);
        // The touched animal is destroyed, so the next `touch animal` picks the second one.
        Assert.False((bool)level.animals[0]);
        Assert.True(Suena(level.animals[0]));
        level.Play("touch animal");
        Assert.Equal("2/3", level.animalesText.text);
        Assert.Null(SceneManager.loadedSceneIndex);
        level.Play("touch animal");
        Assert.True(Suena(level.animals[2]));
        Assert.Equal(3, SceneManager.loadedSceneIndex);
    }

    [Fact]
    public void ElTrampolinRebota()
    {
        Level level = Jugar();
        level.player.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -5);
        level.Play("touch trampoline");
        Assert.Equal(10, VelocidadY(level), 4);
        Assert.True(Suena(level.trampoline));
    }

    [Fact]
    public void LaCamaraSigueAlJugador()
    {
        Level level = Jugar("right");
        Vector3 camara = level.camera.transform.position;
        // The camera sits at the player's x of 4.08 plus the offset set in Level, z -10.
        Assert.Equal((4.08f, 0f, -10f), (camara.x, camara.y, camara.z));
    }

    [Fact]
    public void ElBotonDisparaMikeA()
    {
        StringWriter consola = new StringWriter();
        // Console output is captured so the message MIKEA prints can be checked; it stays
        // redirected for later tests.
        Console.SetOut(consola);
        Level level = Jugar("touch button");
        Assert.Equal("final", Animador(level.door).lastTrigger);
        Assert.Equal("boton", Animador(level.button).lastTrigger);
        Assert.Contains("La función de MIKEA se ha llamado", consola.ToString());
    }
}
