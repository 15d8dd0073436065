/*
 * Registers the game's four scene builders with Engine and defines how each one is built.
 * Engine.Load runs a builder while its building flag is set, so every object and behaviour made
 * here stays asleep until the builder returns. After that, Load wakes the objects that are active.
 * Bare and Bares make placeholder objects, and each builder wires them into the public fields of
 * the behaviours that use them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's four scenes in build order, each built as its scene file would: only the objects the
/// scripts use, with their behaviours and public fields.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // The order sets build indices 0 to 3, which Application.LoadLevel uses. Calling Register
        // again, as each test does, replaces the builders by name and adds no duplicates.
        Engine.AddScene("Loading", BuildLoading);
        Engine.AddScene("MainMenu", BuildMainMenu);
        Engine.AddScene("Scene1", BuildScene1);
        Engine.AddScene("Garage", BuildGarage);
    }

    /// <summary>
    /// Returns the component so the caller can set its fields at once. The GameObject constructor
    /// has already given the object a Transform.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// During a build, SetActive only records the flag, so an inactive object fires no OnDisable
    /// and is simply skipped when Load wakes the active ones.
    /// </summary>
    static GameObject Bare(string name, bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    static GameObject[] Bares(string prefix, int count, bool active = true)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names count from 1, so Bares("LVL", 20) gives LVL1 to LVL20, which matches the
            // 1-based level numbers in "click MainMenu.LVL" commands.
            objects[i] = Bare(prefix + (i + 1), active);
        }
        return objects;
    }

    static void BuildLoading()
    {
        Add<Loading>("Loading");
    }

    static void BuildMainMenu()
    {
        var menu = Add<MainMenu>("MainMenu");
        menu.levels = Bares("LVL", 20);
        foreach (var level in menu.levels)
        {
            level.AddComponent<Button>();
        }
        menu.SettingButton = Bare("SettingButton");
        menu.loadingSplash = Bare("LoadingSplash", false);
        Add<AdsScript>("AdsScript");
        Add<demoTest>("demoTest");
    }

    static void BuildGarage()
    {
        var cars = Bares("Car", 3);
        var select = Add<SelectCar>("SelectCar");
        select.car = cars;
        select.selectButton = Bare("SelectButton");
        select.selectButton.AddComponent<Button>();
        select.lockedText = Bare("LockedText");
        select.additionalText = Bare("AdditionalText");
        select.btnAdCar2 = Bare("BtnAdCar2");
        select.btnAdCar3 = Bare("BtnAdCar3");
        Add<CarSelected>("CarSelected");
        Add<GotoHome>("GotoHome");
    }

    static void BuildScene1()
    {
        // ShowCar comes first: its Start switches the cars before GotoJump's Start looks them up.
        var show = Add<ShowCar>("ShowCar");
        var failPanel = Bare("FailPanel", false);
        var cars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Only the first car, named Rover, starts active. Rover1 and Rover2 stay asleep until
            // something activates them.
            cars[i] = Bare(i == 0 ? "Rover" : "Rover" + i, i == 0);
            cars[i].tag = "Car";
            cars[i].AddComponent<Rigidbody>();
            cars[i].AddComponent<Collider>();
            cars[i].AddComponent<RCC_CarControllerV3>();
            // All three cars' fallinwater behaviours share the single inactive FailPanel.
            cars[i].AddComponent<fallinwater>().failpanel = failPanel;
        }
        var rccCams = Bares("rcccam", 3);
        // Only the first camera stays active, matching the one active car.
        rccCams[1].SetActive(false);
        rccCams[2].SetActive(false);
        show.car1 = cars[0];
        show.car2 = cars[1];
        show.car3 = cars[2];
        show.rccMainCamera1 = rccCams[0];
        show.rccMainCamera2 = rccCams[1];
        show.rccMainCamera3 = rccCams[2];
        show.mainCanvas = Bare("Canvas");
        show.mainCanvas.AddComponent<RCC_DashboardInputs>();

        var mission = Add<MissionGamePlay>("LogicMission");
        // All 20 checkpoints start inactive.
        mission.positions = Bares("Checkpoint", 20, false);
        for (int i = 0; i < 20; i++)
        {
            // The checkpoints lie on a 5-by-4 grid: x = 40 × (i mod 5) and z = 60 × (i div 5 + 1).
            // For example, i = 6 gives (40, 0, 120).
            mission.positions[i].transform.position = new Vector3(40 * (i % 5), 0, 60 * (i / 5 + 1));
            mission.positions[i].AddComponent<Collider>();
            mission.positions[i].AddComponent<MissionCleared>();
        }
        mission.arrow = Bares("Arrow", 3);
        mission.arrow[0].AddComponent<PointerLookAt>();
        mission.lightsOffDayMode = Bares("DayLight", 12);
        mission.lightsOffNightMode = Bares("NightLight", 12);
        mission.lightButton = Bare("LightButton");
        mission.missionPanel = Bare("MissionPanel", false);
        mission.missionPanel.AddComponent<LevelCompleteAds>();
        mission.loosePanel = Bare("LoosePanel", false);
        mission.loosePanel.AddComponent<LevelFailAds>();
        mission.dayTime = new Material("DaySkybox");
        mission.nightTime = new Material("NightSkybox");

        Add<Text>("FinishTimeText");
        Add<Light>("Directional light");
        Bare("HaloPoint");
        Bare("LoadingSplash");

        var jump = Add<GotoJump>("JumpPoints");
        jump.gameObject.AddComponent<Collider>();
        jump.spawnPositions = Bares("SpawnPoint", 12);
        for (int i = 0; i < 12; i++)
        {
            // The spawn points lie 100 apart along x, at y 5 and z −50. For example, SpawnPoint3
            // (i = 2) is at (200, 5, −50).
            jump.spawnPositions[i].transform.position = new Vector3(100 * i, 5, -50);
        }
        var timer = jump.gameObject.AddComponent<LevelTimer>();
        // The timer's fail panel is the same object as the mission's LoosePanel.
        timer.levelFail = mission.loosePanel;
        timer.timeText = Add<Text>("TimerText");

        var change = Add<ChangeCamera>("ChangeCamera");
        var cams = Bares("cam", 3, false);
        change.cam1 = cams[0];
        change.cam2 = cams[1];
        change.cam3 = cams[2];
        change.rcccam1 = rccCams[0];
        change.rcccam2 = rccCams[1];
        change.rcccam3 = rccCams[2];
        // The remaining public fields are the cars' meshes and wheels.
        foreach (var field in typeof(ChangeCamera).GetFields())
        {
            // Only GameObject fields that are still null get a new object named after the field,
            // each carrying a MeshRenderer. The cam and rcccam fields must therefore be set before
            // this loop, or they would be filled with these placeholders too.
            if (field.FieldType == typeof(GameObject) && field.GetValue(change) == null)
            {
                field.SetValue(change, Add<MeshRenderer>(field.Name).gameObject);
            }
        }

        // Water has a collider and the tag "fail", and the enter command finds it by that name.
        Add<Collider>("Water").gameObject.tag = "fail";

        Add<SettingScript>("SettingScript").settingPanel = Bare("SettingPanel", false);
        Add<PauseMenu>("PauseMenu");
        // This GotoHome gets a PausePanel; the one in Garage does not.
        Add<GotoHome>("GotoHome").PausePanel = Bare("PausePanel", false);
        Add<BackButton>("BackButton");
    }
}
