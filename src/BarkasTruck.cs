/*
 * Gives each truck spawned from the two gcar09T item-database templates one of six bodies, chosen
 * reproducibly and built from a model in the mod's asset bundle plus parts cloned from other game
 * prefabs. BarkasTruck runs once when the item database loads: dbLoad fills the static texture
 * list and prefab fields through LoadModAssets, then attaches TruckBehaviour to both templates so
 * every truck cloned from them carries it. TruckBehaviour.Start seeds several System.Random
 * streams from the save id and world seed, stores the body choice in randInt and the paint choices
 * in the randomMat fields, and builds the chosen body once. Update then runs every frame and
 * branches on the same randInt. It keeps the car's own parts hidden, copies the car's current
 * materials onto the added body and turns doors to their usablescript angles. Start reads the
 * static truckPrefab, so the assets must be loaded before any truck starts, which is why dbLoad
 * loads them before attaching the component.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using extensions;
using TLDLoader;
using UnityEngine;

namespace truck
{
    /// <summary>
    /// Mod entry point registered with TLDLoader. Its static fields are shared by every
    /// TruckBehaviour instance, so one asset load serves all trucks in the world.
    /// </summary>
    public class BarkasTruck : Mod
    {
        /// <summary>
        /// Textures read from the mod's assets folder by LoadModAssets. The list is rebuilt from
        /// scratch on each call, so it holds only the files found by the latest load.
        /// </summary>
        public static List<Texture> texture;

        /// <summary>
        /// Bundle handle kept after LoadModAssets unloads it with Unload(false), so it no longer
        /// serves new LoadAsset calls. Only the prefabs already taken from it stay usable.
        /// </summary>
        public static AssetBundle assetBundle;
        /// <summary>
        /// Body model that Start clones onto every truck whose draw lands in 1 to 6. If it is null
        /// when Start runs, Instantiate fails and the body is never built.
        /// </summary>
        public static GameObject truckPrefab;
        /// <summary>
        /// Second prefab taken from the same bundle under the asset name "prefab.prefab".
        /// </summary>
        public static GameObject testPrefab;


        public override string ID => "BarkasTruck"; //Your mod ID (unique)
        public override string Name => "Barkas Truck"; //You mod name
        public override string Author => "Dalsario and Ralrivia Elvino :3"; //Your Username
        public override string Version => "V0.85"; //Version

        /// <summary>
        /// Required because LoadModAssets lists and reads files through
        /// ModLoader.GetModAssetsFolder(this) and also loads the bundle from the mod's assets.
        /// </summary>
        public override bool UseAssetsFolder => true;

        /// <summary>
        /// These loader hooks are left empty: all setup happens in dbLoad, and per-frame work
        /// happens in each truck's TruckBehaviour.Update rather than here.
        /// </summary>
        public override void OnLoad()
        {
        }

        public override void OnGUI()
        {
        }

        public override void Update()
        {
        }

        public override void OnMenuLoad()
        {
        }

        /// <summary>
        /// With this false and LoadInDB true, the mod's work is tied to the item-database stage
        /// through dbLoad, not to the main menu.
        /// </summary>
        public override bool LoadInMenu => false;

        /// <summary>
        /// Loads every file whose lowercased path contains "image" as a Texture2D, then opens the
        /// asset bundle, pulls out both prefabs and unloads the bundle. Must run before any
        /// TruckBehaviour.Start, because Start instantiates truckPrefab.
        /// </summary>
        public void LoadModAssets()
        {
            // Replaces rather than appends, so calling this twice gives one copy of each texture
            // instead of duplicates.
            texture = new List<Texture>();
            // Directory.GetFiles lists only the top level of the assets folder, so images in
            // subfolders are never picked up.
            foreach (string file in Directory.GetFiles(ModLoader.GetModAssetsFolder(this)))
            {
                // The match is on the whole path in lower case, so "Image", "IMAGE" or a folder
                // name containing "image" all pass. The File.Exists test skips entries that have
                // vanished since the listing.
                if (File.Exists(file) && file.ToLower().Contains("image"))
                {
                    byte[] textureBytes = File.ReadAllBytes(file);
                    // The 0×0 size is a placeholder. LoadImage replaces the size and pixels with
                    // those decoded from the file bytes.
                    Texture2D texture2d = new Texture2D(0, 0);
                    //Convert to texture
                    texture2d.LoadImage(textureBytes);
                    // A texture is added even when LoadImage returns false for unreadable bytes,
                    // so the list can hold one entry per matching file whether or not it decoded.
                    texture.Add(texture2d);
                }
            }

            // The bundle name must match the bundle file shipped in the mod's assets. The asset
            // names on the next two lines must match the prefab paths stored inside it.
            assetBundle = LoadAssets.LoadBundle(this, "barkastruckassets");
            truckPrefab = assetBundle.LoadAsset<GameObject>("Barkas_Truck.prefab");
            testPrefab = assetBundle.LoadAsset<GameObject>("prefab.prefab");
            // Unload(false) releases the bundle's own data but keeps the assets already loaded, so
            // truckPrefab and testPrefab stay valid for later Instantiate calls.
            assetBundle.Unload(false);
        }

        /// <summary>
        /// Called by the loader once the item database exists. It loads assets first, then adds
        /// TruckBehaviour to both truck templates. Trucks cloned from a template copy its
        /// components, so each spawned truck then gets its own TruckBehaviour and Start call.
        /// </summary>
        public override void dbLoad()
        {
            // Runs before the components are attached, so truckPrefab is already set by the time
            // any truck's Start clones it.
            LoadModAssets();

            // The null check stops a second TruckBehaviour from being added if dbLoad runs again
            // on the same template. Two behaviours would each build a body and stack models.
            if (itemdatabase.d.gcar09T.GetComponent<TruckBehaviour>() == null)
            {
                itemdatabase.d.gcar09T.AddComponent<TruckBehaviour>();
            }

            // Same guard for the second template, so both variants pick up the body logic exactly
            // once.
            if (itemdatabase.d.gcar09Tfull.GetComponent<TruckBehaviour>() == null)
            {
                itemdatabase.d.gcar09Tfull.AddComponent<TruckBehaviour>();
            }
        }

        /// <summary>
        /// Tells the loader to call dbLoad. Without it the templates never gain TruckBehaviour and
        /// no truck is ever modified.
        /// </summary>
        public override bool LoadInDB => true;

        /// <summary>
        /// Per-truck component. Start picks a body from a seeded draw into randInt (1 to 6 build
        /// something; 0, 7, 8 and 9 leave the truck as it is) and builds it. Update re-applies
        /// visibility, materials and door angles every frame for that same randInt. It has no
        /// effect on a truck that lacks tosaveitemscript, because then randInt stays 0.
        /// </summary>
        public class TruckBehaviour : MonoBehaviour
        {

            /// <summary>
            /// Set only in case 3, and only when the truck has no tankscript yet. It is then handed
            /// to the three tank caps of the cloned Tanker.
            /// </summary>
            tankscript tank;
            /// <summary>
            /// Clone of the gbus02Utanfuto child 10 made in case 3. Update repaints its parts every
            /// frame with the car's material.
            /// </summary>
            public GameObject Tanker;
            /// <summary>
            /// Not assigned anywhere in the shown code.
            /// </summary>
            public GameObject PlatoDoor;
            /// <summary>
            /// Clone of gbus02UtanfutoFull child 9 made in case 4. Update paints it with materials
            /// read from the car each frame.
            /// </summary>
            public GameObject Plato;
            /// <summary>
            /// Clone of gbus02UtanfutoFull child 11 made in case 5. Update paints it and the nested
            /// parts under its child 4 each frame.
            /// </summary>
            public GameObject Katona;


            /// <summary>
            /// Picks the body type: its first Next(0, 10) becomes randInt, so each value from 0 to
            /// 9 is equally likely and 6 of the 10 build a body.
            /// </summary>
            public System.Random random;
            /// <summary>
            /// First paint choice, drawn with Next(0, 3), so 0 to 2. Update's case 1 maps 0 to the
            /// material of car child 8/22, 1 to child 8/3 and 2 to child 8/0.
            /// </summary>
            public int randomMat;
            /// <summary>
            /// Second paint choice, drawn with Next(0, 2), so 0 or 1. Update's case 1 maps 0 to car
            /// child 8/22 and 1 to child 8/3.
            /// </summary>
            public int randomMat2;
            /// <summary>
            /// Drawn with Next(0, 4), so 0 to 3. No shown code reads it.
            /// </summary>
            public int randomMat3;

            /// <summary>
            /// Paint for the truck's main parts. Update resolves it each frame from one of the
            /// car's MeshRenderers, so it follows any repaint of the car.
            /// </summary>
            public Material Mat;
            /// <summary>
            /// Second paint, used only by case 1 for the truck's children 0/1, 0/2, 1/1 and 2/1.
            /// </summary>
            public Material Mat2;
            /// <summary>
            /// Not assigned in the shown code.
            /// </summary>
            public Material Mat3;
            /// <summary>
            /// Seeded like random with +1, so its draws differ from the body draw while staying
            /// fixed for a given truck.
            /// </summary>
            public System.Random randomMatRandom;
            public System.Random randomMatRandom2;
            public System.Random randomMatRandom3;

            /// <summary>
            /// Seeded with offset +2007. Its one draw, Next(0, 5), gives randomMatPaintable a value
            /// from 0 to 4.
            /// </summary>
            public System.Random paintableVariationRandom;
            /// <summary>
            /// Only the value 3 is tested, in Update's case 1, where it overrides both paints with
            /// the material of car child 8/0. That is one chance in five.
            /// </summary>
            public int randomMatPaintable;

            /// <summary>
            /// Seeded with offset +10. No draw is made from it in the shown code.
            /// </summary>
            public System.Random randomTexture;

            /// <summary>
            /// Clone of truckPrefab parented under this truck in cases 1 to 6. Update uses it in
            /// every case, and all six cases paint its child 3, the one part left active in cases 3
            /// to 6.
            /// </summary>
            public GameObject Truck;
            /// <summary>
            /// Runs once per truck. Everything here happens only when the truck has a
            /// tosaveitemscript, because the seeds need its idInSave. Each case edits the car's own
            /// children, clones the truck body and wires doors or tanks; Update relies on the
            /// objects this creates.
            /// </summary>
            public void Start()
            {
                tosaveitemscript toSaveItem;
                // Without a save id there is no seed, so randInt stays 0 and neither Start nor
                // Update changes the truck.
                if (gameObject.TryGetComponent<tosaveitemscript>(out toSaveItem))
                {
                    // Seed = idInSave × world seed, or idInSave × idInSave when the world seed is
                    // 0. For example, id 7 with seed 3 gives 21, and id 7 with seed 0 gives 49.
                    // The same truck in the same world therefore always gets the same body after
                    // reloading. Products beyond int range wrap under C#'s default unchecked
                    // arithmetic, so the seed stays a valid int and stays repeatable.
                    random = new System.Random((toSaveItem.idInSave) * (mainscript.M.seed != 0 ? mainscript.M.seed : toSaveItem.idInSave));
                    // Same base seed plus 1. For id 7 and seed 3 that is 22, which gives a
                    // sequence independent of the body draw.
                    randomMatRandom = new System.Random((toSaveItem.idInSave) *
                        (mainscript.M.seed != 0 ? mainscript.M.seed : toSaveItem.idInSave) + 1);

                    // Offset +5, so the second paint stream differs from the first. For id 7 and
                    // seed 3 the seed is 26.
                    randomMatRandom2 = new System.Random((toSaveItem.idInSave) *
                        (mainscript.M.seed != 0 ? mainscript.M.seed : toSaveItem.idInSave) + 5);

                    // Offset +3. For id 7 and seed 3 the seed is 24.
                    randomMatRandom3 = new System.Random((toSaveItem.idInSave) *
                        (mainscript.M.seed != 0 ? mainscript.M.seed : toSaveItem.idInSave) + 3);

                    // Offset +2007. For id 7 and seed 3 the seed is 2028.
                    paintableVariationRandom = new System.Random((toSaveItem.idInSave) *
                        (mainscript.M.seed != 0 ? mainscript.M.seed : toSaveItem.idInSave) + 2007);
                    randomMatPaintable = paintableVariationRandom.Next(0, 5);

                    // Offset +10. For id 7 and seed 3 the seed is 31.
                    randomTexture = new System.Random((toSaveItem.idInSave) *
                        (mainscript.M.seed != 0 ? mainscript.M.seed : toSaveItem.idInSave) + 10);

                    // Local generator with offset +4. It is not drawn from, so it has no effect on
                    // the result.
                    System.Random randomTexture2 = new System.Random((toSaveItem.idInSave) *
                        (mainscript.M.seed != 0 ? mainscript.M.seed : toSaveItem.idInSave) + 4);
                    // First draws of the three paint streams. Every case from 1 to 6 draws again
                    // below, so the values Update sees are each stream's second draw.
                    randomMat = randomMatRandom.Next(0, 3);
                    randomMat2 = randomMatRandom2.Next(0, 2);
                    randomMat3 = randomMatRandom3.Next(0, 4);
                    // The upper bound of Next is exclusive, so randInt is 0 to 9. Only 1 to 6 have
                    // branches here and in Update, so 0, 7, 8 and 9 (40 percent of trucks) keep
                    // the unmodified truck.
                    randInt = random.Next(0, 10);

                    // Case 1: the truck body with its two hinged parts (Truck children 1 and 2)
                    // left active. Only the sub-parts Truck 5/0 and 5/1 are hidden.
                    if (randInt == 1)
                    {
                        // Every case from 1 to 6 opens with this same block. It moves and resizes
                        // the box collider on car child 5/19 (centre zeroed, size 1.557709 × 1.9 ×
                        // 5.577833), hides car children 8/0, 8/2, 8/22 and 8/24, and moves car
                        // child 8/25 to (0, 0.22, -3.8).
                        gameObject.transform.GetChild(5).GetChild(19).localPosition = new Vector3(-0.003399968f, 0.7629629f, -0.995409f);
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().center = Vector3.zero;
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().size = new Vector3(1.557709f, 1.9f, 5.577833f);
                        // Child 8/0 is hidden here, but Update still reads its MeshRenderer
                        // material every frame. So it serves as the paint source for the body even
                        // though it is not drawn.
                        gameObject.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(24).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(25).localPosition = new Vector3(0f, 0.22f, -3.8f);
                        // Second draw from each paint stream. These are the values Update uses in
                        // case 1.
                        randomMat = randomMatRandom.Next(0, 3);
                        randomMat2 = randomMatRandom2.Next(0, 2);
                        randomMat3 = randomMatRandom3.Next(0, 4);
                        // Instantiates the bundle prefab and parents it at the truck's origin, so
                        // the body moves with the truck.
                        Truck = Instantiate(truckPrefab);
                        Truck.transform.SetParent(gameObject.transform);
                        Truck.transform.localPosition = Vector3.zero;
                        Truck.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
                        tosaveitemscript truckInteract;
                        // The TryGetComponent result is written to a local that nothing reads, so
                        // this line has no effect on the body.
                        Truck.transform.GetChild(1).gameObject.TryGetComponent<tosaveitemscript>(out truckInteract);

                        // Gives Truck child 1 a usablescript built from the one on the gfridge
                        // template's child 0/2, unless the prefab already has one. Limits are then
                        // set so only maxY is open, up to 180. Update's case 1 turns this part
                        // about its local y axis by the component's yRot.
                        if (Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(1).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }

                        // The same setup for Truck child 2. Update applies its yRot with the
                        // opposite sign, so the two parts swing in mirror image.
                        if (Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(2).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }


                        // Hides two sub-parts of Truck child 5 while leaving child 5 itself active
                        // in case 1. Cases 3 to 6 hide child 5 as a whole.
                        Truck.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
                    }

                    // Case 2: the truck body's child 6 variant. Child 6 is switched on and Truck
                    // children 0, 1, 2, 4 and 5 are switched off, so children 3, 6 and any others
                    // left on by the prefab remain.
                    if (randInt == 2)
                    {
                        gameObject.transform.GetChild(5).GetChild(19).localPosition = new Vector3(-0.003399968f, 0.7629629f, -0.995409f);
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().center = Vector3.zero;
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().size = new Vector3(1.557709f, 1.9f, 5.577833f);
                        gameObject.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(24).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(25).localPosition = new Vector3(0f, 0.22f, -3.8f);
                        randomMat = randomMatRandom.Next(0, 3);
                        randomMat2 = randomMatRandom2.Next(0, 2);
                        randomMat3 = randomMatRandom3.Next(0, 4);

                        Truck = Instantiate(truckPrefab);
                        Truck.transform.SetParent(gameObject.transform);
                        Truck.transform.localPosition = Vector3.zero;
                        Truck.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
                        tosaveitemscript truckInteract;
                        Truck.transform.GetChild(1).gameObject.TryGetComponent<tosaveitemscript>(out truckInteract);

                        // This is the only case that activates Truck child 6. All the door wiring
                        // below targets parts under it.
                        Truck.transform.GetChild(6).gameObject.SetActive(true);
                        Truck.transform.GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(1).gameObject.SetActive(false);
                        Truck.transform.GetChild(2).gameObject.SetActive(false);
                        Truck.transform.GetChild(4).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).gameObject.SetActive(false);

                        // Three parts under Truck child 6/3 (children 0, 1 and 3) each get a
                        // usablescript built from the one on the gcar06sunroof template's child
                        // 0/0. Each is pointed at itself as TDoor. Its TstartPos and TendPos come
                        // from a pair of children under 6/3/4: 0 and 1, then 2 and 3, then 4 and
                        // 5.
                        if (Truck.transform.GetChild(6).GetChild(3).GetChild(0).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(6).GetChild(3).GetChild(0).gameObject.CopyComponent(itemdatabase.d.gcar06sunroof.transform.GetChild(0).GetChild(0).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(6).GetChild(3).GetChild(0).gameObject.GetComponent<usablescript>().TDoor = Truck.transform.GetChild(6).GetChild(3).GetChild(0);
                            Truck.transform.GetChild(6).GetChild(3).GetChild(0).gameObject.GetComponent<usablescript>().TendPos = Truck.transform.GetChild(6).GetChild(3).GetChild(4).GetChild(1).transform;
                            Truck.transform.GetChild(6).GetChild(3).GetChild(0).gameObject.GetComponent<usablescript>().TstartPos = Truck.transform.GetChild(6).GetChild(3).GetChild(4).GetChild(0).transform;
                        }

                        // Second movable part. It uses markers 6/3/4 children 2 (start) and 3
                        // (end). Reordering those children in the prefab would swap its travel.
                        if (Truck.transform.GetChild(6).GetChild(3).GetChild(1).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(6).GetChild(3).GetChild(1).gameObject.CopyComponent(itemdatabase.d.gcar06sunroof.transform.GetChild(0).GetChild(0).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(6).GetChild(3).GetChild(1).gameObject.GetComponent<usablescript>().TDoor = Truck.transform.GetChild(6).GetChild(3).GetChild(1);
                            Truck.transform.GetChild(6).GetChild(3).GetChild(1).gameObject.GetComponent<usablescript>().TendPos = Truck.transform.GetChild(6).GetChild(3).GetChild(4).GetChild(3).transform;
                            Truck.transform.GetChild(6).GetChild(3).GetChild(1).gameObject.GetComponent<usablescript>().TstartPos = Truck.transform.GetChild(6).GetChild(3).GetChild(4).GetChild(2).transform;
                        }

                        // Third movable part, with markers 6/3/4 children 4 (start) and 5 (end).
                        // Child 6/3/2 gets no component and only receives paint in Update.
                        if (Truck.transform.GetChild(6).GetChild(3).GetChild(3).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(6).GetChild(3).GetChild(3).gameObject.CopyComponent(itemdatabase.d.gcar06sunroof.transform.GetChild(0).GetChild(0).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(6).GetChild(3).GetChild(3).gameObject.GetComponent<usablescript>().TDoor = Truck.transform.GetChild(6).GetChild(3).GetChild(3);
                            Truck.transform.GetChild(6).GetChild(3).GetChild(3).gameObject.GetComponent<usablescript>().TendPos = Truck.transform.GetChild(6).GetChild(3).GetChild(4).GetChild(5).transform;
                            Truck.transform.GetChild(6).GetChild(3).GetChild(3).gameObject.GetComponent<usablescript>().TstartPos = Truck.transform.GetChild(6).GetChild(3).GetChild(4).GetChild(4).transform;

                        }

                        // Truck child 6/2 gets a usablescript from the fridge template with X
                        // limits -90 to 0 and Y fixed at 0. Update turns the part about its local
                        // y axis by the component's xRot.
                        if (Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(6).GetChild(2).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().minX = -90f;
                            Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().maxY = 0f;
                        }
                    }

                    // Case 3: a tank body cloned from gbus02Utanfuto child 10. A tankscript is
                    // attached to this truck and given to the clone's three tank caps. The bundle
                    // truck is then stripped down to its child 3.
                    if (randInt == 3)
                    {
                        // The clone keeps its source's active state, since, unlike cases 4 and 5,
                        // nothing here calls SetActive(true) on it. Its offset (0, -0.2, -1.4)
                        // places it on the truck's frame in local space.
                        Tanker = Instantiate(itemdatabase.d.gbus02Utanfuto.transform.GetChild(10).gameObject);
                        Tanker.transform.SetParent(gameObject.transform);
                        Tanker.transform.localPosition = new Vector3(0f, -0.2f, -1.4f);
                        Tanker.transform.localEulerAngles = Vector3.zero;
                        // newTank refers to the tankscript on the gcar01 template itself, not a
                        // copy, so it is only read, as the pattern for this truck's tank.
                        tankscript newTank = itemdatabase.d.gcar01.GetComponent<tankscript>();

                        // Builds this truck's own tankscript from the gcar01 one and sets its
                        // F.maxC to 900, only when none exists. If a tankscript was already
                        // present, the tank field stays null and the caps below receive null.
                        if (gameObject.GetComponent<tankscript>() == null)
                        {
                            tank = gameObject.CopyComponent(newTank);
                            tank.F.maxC = 900f;
                        }

                        // All three caps (Tanker children 10/0, 8/0 and 11/0) point at the same
                        // tankscript, so filling or draining through any of them acts on one
                        // shared tank.
                        Tanker.transform.GetChild(10).GetChild(0).gameObject.GetComponent<tankcapscript>().Tank = tank;
                        Tanker.transform.GetChild(8).GetChild(0).gameObject.GetComponent<tankcapscript>().Tank = tank;
                        Tanker.transform.GetChild(11).GetChild(0).gameObject.GetComponent<tankcapscript>().Tank = tank;
                        gameObject.transform.GetChild(5).GetChild(19).localPosition = new Vector3(-0.003399968f, 0.7629629f, -0.995409f);
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().center = Vector3.zero;
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().size = new Vector3(1.557709f, 1.9f, 5.577833f);
                        gameObject.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(24).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(25).localPosition = new Vector3(0f, 0.22f, -3.8f);
                        randomMat = randomMatRandom.Next(0, 3);
                        randomMat2 = randomMatRandom2.Next(0, 2);
                        randomMat3 = randomMatRandom3.Next(0, 4);
                        // The bundle truck is still cloned here even though most of it is switched
                        // off below. Update paints its child 3 and reads its child 6/2 in this
                        // case.
                        Truck = Instantiate(truckPrefab);
                        Truck.transform.SetParent(gameObject.transform);
                        Truck.transform.localPosition = Vector3.zero;
                        Truck.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
                        tosaveitemscript truckInteract;
                        Truck.transform.GetChild(1).gameObject.TryGetComponent<tosaveitemscript>(out truckInteract);

                        // Door components are added as in case 1, although Truck children 1 and 2
                        // are switched off a few lines further on. So they exist on the body but
                        // are not active.
                        if (Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(1).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }

                        if (Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(2).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }


                        Truck.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);

                        // Hides every listed Truck child except 3, leaving child 3 as the only
                        // part of the bundle body in view under the tank.
                        Truck.transform.GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(1).gameObject.SetActive(false);
                        Truck.transform.GetChild(2).gameObject.SetActive(false);
                        Truck.transform.GetChild(4).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).gameObject.SetActive(false);
                        Truck.transform.GetChild(6).gameObject.SetActive(false);
                        Truck.transform.GetChild(7).gameObject.SetActive(false);
                    }

                    // Case 4: a Plato body cloned from gbus02UtanfutoFull child 9, forced active
                    // and offset to (0, -0.15, -0.9), with the bundle truck reduced to child 3 as
                    // in case 3.
                    if (randInt == 4)
                    {
                        Plato = Instantiate(itemdatabase.d.gbus02UtanfutoFull.transform.GetChild(9).gameObject);
                        Plato.transform.SetParent(gameObject.transform);
                        Plato.transform.localPosition = new Vector3(0f, -0.15f, -0.9f);
                        Plato.transform.localEulerAngles = Vector3.zero;
                        // Activated explicitly, so the clone shows even when its source child in
                        // the template is inactive.
                        Plato.gameObject.SetActive(true);

                        gameObject.transform.GetChild(5).GetChild(19).localPosition = new Vector3(-0.003399968f, 0.7629629f, -0.995409f);
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().center = Vector3.zero;
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().size = new Vector3(1.557709f, 1.9f, 5.577833f);
                        gameObject.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(24).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(25).localPosition = new Vector3(0f, 0.22f, -3.8f);
                        // These draws only advance the paint streams. Update's case 4 does not
                        // read randomMat, randomMat2 or randomMat3.
                        randomMat = randomMatRandom.Next(0, 3);
                        randomMat2 = randomMatRandom2.Next(0, 2);
                        randomMat3 = randomMatRandom3.Next(0, 4);
                        Truck = Instantiate(truckPrefab);
                        Truck.transform.SetParent(gameObject.transform);
                        Truck.transform.localPosition = Vector3.zero;
                        Truck.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
                        tosaveitemscript truckInteract;
                        Truck.transform.GetChild(1).gameObject.TryGetComponent<tosaveitemscript>(out truckInteract);

                        if (Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(1).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }

                        if (Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(2).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }


                        Truck.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);

                        Truck.transform.GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(1).gameObject.SetActive(false);
                        Truck.transform.GetChild(2).gameObject.SetActive(false);
                        Truck.transform.GetChild(4).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).gameObject.SetActive(false);
                        Truck.transform.GetChild(6).gameObject.SetActive(false);
                        Truck.transform.GetChild(7).gameObject.SetActive(false);
                    }

                    // Case 5: a Katona body cloned from gbus02UtanfutoFull child 11, placed and
                    // activated like Plato in case 4. The truck is reduced to child 3 in the same
                    // way.
                    if (randInt == 5)
                    {
                        // Update's case 5 reaches into this clone's child 4, children 33 to 40. A
                        // template with a different child layout makes GetChild throw there on
                        // every frame.
                        Katona = Instantiate(itemdatabase.d.gbus02UtanfutoFull.transform.GetChild(11).gameObject);
                        Katona.transform.SetParent(gameObject.transform);
                        Katona.transform.localPosition = new Vector3(0f, -0.15f, -0.9f);
                        Katona.transform.localEulerAngles = Vector3.zero;
                        Katona.gameObject.SetActive(true);

                        gameObject.transform.GetChild(5).GetChild(19).localPosition = new Vector3(-0.003399968f, 0.7629629f, -0.995409f);
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().center = Vector3.zero;
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().size = new Vector3(1.557709f, 1.9f, 5.577833f);
                        gameObject.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(24).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(25).localPosition = new Vector3(0f, 0.22f, -3.8f);
                        randomMat = randomMatRandom.Next(0, 3);
                        randomMat2 = randomMatRandom2.Next(0, 2);
                        randomMat3 = randomMatRandom3.Next(0, 4);
                        Truck = Instantiate(truckPrefab);
                        Truck.transform.SetParent(gameObject.transform);
                        Truck.transform.localPosition = Vector3.zero;
                        Truck.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
                        tosaveitemscript truckInteract;
                        Truck.transform.GetChild(1).gameObject.TryGetComponent<tosaveitemscript>(out truckInteract);

                        if (Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(1).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }

                        if (Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(2).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }


                        Truck.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);

                        Truck.transform.GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(1).gameObject.SetActive(false);
                        Truck.transform.GetChild(2).gameObject.SetActive(false);
                        Truck.transform.GetChild(4).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).gameObject.SetActive(false);
                        Truck.transform.GetChild(6).gameObject.SetActive(false);
                        Truck.transform.GetChild(7).gameObject.SetActive(false);
                    }
                    // Case 6: no extra body. The truck gets the shared car edits and a bundle body
                    // with everything except child 3 hidden, leaving a plain open bed.
                    if (randInt == 6)
                    {
                        gameObject.transform.GetChild(5).GetChild(19).localPosition = new Vector3(-0.003399968f, 0.7629629f, -0.995409f);
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().center = Vector3.zero;
                        gameObject.transform.GetChild(5).GetChild(19).gameObject.GetComponent<BoxCollider>().size = new Vector3(1.557709f, 1.9f, 5.577833f);
                        gameObject.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(24).gameObject.SetActive(false);
                        gameObject.transform.GetChild(8).GetChild(25).localPosition = new Vector3(0f, 0.22f, -3.8f);
                        randomMat = randomMatRandom.Next(0, 3);
                        randomMat2 = randomMatRandom2.Next(0, 2);
                        randomMat3 = randomMatRandom3.Next(0, 4);
                        // Cloned even here because Update paints Truck child 3 and sets the angle
                        // of Truck child 6/2 in this case too.
                        Truck = Instantiate(truckPrefab);
                        Truck.transform.SetParent(gameObject.transform);
                        Truck.transform.localPosition = Vector3.zero;
                        Truck.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
                        tosaveitemscript truckInteract;
                        Truck.transform.GetChild(1).gameObject.TryGetComponent<tosaveitemscript>(out truckInteract);

                        if (Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(1).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }

                        if (Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>() == null)
                        {
                            Truck.transform.GetChild(2).gameObject.CopyComponent(itemdatabase.d.gfridge.transform.GetChild(0).GetChild(2).gameObject.GetComponent<usablescript>());
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().minY = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxX = 0f;
                            Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().maxY = 180f;
                        }


                        Truck.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);

                        // The same hide list as cases 3 to 5, so child 3 is again the only visible
                        // part of the body.
                        Truck.transform.GetChild(0).gameObject.SetActive(false);
                        Truck.transform.GetChild(1).gameObject.SetActive(false);
                        Truck.transform.GetChild(2).gameObject.SetActive(false);
                        Truck.transform.GetChild(4).gameObject.SetActive(false);
                        Truck.transform.GetChild(5).gameObject.SetActive(false);
                        Truck.transform.GetChild(6).gameObject.SetActive(false);
                        Truck.transform.GetChild(7).gameObject.SetActive(false);
                    }
                }
            }

            /// <summary>
            /// Runs every frame and does nothing unless randInt is 1 to 6. Each case first re-hides
            /// car children (8/2, 8/22, the four under 8/25/0, and four or eight children of car
            /// child 4). Because this repeats every frame, any of them that become active again are
            /// switched off by the next frame. Each case then copies materials from the car onto
            /// the added parts and applies door angles.
            /// </summary>
            public void Update()
            {
                // Case 1 paint rules: Mat comes from randomMat and Mat2 from randomMat2, unless
                // randomMatPaintable is 3, which makes both the material of car child 8/0.
                if (randInt == 1)
                {

                    // Each case lists the same SetActive(false) calls twice in a row. The second
                    // pass changes nothing once the first has run.
                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    // Four children of car child 4 (197, 198, 201 and 202) are hidden in every
                    // case. Cases 3 to 6 also hide 195, 196, 199 and 200.
                    gameObject.transform.GetChild(4).GetChild(197).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(198).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(201).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(202).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);


                    // Example: randomMat 0 takes car child 8/22's material, 1 takes child 8/3's
                    // and 2 takes child 8/0's. The test for 3 is never true because randomMat
                    // comes from Next(0, 3).
                    if (randomMat == 0)
                    {
                        Mat = gameObject.transform.GetChild(8).GetChild(22).gameObject.GetComponent<MeshRenderer>().material;
                    }

                    if (randomMat == 1)
                    {
                        Mat = gameObject.transform.GetChild(8).GetChild(3).gameObject.GetComponent<MeshRenderer>().material;
                    }

                    if (randomMat == 2)
                    {
                        Mat = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    }

                    if (randomMat == 3)
                    {
                        Mat = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    }

                    // randomMat2 comes from Next(0, 2), so only the 0 branch (car child 8/22) and
                    // the 1 branch (car child 8/3) apply. The test for 2 is never true.
                    if (randomMat2 == 0)
                    {
                        Mat2 = gameObject.transform.GetChild(8).GetChild(22).gameObject.GetComponent<MeshRenderer>().material;
                    }

                    if (randomMat2 == 1)
                    {
                        Mat2 = gameObject.transform.GetChild(8).GetChild(3).gameObject.GetComponent<MeshRenderer>().material;
                    }

                    if (randomMat2 == 2)
                    {
                        Mat2 = gameObject.transform.GetChild(8).GetChild(3).gameObject.GetComponent<MeshRenderer>().material;
                    }

                    // Truck child 1 is turned to the yRot of its usablescript, and child 2 to the
                    // negative of its own, so their rotations are mirrored. Both components were
                    // added or found in Start, and GetComponent here throws if either is missing.
                    Truck.transform.GetChild(1).localEulerAngles = new Vector3(0f, Truck.transform.GetChild(1).gameObject.GetComponent<usablescript>().yRot, 0f);
                    Truck.transform.GetChild(2).localEulerAngles = new Vector3(0f, -Truck.transform.GetChild(2).gameObject.GetComponent<usablescript>().yRot, 0f);

                    // Override checked after both paints are chosen. With randomMatPaintable 3 the
                    // randomMat choices are ignored and every Mat and Mat2 target below takes car
                    // child 8/0's material.
                    if (randomMatPaintable == 3)
                    {
                        Mat = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                        Mat2 = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    }
                    // Truck child 3 always takes car child 8/0's material, in this case and in
                    // cases 2 to 6, whatever the paint draws say.
                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = 
                        gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    // Mat goes to the first sub-part of Truck children 0, 1 and 2 and to both
                    // sub-parts of child 3. Mat2 goes to the remaining sub-parts of 0, 1 and 2.
                    // Since Mat and Mat2 are re-read from the car each frame, repainting the car
                    // shows up on the body on the next frame.
                    Truck.transform.GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat2;
                    Truck.transform.GetChild(0).GetChild(2).gameObject.GetComponent<MeshRenderer>().material = Mat2;
                    Truck.transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(1).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat2;
                    Truck.transform.GetChild(2).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat2;
                    Truck.transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                }

                // Case 2 ignores the randomMat draws. Mat is always car child 8/0's material, and
                // the parts under Truck child 6 take materials from car children 8/2, 8/7 and 8/9.
                if (randInt == 2)
                {
                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    gameObject.transform.GetChild(4).GetChild(197).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(198).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(201).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(202).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    // Read each frame, so the body under child 6 follows the car's current paint
                    // on child 8/0.
                    Mat = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;

                    // The same assignment to Truck child 3 is repeated at the end of the case. The
                    // second write sets the same material and changes nothing.
                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    // Within Truck child 6, sub-part 0/0 and 2/0 get the car's child 8/0 paint.
                    // Sub-parts 0/1, 2/3 and 2/4 and all the parts under 6/3 take child 8/9's
                    // material. 2/1 and 2/2 take child 8/2's, and 2/5 and the five children of 6/1
                    // take child 8/7's.
                    Truck.transform.GetChild(6).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(6).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(2).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(6).GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(2).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(2).GetChild(2).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(2).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(2).GetChild(3).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(2).GetChild(4).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(2).GetChild(5).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(7).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(7).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(1).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(7).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(1).GetChild(2).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(7).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(1).GetChild(3).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(7).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(1).GetChild(4).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(7).gameObject.GetComponent<MeshRenderer>().material;
                    // These eight targets are the two sub-parts of each of 6/3 children 0 to 3,
                    // covering the three parts with sunroof-based components plus 6/3/2, which has
                    // none.
                    Truck.transform.GetChild(6).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(3).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(3).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(3).GetChild(1).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(3).GetChild(2).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(3).GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(3).GetChild(3).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(6).GetChild(3).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(9).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    // Rotates Truck child 6/2 about its local y axis by the xRot of its
                    // usablescript, whose X limits Start set to -90 to 0.
                    Truck.transform.GetChild(6).GetChild(2).localEulerAngles = new Vector3(0f, Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().xRot,
                        0f);
                }

                // Case 3 paints the Tanker's shell and caps with car child 8/0's material and
                // re-links the car's Tank reference every frame.
                if (randInt == 3)
                {
                    // Read before the hides below. The material reference stays usable even though
                    // child 8/0 was hidden in Start.
                    Mat = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;

                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    gameObject.transform.GetChild(4).GetChild(197).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(198).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(201).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(202).gameObject.SetActive(
                        false);

                    // Cases 3 to 6 also hide children 195, 196, 199 and 200 of car child 4, in
                    // addition to the four hidden in every case.
                    gameObject.transform.GetChild(4).GetChild(195).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(196).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(200).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(199).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    // Every listed Tanker part (children 0 to 3 and sub-parts 1 to 3 of children
                    // 10 and 11) takes the same Mat. Sub-part 0 of children 10 and 11 holds the
                    // tank caps wired in Start and is not repainted.
                    Tanker.transform.GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(2).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(3).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(10).GetChild(2).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(10).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(10).GetChild(3).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(11).GetChild(2).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(11).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Tanker.transform.GetChild(11).GetChild(3).gameObject.GetComponent<MeshRenderer>().material = Mat;


                    // Truck child 3 and its two sub-parts get the car's paint, as in every other
                    // case.
                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    

                    // This reads a usablescript on Truck child 6/2. Start adds one to that part
                    // only in case 2, so in this case the component must come from the prefab
                    // itself.
                    Truck.transform.GetChild(6).GetChild(2).localEulerAngles = new Vector3(0f, Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().xRot,
                        0f);

                    // Sets the carscript's Tank each frame to the tankscript on car child 6/15/2.
                    // If that object has no tankscript, GetComponent yields null and Tank is
                    // cleared.
                    if (gameObject.transform.GetChild(6).GetChild(15).GetChild(2) != null)
                    {
                        gameObject.GetComponent<carscript>().Tank = gameObject.transform.GetChild(6).GetChild(15).GetChild(2).gameObject.GetComponent<tankscript>();
                    }

                    // Tests the same child as the branch above with the opposite condition, so
                    // exactly one of the two assignments runs each frame.
                    if (gameObject.transform.GetChild(6).GetChild(15).GetChild(2) == null)
                    {
                        gameObject.GetComponent<carscript>().Tank = null;
                    }
                }

                // Case 4 paints the Plato clone from two car materials: Mat from child 8/0 for its
                // child 0 and one nested part, and Mat4 from child 8/2 for its children 1 and 2.
                if (randInt == 4)
                {
                    

                    Mat = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    // Mat4 is a local, read each frame from car child 8/2 before that child is
                    // hidden again a few lines down.
                    Material Mat4 = gameObject.transform.GetChild(8).GetChild(2).gameObject.GetComponent<MeshRenderer>().material;

                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);

                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    gameObject.transform.GetChild(4).GetChild(197).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(198).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(201).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(202).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(4).GetChild(195).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(196).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(200).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(199).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    // Plato children 1 and 2 share Mat4 while child 0 follows the main paint, so
                    // the clone shows the car's two-tone scheme.
                    Plato.transform.GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Plato.transform.GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    Plato.transform.GetChild(2).gameObject.GetComponent<MeshRenderer>().material = Mat4;

                    // Paints the part under Plato child 4/2/0/1 with Mat. GetChild throws if the
                    // clone's hierarchy is shorter than this path.
                    if (Plato.transform.GetChild(4).GetChild(2).gameObject != null)
                    {
                        Plato.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    }

                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;

                    // Same per-frame Tank hand-off as case 3, using car child 6/15/2.
                    if (gameObject.transform.GetChild(6).GetChild(15).GetChild(2) != null)
                    {
                        gameObject.GetComponent<carscript>().Tank = gameObject.transform.GetChild(6).GetChild(15).GetChild(2).gameObject.GetComponent<tankscript>();
                    }

                    if (gameObject.transform.GetChild(6).GetChild(15).GetChild(2) == null)
                    {
                        gameObject.GetComponent<carscript>().Tank = null;
                    }

                    // A repeat of the assignment to Truck child 3 made a few lines above, with the
                    // same value.
                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;

                    Truck.transform.GetChild(6).GetChild(2).localEulerAngles = new Vector3(0f, Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().xRot,
                        0f);
                }

                // Case 5 hides the car's parts, re-links the Tank, and paints the Katona clone and
                // eight nested groups under its child 4, with Mat from car child 8/0 and Mat4 from
                // child 8/2.
                if (randInt == 5)
                {
                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);

                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    gameObject.transform.GetChild(4).GetChild(197).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(198).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(201).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(202).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(4).GetChild(195).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(196).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(200).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(199).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    // The Tank hand-off runs before the painting here, but it depends only on car
                    // child 6/15/2, so the order does not change the result.
                    if (gameObject.transform.GetChild(6).GetChild(15).GetChild(2) != null)
                    {
                        gameObject.GetComponent<carscript>().Tank = gameObject.transform.GetChild(6).GetChild(15).GetChild(2).gameObject.GetComponent<tankscript>();
                    }

                    if (gameObject.transform.GetChild(6).GetChild(15).GetChild(2) == null)
                    {
                        gameObject.GetComponent<carscript>().Tank = null;
                    }

                    Mat = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    // Read after car child 8/2 was hidden above. Reading a renderer's material
                    // does not depend on the object being active.
                    Material Mat4 = gameObject.transform.GetChild(8).GetChild(2).gameObject.GetComponent<MeshRenderer>().material;

                    // Katona child 0 takes the main paint and children 1 to 3 the secondary one.
                    Katona.transform.GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Katona.transform.GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    Katona.transform.GetChild(2).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    Katona.transform.GetChild(3).gameObject.GetComponent<MeshRenderer>().material = Mat4;

                    // Children 33 and 34 of Katona child 4 each get Mat on one nested part, at
                    // different depths (…2/0/1 and …2/0). Children 35 to 40 each have a pair under
                    // 2/0/0: child 1 takes Mat and child 0 takes Mat4.
                    if (Katona.transform.GetChild(4).GetChild(33).GetChild(2).gameObject != null)
                    {
                        Katona.transform.GetChild(4).GetChild(33).GetChild(2).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    }

                    if (Katona.transform.GetChild(4).GetChild(34).GetChild(2).gameObject != null)
                    {
                        Katona.transform.GetChild(4).GetChild(34).GetChild(2).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    }

                    if (Katona.transform.GetChild(4).GetChild(35).GetChild(2).gameObject != null)
                    {
                        // For each of children 35 to 40, sub-part 1 under 2/0/0 gets Mat and
                        // sub-part 0 gets Mat4, giving every repeated piece the same two-tone
                        // split.
                        Katona.transform.GetChild(4).GetChild(35).GetChild(2).GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                        Katona.transform.GetChild(4).GetChild(35).GetChild(2).GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    }

                    if (Katona.transform.GetChild(4).GetChild(36).GetChild(2).gameObject != null)
                    {
                        Katona.transform.GetChild(4).GetChild(36).GetChild(2).GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                        Katona.transform.GetChild(4).GetChild(36).GetChild(2).GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    }

                    if (Katona.transform.GetChild(4).GetChild(37).GetChild(2).gameObject != null)
                    {
                        Katona.transform.GetChild(4).GetChild(37).GetChild(2).GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                        Katona.transform.GetChild(4).GetChild(37).GetChild(2).GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    }

                    if (Katona.transform.GetChild(4).GetChild(38).GetChild(2).gameObject != null)
                    {
                        Katona.transform.GetChild(4).GetChild(38).GetChild(2).GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                        Katona.transform.GetChild(4).GetChild(38).GetChild(2).GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    }

                    if (Katona.transform.GetChild(4).GetChild(39).GetChild(2).gameObject != null)
                    {
                        Katona.transform.GetChild(4).GetChild(39).GetChild(2).GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                        Katona.transform.GetChild(4).GetChild(39).GetChild(2).GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    }

                    if (Katona.transform.GetChild(4).GetChild(40).GetChild(2).gameObject != null)
                    {
                        Katona.transform.GetChild(4).GetChild(40).GetChild(2).GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;
                        Katona.transform.GetChild(4).GetChild(40).GetChild(2).GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat4;
                    }

                    // Truck child 3 and its two sub-parts follow the car's paint, as in every
                    // case.
                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = Mat;
                    Truck.transform.GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = Mat;

                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;

                    // Same rotation of Truck child 6/2 as in cases 2 to 4. It requires a
                    // usablescript on that part in the prefab, since Start adds one only in case
                    // 2.
                    Truck.transform.GetChild(6).GetChild(2).localEulerAngles = new Vector3(0f, Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().xRot,
                        0f);
                }

                // Case 6 only hides the car's parts and paints the remaining bundle part, Truck
                // child 3, from car child 8/0. No random paint choice is used.
                if (randInt == 6)
                {
                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    gameObject.transform.GetChild(4).GetChild(197).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(198).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(201).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(202).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(4).GetChild(195).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(196).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(200).gameObject.SetActive(
                        false);
                    gameObject.transform.GetChild(4).GetChild(199).gameObject.SetActive(
                        false);

                    gameObject.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(22).gameObject.SetActive(false);


                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(6).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(7).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(8).gameObject.SetActive(false);
                    gameObject.transform.GetChild(8).GetChild(25).GetChild(0).GetChild(9).gameObject.SetActive(false);

                    // Unlike the other cases, child 3's two sub-parts read car child 8/0's
                    // material directly instead of through Mat. The result is the same.
                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;
                    Truck.transform.GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;

                    Truck.transform.GetChild(3).GetComponent<MeshRenderer>().material = gameObject.transform.GetChild(8).GetChild(0).gameObject.GetComponent<MeshRenderer>().material;

                    // Applies the usablescript xRot of Truck child 6/2 as a y-axis angle, as in
                    // cases 2 to 5.
                    Truck.transform.GetChild(6).GetChild(2).localEulerAngles = new Vector3(0f, Truck.transform.GetChild(6).GetChild(2).gameObject.GetComponent<usablescript>().xRot,
                        0f);
                }

            }

            /// <summary>
            /// Body choice from 0 to 9, set once in Start and read by Update every frame. Any value
            /// outside 1 to 6, including the default 0 for trucks without a save id, leaves the
            /// truck unchanged.
            /// </summary>
            public int randInt;
        }
    }
}
