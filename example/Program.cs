/*
 * Starts the mod here by doing the loader's and the game's part on top of the stand-ins:
 *   dotnet run --project example -- SEED ID [ID...] [--full]
 * builds the item database, loads the mod, spawns a truck for each save id and runs a frame,
 * then repaints each truck, opens the doors of its added body and runs another frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using truck;
using UnityEngine;

bool full = args.Contains("--full");
string[] values = args.Where(arg => arg != "--full").ToArray();
if (values.Length < 2 || !values.All(value => int.TryParse(value, out _)))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- SEED ID [ID...] [--full]");
    return 1;
}

// The game's part at start-up.
itemdatabase.BuildFromLayout();
mainscript.M = new GameObject("main").AddComponent<mainscript>();
mainscript.M.seed = int.Parse(values[0]);

// The loader's part.
BarkasTruck mod = new BarkasTruck();
Console.WriteLine($"{mod.Name} {mod.Version} by {mod.Author} (ID {mod.ID})");
mod.OnLoad();
if (mod.LoadInMenu)
{
    mod.OnMenuLoad();
}
if (mod.LoadInDB)
{
    mod.dbLoad();
}
Console.WriteLine($"textures: {BarkasTruck.texture.Count}" +
    string.Concat(BarkasTruck.texture.Select(texture => $" {texture.width}x{texture.height}")));

foreach (int id in values.Skip(1).Select(int.Parse))
{
    // The game's part of spawning a truck, then one frame.
    GameObject car = UnityEngine.Object.Instantiate(full ? itemdatabase.d.gcar09Tfull : itemdatabase.d.gcar09T);
    car.GetComponent<tosaveitemscript>().idInSave = id;
    BarkasTruck.TruckBehaviour behaviour = car.GetComponent<BarkasTruck.TruckBehaviour>();
    behaviour.Start();
    behaviour.Update();
    var bodies = new (string Name, GameObject Body)[] { ("Truck", behaviour.Truck), ("Tanker", behaviour.Tanker), ("Plato", behaviour.Plato), ("Katona", behaviour.Katona) }
        .Where(body => body.Body != null).Select(body => (body.Name, Root: body.Body.transform)).ToList();
    Console.WriteLine($"id {id}: body {behaviour.randInt}");
    foreach (var body in bodies)
    {
        List<Transform> shown = Enumerable.Range(0, body.Root.childCount).Select(body.Root.GetChild)
            .Where(part => part.gameObject.activeSelf).ToList();
        Console.WriteLine($"  {body.Name} shows {string.Join(" ", shown.Select(part => part.gameObject.name))}");
        // The renderers under the shown parts, grouped by the material they carry.
        foreach (var paint in shown.SelectMany(Parts).Where(part => part.GetComponent<MeshRenderer>() != null)
            .GroupBy(part => part.GetComponent<MeshRenderer>().material.name))
        {
            Console.WriteLine($"    {paint.Key}: {string.Join(" ", paint.Select(part => PathOf(part, body.Root)))}");
        }
    }
    if (behaviour.randInt >= 3 && behaviour.randInt <= 5)
    {
        tankscript tank = car.GetComponent<carscript>().Tank;
        Console.WriteLine("  car Tank: " + (tank == null ? "none" : "tankscript on car part " + PathOf(tank.transform, car.transform)));
    }

    // The player's part: repaint the car, open every door of the added bodies, one more frame.
    car.transform.GetChild(8).GetChild(0).GetComponent<MeshRenderer>().material = new Material { name = "repainted" };
    foreach (usablescript door in bodies.SelectMany(body => Parts(body.Root)).Select(part => part.GetComponent<usablescript>()).Where(door => door != null))
    {
        door.yRot = 90f;
        door.xRot = -90f;
    }
    behaviour.Update();
    foreach (var body in bodies)
    {
        List<Transform> parts = Parts(body.Root).ToList();
        Console.WriteLine($"  {body.Name} repainted: " + string.Join(" ", parts
            .Where(part => part.GetComponent<MeshRenderer>()?.material.name == "repainted").Select(part => PathOf(part, body.Root))));
        List<Transform> doors = parts.Where(part => part.GetComponent<usablescript>() != null).ToList();
        if (doors.Count > 0)
        {
            Console.WriteLine($"  {body.Name} opened: " + string.Join(", ", doors.Select(door =>
                $"{PathOf(door, body.Root)} ({door.localEulerAngles.x}, {door.localEulerAngles.y}, {door.localEulerAngles.z})")));
        }
    }
}
return 0;

// A part and every part below it.
static IEnumerable<Transform> Parts(Transform part) =>
    new[] { part }.Concat(Enumerable.Range(0, part.childCount).SelectMany(i => Parts(part.GetChild(i))));

// Child indices from root down to part, such as 6/3/0.
static string PathOf(Transform part, Transform root) =>
    part == root ? "." : part.parent == root ? part.gameObject.name : PathOf(part.parent, root) + "/" + part.gameObject.name;
