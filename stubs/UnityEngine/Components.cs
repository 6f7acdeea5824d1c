// Stand-in for the Unity engine, not the engine: the components and collisions the game's
// scripts use, each keeping what is set on it where the host can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse,
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;

        // Impulse changes the velocity at once; Force acts over one physics step.
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            float factor = (mode == ForceMode2D.Impulse ? 1 : Time.fixedDeltaTime) / mass;
            velocity = new Vector2(velocity.x + force.x * factor, velocity.y + force.y * factor);
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Collision2D(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string lastTrigger { get; private set; }

        public void SetTrigger(string name)
        {
            lastTrigger = name;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text;
    }
}
