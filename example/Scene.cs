/*
 * Rebuilds the scene from nothing for the example and the tests. It resets the engine loop and
 * PlayerPrefs, clears each class's static instance, adds one component per class, gives every
 * public object field a fresh object, and writes the starting stats. The instances must be cleared
 * first, because each Awake shown sets instance only while it is null; otherwise a second Build
 * would leave the old components in place. Every created GameObject starts inactive, so the game
 * code decides what is shown.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the battle scene as the engine would load it: one object for each of the game's
/// components, and an object, clip or array for every public field they hold.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Used both by Build, to clear each instance, and by Program.Field, to find a class by its
    /// simple name.
    /// </summary>
    public static readonly Type[] Classes =
    {
        typeof(BattleManager), typeof(BoxChoice), typeof(GameManager), typeof(MainScene), typeof(SoundManager),
        typeof(EventFloorManager), typeof(MonsterLifeManager), typeof(ItemLifeManager), typeof(Dialog)
    };

    /// <summary>
    /// Every filled array has 400 elements, so indices such as items[22] or tutoObj[14] are in
    /// range, and any index of 400 or more throws.
    /// </summary>
    const int ArrayLength = 400;

    /// <summary>A new scene with plain starting values: English, floor 0, a level 1 hero and a weak monster.</summary>
    public static void Build()
    {
        // Must come before any Add, since AddComponent registers the behaviour with EngineLoop; a
        // reset afterwards would drop every behaviour from Update.
        EngineLoop.Reset();
        PlayerPrefs.DeleteAll();
        foreach (Type type in Classes)
            type.GetField("instance").SetValue(null, null);

        // Awake runs inside Add, before Fill, so during Awake the component's object fields are
        // still null.
        Fill(Add<BattleManager>());
        Fill(Add<BoxChoice>());
        Fill(Add<GameManager>());
        Fill(Add<MainScene>());
        Fill(Add<SoundManager>());
        Fill(Add<EventFloorManager>());
        Fill(Add<MonsterLifeManager>());
        Fill(Add<ItemLifeManager>());
        Fill(Add<Dialog>());

        // These writes come after Fill, which leaves int fields at 0 and only assigns objects and
        // arrays.
        MainScene.instance.mLanguage = 1;
        MainScene.instance.stageFloor = 0;
        MainScene.instance.gameModeNum = 1;

        GameManager hero = GameManager.instance;
        // totalAtk and totalDef start equal to the base 10 and 5. A draw hit on this monster is
        // then 10 − 3 = 7 in the tests.
        hero.heroLv = 1;
        hero.heroHp = 100;
        hero.FullHp = 100;
        hero.heroExp = 0;
        hero.FullExp = 100;
        hero.heroAtk = 10;
        hero.heroDfn = 5;
        hero.totalAtk = 10;
        hero.totalDef = 5;

        // A monster hit on this hero is 8 − 5 = 3 in the tests, and a win pays 20 gold and 40
        // experience.
        BattleManager monster = BattleManager.instance;
        monster.EnemyNum = 0;
        monster.EnemyListNum = 0;
        monster.EnemyLv = 1;
        monster.EnemyHp = 60;
        monster.EnemyFullHp = 60;
        monster.EnemyAtk = 8;
        monster.EnemyDfn = 3;
        monster.EnemyMoney = 20;
        monster.EnemyExp = 40;
    }

    static T Add<T>() where T : MonoBehaviour, new()
    {
        // AddComponent names the component after its object and calls Awake for a behaviour.
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    static void Fill(MonoBehaviour component)
    {
        // DeclaredOnly skips inherited fields such as name and gameObject, so they are not
        // replaced by new objects.
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            Type type = field.FieldType;
            if (type == typeof(int[]))
            {
                // An int array gets 400 zeros.
                field.SetValue(component, new int[ArrayLength]);
            }
            else if (type.IsArray && IsSceneObject(type.GetElementType()))
            {
                Array array = Array.CreateInstance(type.GetElementType(), ArrayLength);
                for (int i = 0; i < ArrayLength; i++)
                    array.SetValue(Make(type.GetElementType(), field.Name + "[" + i + "]"), i);
                field.SetValue(component, array);
            }
            else if (IsSceneObject(type))
            {
                field.SetValue(component, Make(type, field.Name));
            }
        }
    }

    static bool IsSceneObject(Type type)
    {
        // Any Component subtype counts, including UILabel, UISprite, AudioSource and Animator.
        return type == typeof(GameObject) || type == typeof(AudioClip) || typeof(Component).IsAssignableFrom(type);
    }

    static object Make(Type type, string name)
    {
        if (type == typeof(AudioClip))
            return new AudioClip { name = name };
        GameObject gameObject = new GameObject(name);
        // Inactive from the start, so a test can check that the game code turned an object on.
        gameObject.SetActive(false);
        if (type == typeof(GameObject))
            return gameObject;
        // The component type is known only at run time, so the generic AddComponent<T> is closed
        // over it by reflection. The component takes the field's name from its object.
        return typeof(GameObject).GetMethod(nameof(GameObject.AddComponent)).MakeGenericMethod(type).Invoke(gameObject, null);
    }
}
