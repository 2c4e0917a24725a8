// The game's five scenes, which the engine would load from its scene files: the objects and the
// values that their scripts were given in the editor, with blank placeholder art.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        Engine.scenes["perehod"] = () => Add<perehod>(new GameObject("perehod"));
        Engine.scenes["logo"] = () => Add<logo>(new GameObject("logo"));
        Engine.scenes["help"] = () => Add<help>(new GameObject("help"));
        Engine.scenes["menu"] = Menu;
        Engine.scenes["game"] = Game;
    }

    // Adds a script and gives its unset art, styles, texts and models placeholders named after
    // their fields; a model is a child of the script's object.
    static T Add<T>(GameObject gameObject) where T : Component, new()
    {
        T script = gameObject.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            object value = field.GetValue(script);
            if (value is GUIStyle style) style.name = field.Name;
            if (value is "") field.SetValue(script, field.Name);
            if (value == null && field.FieldType == typeof(Texture2D)) field.SetValue(script, new Texture2D { name = field.Name });
            if (value == null && field.FieldType == typeof(GameObject)) field.SetValue(script, Make(field.Name, gameObject.transform, 0, 0, 0));
        }
        return script;
    }

    static GameObject Make(string name, Transform parent, float x, float y, float z)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.localPosition = new Vector3(x, y, z);
        return gameObject;
    }

    // An effect prefab: kept out of the scene until it is instantiated.
    static Transform Effect(string name)
    {
        var effect = new GameObject(name);
        Engine.objects.Remove(effect);
        effect.AddComponent<AudioSource>();
        effect.AddComponent<sound>();
        return effect.transform;
    }

    static void Menu()
    {
        var holder = new GameObject("menu");
        holder.AddComponent<AudioSource>();
        Add<menu>(holder);
        Add<izgib_Locko>(new GameObject("backdrop")).Mats = new[] { new Material { name = "backdrop" } };
    }

    static void Game()
    {
        var hero = new GameObject("Zomby");
        CapsuleCollider capsule = hero.AddComponent<CapsuleCollider>();
        capsule.center = new Vector3(0, 0.9f, 0);
        capsule.height = 1.8f;
        hero.AddComponent<Rigidbody>();
        hero.AddComponent<AudioSource>();
        runer runer = Add<runer>(hero);
        runer.animator_1 = runer.zomb_1.AddComponent<Animator>();
        runer.animator_2 = runer.zomb_2.AddComponent<Animator>();
        runer.animator_3 = runer.zomb_3.AddComponent<Animator>();
        runer.animator_4 = runer.zomb_4.AddComponent<Animator>();
        runer.pos_1 = Follow(Make("pos_1", null, -2, 0, 0), hero, false).transform;
        runer.pos_2 = Follow(Make("pos_2", null, 0, 0, 0), hero, false).transform;
        runer.pos_3 = Follow(Make("pos_3", null, 2, 0, 0), hero, false).transform;
        Follow(Make("camera", null, 0, 3, 0), hero, true).cam_povorot = true;
        runer.Mats = new[] { new Material { name = "bend" } };
        runer.prefab = Effect("slow_effect");
        Transform brainEffect = Effect("brain_effect");
        for (int section = 0; section < 3; section++) Section(section * 45, section + 1, hero.transform, brainEffect);
    }

    // Follows the hero along z, and along x too when follow_x is set.
    static privazka Follow(GameObject follower, GameObject hero, bool follow_x)
    {
        privazka follow = follower.AddComponent<privazka>();
        follow.main_obj = hero.transform;
        follow.pos_x = follow_x;
        follow.pos_y = false;
        return follow;
    }

    // A track section 45 long with its twenty layouts, of which the one numbered shown is on.
    // Layout k has four brains and then an obstacle, low for odd k and high for even k, in lane
    // k % 3; bonuses and the ahch_v mark lie in the next lane.
    static void Section(float z, int shown, Transform hero, Transform brainEffect)
    {
        GameObject section = Make("section", null, 0, 0, z);
        gen_lok track = section.AddComponent<gen_lok>();
        track.Zomby = hero;
        for (int k = 1; k <= 20; k++)
        {
            GameObject layout = Make($"comb_{k:00}", section.transform, 0, 0, 0);
            typeof(gen_lok).GetField(layout.name).SetValue(track, layout.transform);
            layout.SetActive(k == shown);
            float lane = (k % 3 - 1) * 2, next = ((k + 1) % 3 - 1) * 2;
            for (int b = 0; b < 4; b++)
            {
                GameObject slot = Make("slot", layout.transform, lane, 0, 10 + 3 * b);
                GameObject brain = Trigger("brain", slot.transform, 0, 0, 0.5f, 1);
                brain.AddComponent<brain>().prefab = brainEffect;
                brain.AddComponent<roll>();
                brain.AddComponent<magnet>().hero_ = hero;
            }
            bool low = k % 2 == 1;
            Make(low ? "low" : "high", layout.transform, lane, 0, 35).AddComponent<BoxCollider>().center = new Vector3(0, low ? 0.25f : 1.5f, 0);
            if (low) Trigger("Prizok", layout.transform, lane, 35, 1.75f, 2.5f);
            else Trigger("Podkat", layout.transform, lane, 35, 0.25f, 0.5f);
            if (k % 4 == 0) Trigger("slow", layout.transform, next, 25, 0.5f, 1).AddComponent<rnd_bonus>();
            if (k % 4 == 2) Trigger("magnet", layout.transform, next, 25, 0.5f, 1).AddComponent<rnd_bonus>();
            if (k % 5 == 3) Trigger("ahch_v", layout.transform, next, 40, 0.5f, 1);
        }
    }

    // An object with a trigger box one wide and deep, of that height around that centre height.
    static GameObject Trigger(string name, Transform parent, float x, float z, float centre, float height)
    {
        GameObject trigger = Make(name, parent, x, 0, z);
        BoxCollider box = trigger.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.center = new Vector3(0, centre, 0);
        box.size = new Vector3(1, height, 1);
        return trigger;
    }
}
