using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new scene with nothing stored; it builds the objects it needs as the scene would.
public abstract class SceneTest
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this wipes the shared engine and the stored
    /// prefs. That shared state is why the tests never run in parallel.
    /// </summary>
    protected SceneTest()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
    }

    protected static GameObject Obj(string name, bool active = true)
    {
        var obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    protected static T Add<T>(string name = "Script") where T : Component, new() => Obj(name).AddComponent<T>();

    // As the inspector would: each unset GameObject field gets an object of its name, hidden until the script shows it,
    // and each unset Text, Image or Slider field a shown object with that component.
    protected static T Wire<T>(T script) where T : Component
    {
        foreach (var field in typeof(T).GetFields())
        {
            // Fields set before wiring are kept, so a test can pass in its own object.
            if (field.GetValue(script) != null) continue;
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, Obj(field.Name, false));
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
                field.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(Obj(field.Name), null));
        }
        return script;
    }
}
