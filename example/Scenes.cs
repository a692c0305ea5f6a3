/*
 * Builds in code the objects that the game's scripts expect to find in scenes and prefabs. Setup
 * makes the car and traffic prefabs once and hands Build to Engine. Build makes a GameContext and
 * SoundManager for every scene, then either the garage panels or the run objects. Panel, Fill and
 * Child use reflection so that each script's public UI fields become child objects named after the
 * fields. Commands that look objects up by name rely on those names.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the prefabs and the two scenes as the engine would load them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Fill only fills fields whose type is exactly one of these. A field of any other type, such
    /// as Rigidbody or Vector3, is left for the builder to set or keeps its default.
    /// </summary>
    static Type[] uiTypes = { typeof(GameObject), typeof(Transform), typeof(Camera), typeof(Button), typeof(Image), typeof(Text) };

    /// <summary>
    /// Holds the car prefabs as their PlayShare, in the order of GameData's tables (Sedan, Sport,
    /// Moto), so a prefab's index and the car's id match.
    /// </summary>
    public static PlayShare[] cars;
    public static GameObject[] ais;

    /// <summary>
    /// Builds the prefabs, which belong to no scene, and hands the engine the scene builder.
    /// </summary>
    public static void Setup()
    {
        // The work is done only once; a later call keeps the first prefabs and builder.
        if (cars != null)
        {
            return;
        }
        cars = new PlayShare[] { Car("Sedan", false), Car("Sport", false), Car("Moto", true) };
        GameObject traffic = new GameObject("Traffic");
        traffic.AddComponent<Rigidbody>();
        traffic.AddComponent<Collider>();
        ais = new GameObject[] { traffic };
        // Emptying the list after the prefabs are built leaves them out of what Program.Report
        // walks.
        Engine.objects.Clear();
        Engine.build = Build;
    }

    static void Build(string scene)
    {
        GameContext context = new GameObject("GameContext").AddComponent<GameContext>();
        context.prefabs = cars;
        context.ais = ais;
        SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
        sound.musicAudioCSource = sound.gameObject.AddComponent<AudioSource>();
        sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.clips = new AudioClip[] { new AudioClip(), new AudioClip(), new AudioClip() };
        sound.clips[0].name = "click";
        sound.clips[1].name = "Car_Horn2";
        sound.clips[2].name = "BGM0";
        // Any scene name other than Garage builds the run scene.
        if (scene == "Garage")
        {
            Garage();
        }
        else
        {
            Run();
        }
    }

    static void Garage()
    {
        Panel<MessageWindow>();
        Panel<MenuViewPresenter>();
        CarsViewPresenter view = Panel<CarsViewPresenter>();
        view.bonus = new GameObject("Bonus").AddComponent<Bonus>();
        view.btnColors[0].image.color = new Color(1, 0, 0, 1);
        view.btnColors[1].image.color = new Color(0, 1, 0, 1);
        view.btnColors[2].image.color = new Color(0, 0, 1, 1);
        // Reparenting these controls under objLock, objNext, imgColor and imgBonus lets one
        // SetActive show or hide each group. The colour and bonus groups start hidden.
        Nest(view.objLock, view.btnBuyCar, view.txtCarCoin);
        Nest(view.objNext, view.btnNext);
        Nest(view.imgColor.gameObject, view.btnColors[0], view.btnColors[1], view.btnColors[2], view.btnApplyColor, view.btnColorClose, view.btnColorCloseBack);
        Nest(view.imgBonus.gameObject, view.btnBonusStart, view.btnBonusBack);
        view.imgColor.gameObject.SetActive(false);
        view.imgBonus.gameObject.SetActive(false);
        Panel<MapViewPresenter>();
        Panel<PopularizeViewPresenter>();
        Panel<SetViewPresenter>();
    }

    static void Run()
    {
        new GameObject("InputSystem").AddComponent<InputSystem>();
        GamePlay play = new GameObject("GamePlay").AddComponent<GamePlay>();
        // GamePlay's CameraFollow3 and triggerScoreCar become its children. spawnParent is not a
        // filled type, so it is set below.
        Fill(play, play.gameObject);
        play.triggerScoreCar.AddComponent<TriggerScoreCar>();
        play.triggerScoreCar.AddComponent<Collider>().isTrigger = true;
        play.spawnParent = new GameObject("SpawnParent").AddComponent<SpawnParent>();
        new GameObject("PoolW").AddComponent<PoolW>();
        // Renamed so that commands addressing objects through GameObject.Find reach this button as
        // btnBrakeA1.
        Panel<GameViewPresenter>().btnBrakeA.gameObject.name = "btnBrakeA1";
        Panel<GameInfoViewPresenter>();
        Panel<PauseViewPresenter>();
        Panel<OverViewPresenter>();
    }

    static PlayShare Car(string name, bool moto)
    {
        GameObject car = new GameObject(name);
        PlayShare share = car.AddComponent<PlayShare>();
        share.bodyMaterial = new Material();
        LineCarControl control = car.AddComponent<LineCarControl>();
        // Fill makes Body, the camera points, backCamera and the flame and light objects as
        // children. The physics and audio fields are not filled types and are added by hand after
        // it.
        Fill(control, car);
        control.isMoto = moto;
        control.rigi = car.AddComponent<Rigidbody>();
        control.collider = car.AddComponent<Collider>();
        control.fullAudioSource = car.AddComponent<AudioSource>();
        control.lineCarAudio = car.AddComponent<LineCarAudio>();
        control.lineCarAudio.source = car.AddComponent<AudioSource>();
        car.AddComponent<AudioListener>();
        control.flame.SetActive(false);
        control.fontLight.SetActive(false);
        control.rearLight.SetActive(false);
        return share;
    }

    /// <summary>
    /// A presenter on an object named after it, its UIGameObject a hidden child, filled.
    /// </summary>
    static T Panel<T>() where T : Component
    {
        GameObject holder = new GameObject(typeof(T).Name);
        T panel = holder.AddComponent<T>();
        // The UI child drops Presenter from the name. CarsViewPresenter gives CarsView, but
        // MessageWindow keeps its name, so its holder and UI child share one name.
        GameObject ui = new GameObject(typeof(T).Name.Replace("Presenter", ""));
        ui.transform.SetParent(holder.transform, false);
        // Panels start hidden, and so do their controls, because Fill parents them under this
        // child.
        ui.SetActive(false);
        // The field is looked up by name, so T must expose a public UIGameObject, which PanelBase
        // declares.
        typeof(T).GetField("UIGameObject").SetValue(panel, ui);
        Fill(panel, ui);
        return panel;
    }

    /// <summary>
    /// Every public field of a UI type that the script declares gets a child of parent named after
    /// it; an array gets three, numbered.
    /// </summary>
    static void Fill(Component script, GameObject parent)
    {
        // DeclaredOnly keeps inherited fields such as PanelBase's UIGameObject from being filled,
        // so the value Panel assigns stands.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            Type type = field.FieldType;
            if (type.IsArray && Array.IndexOf(uiTypes, type.GetElementType()) >= 0)
            {
                // Every filled array gets three elements. For MapViewPresenter, btnMaps becomes
                // btnMaps0, btnMaps1 and btnMaps2, each a child of parent.
                Array array = Array.CreateInstance(type.GetElementType(), 3);
                for (int i = 0; i < 3; i++)
                {
                    array.SetValue(Child(field.Name + i, type.GetElementType(), parent), i);
                }
                field.SetValue(script, array);
            }
            else if (Array.IndexOf(uiTypes, type) >= 0)
            {
                field.SetValue(script, Child(field.Name, type, parent));
            }
        }
    }

    static object Child(string name, Type type, GameObject parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        if (type == typeof(GameObject))
        {
            return go;
        }
        if (type == typeof(Transform))
        {
            return go.transform;
        }
        if (type == typeof(Button))
        {
            // A Button also gets an Image on the same object.
            go.AddComponent<Image>();
        }
        // The type needs a parameterless constructor. The component is attached to its object by
        // hand rather than through AddComponent.
        Component component = (Component)Activator.CreateInstance(type);
        component.gameObject = go;
        go.components.Add(component);
        return component;
    }

    static void Nest(GameObject parent, params Component[] children)
    {
        foreach (Component child in children)
        {
            // Passing false keeps each child's local transform instead of its world placement.
            child.transform.SetParent(parent.transform, false);
        }
    }
}
