using System;
using System.IO;
using System.Linq;
using TLDLoader;
using truck;
using UnityEngine;
using Xunit;
using TruckBehaviour = truck.BarkasTruck.TruckBehaviour;

// The mod and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BarkasTruckTests
{
    /// <summary>
    /// This is the Mods folder copied next to the test binaries. Load points the loader at it,
    /// because GetModAssetsFolder appends Assets and the mod's ID to ModsFolder.
    /// </summary>
    static readonly string Mods = Path.Combine(AppContext.BaseDirectory, "Mods");

    // The game's and the loader's part: item database, world seed, mod loaded at the database stage.
    static BarkasTruck Load(int seed)
    {
        // ModsFolder is static, and LoadModAssetsReadsFilesNamedImageOnceEach moves it to a
        // temporary folder. Resetting it here stops later tests from reading that folder.
        ModLoader.ModsFolder = Mods;
        // Each call reads itemdatabase.txt again and builds fresh templates. Edits an earlier test
        // made to a template, such as the fridge door's TDoor, therefore don't carry over.
        itemdatabase.BuildFromLayout();
        mainscript.M = new GameObject("main").AddComponent<mainscript>();
        mainscript.M.seed = seed;
        BarkasTruck mod = new BarkasTruck();
        mod.dbLoad();
        return mod;
    }

    // The game's part of spawning a truck with a save id, then one frame.
    static TruckBehaviour Spawn(int id)
    {
        // Instantiate clones every component memberwise, so the TruckBehaviour that the template
        // carries after dbLoad comes along with its current field values.
        GameObject car = UnityEngine.Object.Instantiate(itemdatabase.d.gcar09T);
        // The clone has its own tosaveitemscript, so this id stays off the template. It must be
        // set before Start: a car without a save id draws nothing.
        car.GetComponent<tosaveitemscript>().idInSave = id;
        TruckBehaviour truck = car.GetComponent<TruckBehaviour>();
        truck.Start();
        truck.Update();
        return truck;
    }

    /// <summary>
    /// Folds the path into nested GetChild calls, so Part(root, 8, 0) is
    /// root.transform.GetChild(8).GetChild(0). An empty path gives the root itself, and a bad index
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    static Transform Part(GameObject root, params int[] path) => path.Aggregate(root.transform, (part, index) => part.GetChild(index));

    /// <summary>
    /// The layout gives each renderer its own Material, so Assert.Same on two Paint results only
    /// passes when a body part shares the car part's very Material object.
    /// </summary>
    static Material Paint(GameObject root, params int[] path) => Part(root, path).GetComponent<MeshRenderer>().material;

    static bool Shown(GameObject root, params int[] path) => Part(root, path).gameObject.activeSelf;

    // Active flags, positions and materials of a part and everything below it.
    static string Snapshot(Transform part) =>
        $"{part.gameObject.activeSelf} {part.localPosition.x},{part.localPosition.y},{part.localPosition.z} {part.GetComponent<MeshRenderer>()?.material.name}" +
        $"[{string.Concat(Enumerable.Range(0, part.childCount).Select(index => Snapshot(part.GetChild(index))))}]";

    [Fact]
    public void DbLoadTwiceAttachesOneTruckBehaviourToEachTemplate()
    {
        // Load has already run dbLoad once, so this is the second call. Each template must still
        // carry a single TruckBehaviour.
        Load(3).dbLoad();

        Assert.Single(itemdatabase.d.gcar09T.GetComponents<TruckBehaviour>());
        Assert.Single(itemdatabase.d.gcar09Tfull.GetComponents<TruckBehaviour>());
        Assert.NotNull(BarkasTruck.truckPrefab);
    }

    [Fact]
    public void LoadModAssetsReadsFilesNamedImageOnceEach()
    {
        string assets = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Assets", "BarkasTruck");
        Directory.CreateDirectory(assets);
        File.Copy(Path.Combine(Mods, "Assets", "BarkasTruck", "barkastruckassets"), Path.Combine(assets, "barkastruckassets"));
        // A 3×2 PNG.
        byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEElEQVR4nGP4z8AAQQxwFgBB0gX7h/C5SAAAAABJRU5ErkJggg==");
        File.WriteAllBytes(Path.Combine(assets, "paint_image.png"), png);
        File.WriteAllText(Path.Combine(assets, "Image_notes.txt"), "no image");
        File.WriteAllBytes(Path.Combine(assets, "decal.png"), png);
        ModLoader.ModsFolder = Path.GetDirectoryName(Path.GetDirectoryName(assets));
        BarkasTruck mod = new BarkasTruck();

        mod.LoadModAssets();
        mod.LoadModAssets();

        // The test expects one texture per matching file, counted once across both calls: the text
        // file, which LoadImage cannot decode, at 0x0 and the PNG at 3x2. decal.png adds none.
        // Sorting keeps the check independent of the order in which files are listed.
        Assert.Equal(new[] { "0x0", "3x2" }, BarkasTruck.texture.Select(texture => $"{texture.width}x{texture.height}").OrderBy(size => size));
        Assert.NotNull(BarkasTruck.truckPrefab);
        Assert.NotNull(BarkasTruck.testPrefab);
    }

    [Fact]
    public void BodyAndPaintsFollowSaveIdAndWorldSeed()
    {
        Load(3);
        TruckBehaviour first = Spawn(5);
        Load(3);
        TruckBehaviour again = Spawn(5);
        Assert.Equal(
            (first.randInt, first.randomMat, first.randomMat2, first.randomMat3, first.randomMatPaintable),
            (again.randInt, again.randomMat, again.randomMat2, again.randomMat3, again.randomMatPaintable));

        // With world seed 0 the seed is the save id squared.
        Load(0);
        // The body number is this first Next(0, 10) draw, so it lies in 0 to 9.
        Assert.Equal(new System.Random(7 * 7).Next(0, 10), Spawn(7).randInt);

        // Without a save id nothing is drawn or added.
        GameObject car = new GameObject("car");
        // This car has no tosaveitemscript, so the behaviour finds no save id.
        TruckBehaviour unsaved = car.AddComponent<TruckBehaviour>();
        unsaved.Start();
        unsaved.Update();
        Assert.Equal(0, unsaved.randInt);
        Assert.Equal(0, car.transform.childCount);
    }

    [Fact]
    public void Body1HasTwoFridgeDoorsAndTakesTheDrawnPaints()
    {
        Load(3);
        usablescript fridge = Part(itemdatabase.d.gfridge, 0, 2).GetComponent<usablescript>();
        // Pointing the template fridge's TDoor at itself lets the next assertions show that both
        // truck doors carry over that exact reference.
        fridge.TDoor = fridge.transform;
        TruckBehaviour truck = Spawn(6);
        Assert.Equal(1, truck.randInt);
        usablescript left = Part(truck.Truck, 1).GetComponent<usablescript>();
        usablescript right = Part(truck.Truck, 2).GetComponent<usablescript>();
        Assert.Equal((fridge.transform, 180f), (left.TDoor, left.maxY));
        Assert.Equal((fridge.transform, 180f), (right.TDoor, right.maxY));

        left.yRot = 30f;
        right.yRot = 45f;
        truck.Update();
        Assert.Equal(new Vector3(0f, 30f, 0f), Part(truck.Truck, 1).localEulerAngles);
        // A yRot of 45 on the right door turns it to -45, so the frame mirrors that door against
        // the left one.
        Assert.Equal(new Vector3(0f, -45f, 0f), Part(truck.Truck, 2).localEulerAngles);

        // randomMat 0, 1 and 2 take car parts 8/22, 8/3 and 8/0; randomMat2 0 and 1 take 8/22 and 8/3.
        int[] sources = { 22, 3, 0 };
        for (int draw = 0; draw < 3; draw++)
        {
            truck.randomMatPaintable = 0;
            truck.randomMat = draw;
            // For a draw of 2, randomMat picks 8/0 and randomMat2 is 2 % 2 = 0, which picks 8/22.
            truck.randomMat2 = draw % 2;
            truck.Update();
            Assert.Same(Paint(truck.gameObject, 8, sources[draw]), Paint(truck.Truck, 0, 0));
            Assert.Same(Paint(truck.gameObject, 8, sources[draw % 2]), Paint(truck.Truck, 0, 1));
        }
        // A randomMatPaintable of 3 overrides both draws, and both slots take 8/0's paint.
        truck.randomMatPaintable = 3;
        truck.Update();
        Assert.Same(Paint(truck.gameObject, 8, 0), Paint(truck.Truck, 0, 0));
        Assert.Same(Paint(truck.gameObject, 8, 0), Paint(truck.Truck, 0, 1));
    }

    [Fact]
    public void Body2ShowsChild6WithThreeSunroofDoors()
    {
        Load(3);
        TruckBehaviour truck = Spawn(1);
        Assert.Equal(2, truck.randInt);
        Assert.True(Shown(truck.Truck, 6));
        Assert.DoesNotContain(new[] { 0, 1, 2, 4, 5 }, child => Shown(truck.Truck, child));
        int[] doors = { 0, 1, 3 };
        for (int door = 0; door < 3; door++)
        {
            usablescript usable = Part(truck.Truck, 6, 3, doors[door]).GetComponent<usablescript>();
            Assert.Same(Part(truck.Truck, 6, 3, doors[door]), usable.TDoor);
            // Door n takes positions 2n and 2n+1 under 6/3/4; for example, the third door, 6/3/3,
            // takes 6/3/4/4 and 6/3/4/5.
            Assert.Same(Part(truck.Truck, 6, 3, 4, 2 * door), usable.TstartPos);
            Assert.Same(Part(truck.Truck, 6, 3, 4, 2 * door + 1), usable.TendPos);
            Assert.Same(Paint(truck.gameObject, 8, 9), Paint(truck.Truck, 6, 3, doors[door], 0));
        }
        Assert.Same(Paint(truck.gameObject, 8, 9), Paint(truck.Truck, 6, 3, 2, 1));

        // On the door at 6/2, xRot becomes the local y angle.
        Part(truck.Truck, 6, 2).GetComponent<usablescript>().xRot = -60f;
        truck.Update();
        Assert.Equal(new Vector3(0f, -60f, 0f), Part(truck.Truck, 6, 2).localEulerAngles);
    }

    [Fact]
    public void Body3AddsATankerWhoseCapsShareTheTrucksOwnTank()
    {
        Load(3);
        TruckBehaviour truck = Spawn(10);
        Assert.Equal(3, truck.randInt);
        Assert.Same(truck.transform, truck.Tanker.transform.parent);
        Assert.Equal(new Vector3(0f, -0.2f, -1.4f), truck.Tanker.transform.localPosition);
        tankscript tank = truck.GetComponent<tankscript>();
        Assert.NotSame(itemdatabase.d.gcar01.GetComponent<tankscript>(), tank);
        // fluidcontainer is a struct, so writing 900 into the truck's own tankscript leaves
        // gcar01's template at 0.
        Assert.Equal(900f, tank.F.maxC);
        Assert.Equal(0f, itemdatabase.d.gcar01.GetComponent<tankscript>().F.maxC);
        // The caps at 10/0, 8/0 and 11/0 must all point at the truck's own tank and not at the
        // template's.
        Assert.All(new[] { 10, 8, 11 }, cap => Assert.Same(tank, Part(truck.Tanker, cap, 0).GetComponent<tankcapscript>().Tank));
        Assert.Same(Part(truck.gameObject, 6, 15, 2).GetComponent<tankscript>(), truck.GetComponent<carscript>().Tank);
        Assert.Same(Paint(truck.gameObject, 8, 0), Paint(truck.Tanker, 0));
        Assert.Same(Paint(truck.gameObject, 8, 0), Paint(truck.Tanker, 11, 3));
    }

    [Fact]
    public void Body4ShowsAPlatoInTheCarsTwoPaints()
    {
        Load(3);
        TruckBehaviour truck = Spawn(3);
        Assert.Equal(4, truck.randInt);
        Assert.True(truck.Plato.activeSelf);
        Assert.Same(truck.transform, truck.Plato.transform.parent);
        Assert.Equal(new Vector3(0f, -0.15f, -0.9f), truck.Plato.transform.localPosition);
        Assert.Same(Paint(truck.gameObject, 8, 0), Paint(truck.Plato, 0));
        Assert.Same(Paint(truck.gameObject, 8, 2), Paint(truck.Plato, 1));
        Assert.Same(Paint(truck.gameObject, 8, 2), Paint(truck.Plato, 2));
    }

    [Fact]
    public void Body5ShowsAKatonaWithTwoTonePieces()
    {
        Load(3);
        TruckBehaviour truck = Spawn(5);
        Assert.Equal(5, truck.randInt);
        Assert.True(truck.Katona.activeSelf);
        for (int piece = 35; piece <= 40; piece++)
        {
            Assert.Same(Paint(truck.gameObject, 8, 0), Paint(truck.Katona, 4, piece, 2, 0, 0, 1));
            // In pieces 35 to 40, the leaf ending in 1 takes 8/0's paint and the leaf ending in 0
            // takes 8/2's.
            Assert.Same(Paint(truck.gameObject, 8, 2), Paint(truck.Katona, 4, piece, 2, 0, 0, 0));
        }
    }

    [Fact]
    public void Body6ShowsOnlyTheOpenBed()
    {
        Load(3);
        TruckBehaviour truck = Spawn(7);
        Assert.Equal(6, truck.randInt);
        // Only child 3, the open bed, stays active; every other child of the body is hidden.
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, truck.Truck.transform.childCount).Where(child => Shown(truck.Truck, child)));
        Assert.Same(Paint(truck.gameObject, 8, 0), Paint(truck.Truck, 3));
    }

    [Fact]
    public void EveryFrameHidesCarPartsAgainAndFollowsARepaint()
    {
        Load(3);
        TruckBehaviour truck = Spawn(7);
        Part(truck.gameObject, 8, 22).gameObject.SetActive(true);
        Material repaint = new Material { name = "repainted" };
        Part(truck.gameObject, 8, 0).GetComponent<MeshRenderer>().material = repaint;
        truck.Update();
        Assert.False(Shown(truck.gameObject, 8, 22));
        // The body part takes the new material on the next Update, so a repaint of 8/0 reaches it
        // within one frame.
        Assert.Same(repaint, Paint(truck.Truck, 3));

        // Body 9 leaves the truck exactly as the template.
        TruckBehaviour plain = Spawn(4);
        Assert.Equal(9, plain.randInt);
        // Under seed 3, id 4 draws body 9. The snapshot compares active flags, positions and
        // material names across the whole tree, so an added child or any change would fail the
        // check.
        Assert.Equal(Snapshot(itemdatabase.d.gcar09T.transform), Snapshot(plain.transform));
    }
}
