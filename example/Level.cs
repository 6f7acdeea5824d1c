// The host's part of the level scene, in place of Unity (see stubs/UnityEngine): builds the
// level as its scene would, wires the inspector fields and runs one frame per typed line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level
{
    /// <summary>
    /// Maps each typed word to the key it holds; matching is exact and case-sensitive, so "Space"
    /// or "D" falls through to the unknown-word message.
    /// </summary>
    static readonly Dictionary<string, KeyCode> teclas = new Dictionary<string, KeyCode>
    {
        ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow, ["up"] = KeyCode.UpArrow,
        ["space"] = KeyCode.Space, ["a"] = KeyCode.A, ["d"] = KeyCode.D, ["w"] = KeyCode.W,
        ["click"] = KeyCode.Mouse0,
    };

    public readonly GameObject player, feet, ground, oil, trampoline, life, button, door, camera;
    readonly SceneChanger menu;
    public readonly GameObject[] animals = new GameObject[3];
    public readonly Image[] hearts = new Image[3];
    public readonly TextMeshProUGUI animalesText;
    /// <summary>
    /// Every object built through Crear, in creation order; Start, Update, coroutines and
    /// LateUpdate reach them in this order, so the player's scripts run before the feet's and the
    /// camera's in each pass.
    /// </summary>
    readonly List<GameObject> objetos = new List<GameObject>();
    /// <summary>
    /// Every AudioSource made through Sonido; Play stops them all first, so Status names only the
    /// sounds started during the latest line.
    /// </summary>
    readonly List<AudioSource> sonidos = new List<AudioSource>();

    public Level()
    {
        SceneManager.sceneCountInBuildSettings = 4; // 0 menú, 1 este nivel, 2 muerte, 3 celebración
        // These engine values are static and outlive any one Level, so each constructor resets
        // them; tests build many levels in one run and would otherwise see the last one's scene,
        // frame count or held keys.
        SceneManager.loadedSceneIndex = null;
        // Each frame lasts 0.02 s, the same as the stub's fixed step, so a line of `wait 1`
        // becomes 50 frames.
        Time.deltaTime = 0.02f;
        Time.frameCount = 0;
        Input.ResetInputAxes();

        player = Crear("player", "Player");
        player.AddComponent<Rigidbody2D>().mass = 1;
        Animator animator = player.AddComponent<Animator>();
        SpriteRenderer spriteRenderer = player.AddComponent<SpriteRenderer>();
        PERSONAJE personaje = player.AddComponent<PERSONAJE>();
        LifeCounter lifeCounter = player.AddComponent<LifeCounter>();
        for (int i = 0; i < hearts.Length; i++)
        {
            hearts[i] = Crear("heart" + (i + 1)).AddComponent<Image>();
        }
        // Asignar reaches private inspector fields the components do not expose; public fields, as
        // muerte and celebracion below, are set directly.
        Asignar(lifeCounter, "vidasImagenes", hearts);
        Asignar(personaje, "animator", animator);
        Asignar(personaje, "spriteRenderer", spriteRenderer);
        animalesText = Crear("animalesText").AddComponent<TextMeshProUGUI>();
        Asignar(personaje, "animalesText", animalesText);
        Asignar(personaje, "lifeCounter", lifeCounter);
        personaje.muerte = Crear("muerte").AddComponent<SceneChanger>();
        personaje.muerte.sceneIndex = 2;
        personaje.celebracion = Crear("celebracion").AddComponent<SceneChanger>();
        personaje.celebracion.sceneIndex = 3;

        feet = Crear("feet");
        // Cuadro forwards ground contacts to the feet as well as to the player.
        feet.AddComponent<GC>().prota = personaje;
        ground = Crear("ground", "suelo");
        oil = Crear("oil", "petroleo");
        oil.AddComponent<OilBehaviour>().Oil = Sonido(oil);
        trampoline = Crear("trampoline");
        trampoline.AddComponent<TrampolineBehaviour>().Burbuja = Sonido(trampoline);
        life = Crear("life", "vida");
        for (int i = 0; i < animals.Length; i++)
        {
            animals[i] = Crear("animal" + (i + 1), "animal");
            animales animal = animals[i].AddComponent<animales>();
            animal.Animal = Sonido(animals[i]);
            Asignar(animal, "animator", animals[i].AddComponent<Animator>());
        }
        door = Crear("door");
        MIKEA mikeA = door.AddComponent<MIKEA>();
        Asignar(mikeA, "animator", door.AddComponent<Animator>());
        button = Crear("button");
        MIKEB mikeB = button.AddComponent<MIKEB>();
        mikeB.scriptA = mikeA;
        Asignar(mikeB, "animator", button.AddComponent<Animator>());
        camera = Crear("camera");
        FollowCamera followCamera = camera.AddComponent<FollowCamera>();
        followCamera.target = player.transform;
        followCamera.offset = new Vector3(0, 0, -10);
        // Scene changer with no fixed index: `load N` sets its index just before each use, and
        // `quit` goes through it too.
        menu = Crear("menu").AddComponent<SceneChanger>();

        // Start goes out only after every object is built and every field wired, so no Start finds
        // a reference still unset.
        foreach (GameObject objeto in objetos)
        {
            objeto.SendMessage("Start");
        }
    }

    // Plays one typed line: its keys and contacts in its frame, or S seconds of frames after
    // `wait S`, the first carrying them.
    public void Play(string linea)
    {
        List<KeyCode> teclasDelCuadro = new List<KeyCode>();
        List<(GameObject, bool)> contactos = new List<(GameObject, bool)>();
        // One frame unless a `wait` word changes it; with several waits the last one counts.
        int cuadros = 1;
        foreach (AudioSource sonido in sonidos)
        {
            sonido.Stop();
        }
        string[] palabras = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < palabras.Length; i++)
        {
            string palabra = palabras[i];
            // At the line's end the following word is empty, which names no body and parses as no
            // number, so a trailing `touch`, `wait` or `load` is reported as unknown.
            string siguiente = i + 1 < palabras.Length ? palabras[i + 1] : "";
            if ((palabra == "touch" || palabra == "leave") && Cuerpo(siguiente, out GameObject cuerpo))
            {
                i++;
                // Cuerpo gives true with no body only for `animal` once all animals are gone: the
                // word pair is consumed but no contact is played.
                if (cuerpo != null)
                {
                    contactos.Add((cuerpo, palabra == "touch"));
                }
            }
            else if (palabra == "wait" && float.TryParse(siguiente, NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos))
            {
                i++;
                // Frames are the seconds over the frame time, rounded: `wait 1.5` gives 75 frames;
                // `wait 0` or a negative time gives no frame at all, so the line's keys and
                // contacts are never played.
                cuadros = (int)Math.Round(segundos / Time.deltaTime);
            }
            else if (palabra == "load" && int.TryParse(siguiente, out int escena))
            {
                i++;
                // The scene loads as soon as the word is read, before any frame of this line runs.
                menu.sceneIndex = escena;
                menu.ChangeScene();
            }
            else if (palabra == "quit")
            {
                // Even when this raises Application.quitting, the line's frames still run; Program
                // then stops before reading another line.
                menu.QuitApplication();
            }
            else if (teclas.TryGetValue(palabra, out KeyCode tecla))
            {
                teclasDelCuadro.Add(tecla);
            }
            else
            {
                Console.WriteLine("Palabra desconocida: " + palabra);
            }
        }
        // Keys and contacts count only in the first frame; the lists are cleared after it, so
        // later frames hold no key and Input reports each key as released in the second frame.
        for (int cuadro = 0; cuadro < cuadros; cuadro++)
        {
            Cuadro(teclasDelCuadro, contactos);
            teclasDelCuadro.Clear();
            contactos.Clear();
        }
    }

    // One frame in Unity's order: contacts, then Update, coroutines and LateUpdate.
    void Cuadro(List<KeyCode> teclasDelCuadro, List<(GameObject, bool)> contactos)
    {
        // The count goes up before any message, so a coroutine started during this frame's
        // contacts or Update records this frame and is not resumed until the next.
        Time.frameCount++;
        // Keys of the frame before become the comparison set: `right` on two lines in a row is a
        // key press only in the first, GetKeyDown being false in the second.
        Input.SetHeldKeys(teclasDelCuadro);
        foreach ((GameObject cuerpo, bool empieza) in contactos)
        {
            string mensaje = empieza ? "OnCollisionEnter2D" : "OnCollisionExit2D";
            // Each side gets the contact with the other body as its collision's gameObject.
            player.SendMessage(mensaje, new Collision2D(cuerpo));
            cuerpo.SendMessage(mensaje, new Collision2D(player));
            if (cuerpo == ground)
            {
                feet.SendMessage(mensaje, new Collision2D(ground));
            }
        }
        foreach (GameObject objeto in objetos)
        {
            objeto.SendMessage("Update");
        }
        // Coroutines resume after every Update of the frame and before any LateUpdate, so the
        // camera reads the player's position after this frame's movement.
        foreach (GameObject objeto in objetos)
        {
            objeto.ResumeCoroutines();
        }
        foreach (GameObject objeto in objetos)
        {
            objeto.SendMessage("LateUpdate");
        }
    }

    // The body a contact word names; false for a name it does not know. `animal` is the next
    // animal still there, none when all are gone.
    bool Cuerpo(string nombre, out GameObject cuerpo)
    {
        cuerpo = nombre switch
        {
            "ground" => ground, "oil" => oil, "trampoline" => trampoline, "life" => life, "button" => button,
            "animal" => animals.FirstOrDefault(animal => animal),
            _ => null,
        };
        if (nombre == "animal" && cuerpo == null)
        {
            Console.WriteLine("No queda ningún animal.");
        }
        // True for `animal` even with none left, so the word after `touch` is still consumed
        // rather than read as a key.
        return cuerpo != null || nombre == "animal";
    }

    /// <summary>
    /// One line of the level's state, formatted with the invariant culture so numbers use a dot;
    /// Program prints it after every typed line.
    /// </summary>
    public string Status()
    {
        Rigidbody2D rb = player.GetComponent<Rigidbody2D>();
        Animator animator = player.GetComponent<Animator>();
        Vector3 posicion = player.transform.position;
        Vector3 camara = camera.transform.position;
        // Names of objects whose sound is playing; as Play stops all sounds first, these are the
        // ones started in the latest line, or "-" when none.
        string tocados = string.Join(",", sonidos.Where(sonido => sonido.isPlaying).Select(sonido => sonido.gameObject.name));
        return string.Format(CultureInfo.InvariantCulture,
            "posición ({0:0.00}, {1:0.00}) velocidad ({2:0.00}, {3:0.00}) enSuelo {4} trigger {5} run {6} shot {7} flipX {8}"
            + " vidas {9} corazones {10} animales {11} cámara ({12:0.00}, {13:0.00}, {14:0.00}) sonidos {15} escena {16}",
            posicion.x, posicion.y, rb.velocity.x, rb.velocity.y, player.GetComponent<PERSONAJE>().enSuelo,
            animator.lastTrigger, animator.GetBool("run"), animator.GetBool("shot"), player.GetComponent<SpriteRenderer>().flipX,
            player.GetComponent<LifeCounter>().VIDAS, hearts.Count(heart => heart.enabled),
            animalesText.text,
            camara.x, camara.y, camara.z, tocados == "" ? "-" : tocados, SceneManager.loadedSceneIndex?.ToString() ?? "-");
    }

    GameObject Crear(string nombre, string tag = "Untagged")
    {
        // Every object made here is registered for frame messages; an object made another way gets
        // none.
        GameObject objeto = new GameObject(nombre) { tag = tag };
        objetos.Add(objeto);
        return objeto;
    }

    AudioSource Sonido(GameObject objeto)
    {
        AudioSource sonido = objeto.AddComponent<AudioSource>();
        sonidos.Add(sonido);
        return sonido;
    }

    // As the inspector does: sets a field, private [SerializeField] ones too.
    static void Asignar(object componente, string campo, object valor)
    {
        // A name that is no instance field of that type makes GetField give null and SetValue
        // throw, so a misspelt field stops the constructor.
        componente.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(componente, valor);
    }
}
