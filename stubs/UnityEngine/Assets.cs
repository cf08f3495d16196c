// Stand-in for the Unity engine's assets and the components that show them (Sprite, Font,
// AudioClip, RuntimeAnimatorController, Resources, SpriteRenderer, Animator, AudioSource, Camera).
// Nothing is drawn or heard: an asset is a blank placeholder that only has a name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Font : Object { }
    public class AudioClip : Object { }
    public class RuntimeAnimatorController : Object { }

    // Loads from the placeholder files under Assets/Resources: the file's extension gives the kind
    // of asset. A path with no placeholder file gives null, or an empty array, as in Unity.
    public static class Resources
    {
        static readonly string root = FindRoot();
        static readonly Dictionary<string, Type> kinds = new Dictionary<string, Type>
        {
            [".png"] = typeof(Sprite),
            [".controller"] = typeof(RuntimeAnimatorController),
        };

        static string FindRoot()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                if (Directory.Exists(Path.Combine(dir.FullName, "Assets", "Resources"))) return Path.Combine(dir.FullName, "Assets", "Resources");
            return Path.Combine("Assets", "Resources");
        }

        static Object Make(string file)
        {
            var asset = (Object)Activator.CreateInstance(kinds[Path.GetExtension(file)]);
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }

        public static Object Load(string path)
        {
            string dir = Path.Combine(root, Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            return file == null ? null : Make(file);
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;

        // Every asset in the folder at that path, in name order.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(root, path);
            return Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(f => f).Select(Make).OfType<T>().ToArray() : new T[0];
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;

        // A sprite is one world unit square at scale 1.
        public Bounds bounds
        {
            get
            {
                Vector3 p = transform.position, s = transform.localScale;
                return new Bounds { min = new Vector3(p.x - s.x / 2, p.y - s.y / 2, p.z), max = new Vector3(p.x + s.x / 2, p.y + s.y / 2, p.z) };
            }
        }
    }

    public class Animator : Component
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play()
        {
            isPlaying = clip != null;
            Engine.events.Add("sound plays: " + clip?.name + (loop ? ", looped" : ""));
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.events.Add("sound stops");
        }
        public void PlayOneShot(AudioClip clip) { }
    }

    // Orthographic, looking along z, over a fixed screen.
    public class Camera : Component
    {
        public float orthographicSize = 5f;

        public static Camera main => Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float HalfWidth => orthographicSize * Screen.width / Screen.height;

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / HalfWidth * Screen.width / 2 + Screen.width / 2, (p.y - c.y) / orthographicSize * Screen.height / 2 + Screen.height / 2, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2) / (Screen.width / 2) * HalfWidth, c.y + (p.y - Screen.height / 2) / (Screen.height / 2) * orthographicSize, c.z + p.z);
        }
    }
}
