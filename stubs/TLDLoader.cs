/*
 * Stand-in for the TLDLoader mod loader, which cannot be had here: the base class that mods derive
 * from and the two helpers the mod calls. Whoever plays the loader's part creates the mod and
 * calls its hooks.
 */
using System.IO;
using UnityEngine;

namespace TLDLoader
{
    public abstract class Mod
    {
        public abstract string ID { get; }
        public abstract string Name { get; }
        public abstract string Author { get; }
        public abstract string Version { get; }

        public virtual bool UseAssetsFolder => false;
        public virtual bool LoadInMenu => false;
        public virtual bool LoadInDB => false;

        public virtual void OnLoad()
        {
        }

        public virtual void OnMenuLoad()
        {
        }

        public virtual void OnGUI()
        {
        }

        public virtual void Update()
        {
        }

        public virtual void dbLoad()
        {
        }
    }

    public static class ModLoader
    {
        /// <summary>The loader's Mods folder, relative to the working directory as in the game's.</summary>
        public static string ModsFolder = "Mods";

        public static string GetModAssetsFolder(Mod mod) => Path.Combine(ModsFolder, "Assets", mod.ID);
    }

    public static class LoadAssets
    {
        public static AssetBundle LoadBundle(Mod mod, string bundleName) =>
            AssetBundle.LoadFromFile(Path.Combine(ModLoader.GetModAssetsFolder(mod), bundleName));
    }
}
