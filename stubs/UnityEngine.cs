/*
 * Stand-in for the Unity engine, which cannot be had here. It holds only what the mod, its
 * extensions, the game stand-in and the example call: a plain object tree with components, no
 * rendering, physics or frame loop. Whoever runs a frame calls Start and Update itself.
 * AssetBundle reads a plain text format of its own instead of Unity's binary bundles:
 *   asset NAME                      starts an asset (a GameObject named NAME)
 *   # ...                           a comment line
 *   PATH [Component ...] [inactive] PATH is child indices from the asset's root, such as 8/25/0
 *                                   or . for the root; every missing part up to it is made blank
 * Each MeshRenderer gets a Material of its own named "NAME PATH".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageSharp;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Clones a GameObject with its whole hierarchy. Every part keeps its active flag and
        /// local placement, and every component is cloned with its field values; references to
        /// other objects are kept as they are.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject clone = Clone(original as GameObject, null);
            clone.name += "(Clone)";
            return clone as T;
        }

        static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject part = new GameObject(source.name);
            part.SetActive(source.activeSelf);
            part.transform.localPosition = source.transform.localPosition;
            part.transform.localRotation = source.transform.localRotation;
            part.transform.localEulerAngles = source.transform.localEulerAngles;
            part.transform.SetParent(parent);
            foreach (Component component in source.components.Skip(1))
            {
                part.components.Add(component.CloneOnto(part));
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                Clone(source.transform.GetChild(i).gameObject, part.transform);
            }
            return part;
        }
    }

    public class GameObject : Object
    {
        // The first component is always the part's Transform.
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CloneOnto(GameObject part)
        {
            Component clone = (Component)MemberwiseClone();
            clone.gameObject = part;
            return clone;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localEulerAngles;

        /// <summary>Throws ArgumentOutOfRangeException for an index out of range.</summary>
        public Transform GetChild(int index) => children[index];

        /// <summary>Moves this part under the new parent as its last child.</summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0f, 0f, 0f);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public class BoxCollider : Component
    {
        public Vector3 center;
        public Vector3 size;
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Material : Object
    {
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class ImageConversion
    {
        /// <summary>
        /// Decodes PNG, JPEG and the other formats StbImageSharp reads and takes the image's size.
        /// Returns false and leaves the texture as it was when the bytes are no image.
        /// </summary>
        public static bool LoadImage(this Texture2D texture, byte[] data)
        {
            ImageResult image;
            try
            {
                image = ImageResult.FromMemory(data);
            }
            catch (Exception)
            {
                return false;
            }
            texture.width = image.Width;
            texture.height = image.Height;
            return true;
        }
    }

    public class AssetBundle : Object
    {
        Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

        /// <summary>Reads a bundle in the text format above; null when the file is missing.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
            GameObject asset = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                {
                    continue;
                }
                if (words[0] == "asset")
                {
                    asset = new GameObject(words[1]);
                    bundle.assets[words[1]] = asset;
                    continue;
                }
                Transform part = asset.transform;
                foreach (int index in words[0] == "." ? new int[0] : words[0].Split('/').Select(int.Parse))
                {
                    while (part.childCount <= index)
                    {
                        new GameObject(part.childCount.ToString()).transform.SetParent(part);
                    }
                    part = part.GetChild(index);
                }
                foreach (string word in words.Skip(1))
                {
                    if (word == "inactive")
                    {
                        part.gameObject.SetActive(false);
                    }
                    else if (part.gameObject.AddComponent(ComponentType(word)) is MeshRenderer renderer)
                    {
                        renderer.material = new Material { name = asset.name + " " + words[0] };
                    }
                }
            }
            return bundle;
        }

        static Type ComponentType(string name) => typeof(Component).Assembly.GetTypes()
            .First(type => type.Name == name && typeof(Component).IsAssignableFrom(type));

        /// <summary>Null for an unknown name, and for every name once the bundle is unloaded.</summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            assets.TryGetValue(name, out GameObject asset);
            return asset as T;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            assets.Clear();
        }
    }
}
