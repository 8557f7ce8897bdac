/*
 * Builds the whole scene in code. Child makes each object under its parent, and Fill creates a
 * named child for every null GameObject or UIWidget field of a component, so the scripts find
 * their references. Some objects are hidden before their components are added, so those don't wake
 * yet: MenuManager's second menu, and the riding root that LoadLevelAsync activates by name.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds what the game's scenes hold, as the engine would load them: the level-selection,
/// settings and loading menus, the menu manager, and the riding scene under an inactive root that
/// loading the level activates.
/// </summary>
public static class Scene
{
    public static void Build()
    {
        // Forgets any earlier scene, so Find and FindObjectOfType can't return its objects.
        PlayerLoop.Clear();

        GameObject levelSelection = new GameObject("LevelSelectionMenu");
        LevelSelectionMenuManager levelMenu = levelSelection.AddComponent<LevelSelectionMenuManager>();
        levelMenu.dragPanel = Child(levelSelection, "dragPanel").AddComponent<UIScrollView>();
        levelMenu.panels = new[] { Child(levelMenu.dragPanel.gameObject, "Panel1"), Child(levelMenu.dragPanel.gameObject, "Panel2") };
        for (int level = 1; level <= 14; level++)
        {
            // Eight buttons per panel: levels 1 to 8 give index 0, and levels 9 to 14 give index
            // 1.
            GameObject button = Child(levelMenu.panels[(level - 1) / 8], level.ToString());
            button.tag = "btnLevel";
            // Fill creates the LevelNumber label, so it must run before the text is set.
            Fill(button.AddComponent<LevelSelectionMenuListnerNew>()).LevelNumber.text = level.ToString();
        }
        Fill(levelMenu);

        LevelSettingsMenuEventListner settings = Fill(new GameObject("SettingsMenu").AddComponent<LevelSettingsMenuEventListner>());
        foreach (GameObject button in new[] { settings.soundBtn, settings.touchControl, settings.steerControl, settings.tiltControl, settings.high, settings.med, settings.low })
        {
            button.AddComponent<UISprite>();
        }
        settings.soundBtn.AddComponent<UIPlaySound>();

        GameObject loading = new GameObject("LoadingMenu");
        // Hidden first, so its listener's Awake waits until SwitchNextMenu shows it.
        loading.SetActive(false);
        Fill(loading.AddComponent<LoadingMenuEventListner>());
        new GameObject("MenuManager").AddComponent<MenuManager>().menus = new[] { levelSelection, loading };

        GameObject riding = new GameObject("Sky Racing Bike_01");
        // Nothing under this root wakes or starts, and Camera.main stays null, until the root is
        // activated.
        riding.SetActive(false);
        GameObject camera = Child(riding, "Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<BikeCamera>();
        camera.AddComponent<MotionBlur>();
        VehicleManager vehicles = Child(riding, "VehicleManager").AddComponent<VehicleManager>();
        vehicles.vehicles = new[] { Bike(riding, "Bike1"), Bike(riding, "Bike2") };
        // Only the first bike starts shown, which matches VehicleManager.Start selecting index 0.
        vehicles.vehicles[1].gameObject.SetActive(false);

        HUDMenuEventListner hud = Child(riding, "HUD").AddComponent<HUDMenuEventListner>();
        hud.vm = vehicles;
        Fill(hud);
        // Fill made these widgets visible, and hiding them afterwards sets the HUD's opening
        // state.
        hud.TutorialContainer.gameObject.SetActive(false);
        hud.CloseTutorialButton.SetActive(false);
        // Fill skips array fields, so the numbered tutorial labels are made here.
        hud.TutorialLabels = Labels(hud.TutorialContainer.gameObject, "TutorialLabel", 4);
        hud.TutorialLabel2 = Labels(hud.TutorialContainer.gameObject, "TutorialLabelTwo", 3);
        hud.CountDownLbl.enabled = false;
        hud.intructionLabel.enabled = false;
        hud.livesNumber.gameObject.AddComponent<TweenScale>();
    }

    static BikeControl Bike(GameObject riding, string name)
    {
        GameObject bike = Child(riding, name);
        bike.AddComponent<AudioSource>();
        bike.AddComponent<Rigidbody>();
        bike.AddComponent<VehicleNitro>();
        bike.AddComponent<WheelControllerGenericNew>();
        BikeControl control = bike.AddComponent<BikeControl>();
        // bikeSetting comes from the field initializer, so it is not null here.
        control.bikeSetting.bikeAnimationController = Child(bike, name + "Rider").AddComponent<BikeAnimationController>();
        return control;
    }

    /// <summary>
    /// The tutorial's steps: the first shows, the others wait their turn.
    /// </summary>
    static UILabel[] Labels(GameObject parent, string name, int count)
    {
        UILabel[] labels = new UILabel[count];
        for (int i = 0; i < count; i++)
        {
            // Names count from 1, so a count of 4 gives TutorialLabel1 to TutorialLabel4.
            labels[i] = Child(parent, name + (i + 1)).AddComponent<UILabel>();
            labels[i].gameObject.SetActive(i == 0);
        }
        return labels;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    /// <summary>
    /// Fills the component's empty public widget fields with new child objects named after the fields.
    /// </summary>
    static T Fill<T>(T owner) where T : Component
    {
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Fields that are already set, such as hud.vm, are kept, and a field of any UIWidget
            // subclass, such as UILabel or UISprite, qualifies.
            if (field.GetValue(owner) == null && (field.FieldType == typeof(GameObject) || typeof(UIWidget).IsAssignableFrom(field.FieldType)))
            {
                GameObject child = Child(owner.gameObject, field.Name);
                // AddComponent with the field's own type puts a UILabel on the child for a UILabel
                // field, so the value matches the field's type in SetValue.
                field.SetValue(owner, field.FieldType == typeof(GameObject) ? child : child.AddComponent(field.FieldType));
            }
        }
        return owner;
    }
}
