/*
 * Stand-in for the game's own classes, which cannot be had here: plain components holding only the
 * members the mod reads and writes. The item database is built from itemdatabase.txt, a layout in
 * the AssetBundle stand-in's text format that holds every template part the mod reaches.
 */
using System.IO;
using System.Reflection;
using UnityEngine;

public class itemdatabase : MonoBehaviour
{
    public static itemdatabase d;

    public GameObject gcar09T;
    public GameObject gcar09Tfull;
    public GameObject gfridge;
    public GameObject gcar06sunroof;
    public GameObject gbus02Utanfuto;
    public GameObject gbus02UtanfutoFull;
    public GameObject gcar01;

    /// <summary>Builds d with each template taken from the layout asset of the field's name.</summary>
    public static void BuildFromLayout()
    {
        AssetBundle layout = AssetBundle.LoadFromFile(
            Path.Combine(Path.GetDirectoryName(typeof(itemdatabase).Assembly.Location), "itemdatabase.txt"));
        d = new GameObject("itemdatabase").AddComponent<itemdatabase>();
        foreach (FieldInfo field in typeof(itemdatabase).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            field.SetValue(d, layout.LoadAsset<GameObject>(field.Name));
        }
    }
}

public class mainscript : MonoBehaviour
{
    public static mainscript M;

    public int seed;
}

public class tosaveitemscript : MonoBehaviour
{
    public int idInSave;
}

public class carscript : MonoBehaviour
{
    public tankscript Tank;
}

public class tankscript : MonoBehaviour
{
    public fluidcontainer F;
}

// A value, as the engine gives each component its own copy of its serialized data: every tankscript,
// instantiated or copied, holds its own container.
public struct fluidcontainer
{
    public float maxC;
}

public class tankcapscript : MonoBehaviour
{
    public tankscript Tank;
}

public class usablescript : MonoBehaviour
{
    public float minX;
    public float minY;
    public float maxX;
    public float maxY;
    public float xRot;
    public float yRot;
    public Transform TDoor;
    public Transform TstartPos;
    public Transform TendPos;
}
