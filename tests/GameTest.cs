using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the objects that a scene would hold and plays them, as the player does.
/// </summary>
public abstract class GameTest
{
    /// <summary>What the engine logged of the scripts' exceptions.</summary>
    protected readonly StringWriter errors = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        Console.SetError(errors);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// A script on a new object at (x, y), its public fields set as its scene sets them: an animator,
    /// one-second voices, texts, and a shown object for each single object field.
    /// </summary>
    public static T Add<T>(float x = 0, float y = 0) where T : MonoBehaviour, new()
    {
        var script = new GameObject(typeof(T).Name).AddComponent<T>();
        script.transform.position = new Vector3(x, y, 0);
        foreach (var field in typeof(T).GetFields())
        {
            object value = field.FieldType == typeof(Animator) ? script.gameObject.AddComponent<Animator>()
                : field.FieldType == typeof(AudioSource) ? Voice()
                : field.FieldType == typeof(Text) ? new GameObject(field.Name).AddComponent<Text>()
                : field.FieldType == typeof(GameObject) ? new GameObject(field.Name)
                : null;
            if (value != null)
            {
                field.SetValue(script, value);
            }
        }
        return script;
    }

    protected static AudioSource Voice(float seconds = 1)
    {
        var voice = new GameObject("Voice").AddComponent<AudioSource>();
        voice.clip = AudioClip.Create("Voice", (int)(seconds * 1000), 1, 1000, false);
        return voice;
    }

    protected static AudioSource[] Voices(int count) => Enumerable.Range(0, count).Select(_ => Voice()).ToArray();

    protected static GameObject[] Hidden(int count) => Enumerable.Range(0, count).Select(i =>
    {
        var line = new GameObject(i.ToString());
        line.SetActive(false);
        return line;
    }).ToArray();

    protected static GameObject Tagged(string tag, float x = 0, float y = 0, float size = 1)
    {
        var thing = new GameObject(tag) { tag = tag };
        thing.transform.position = new Vector3(x, y, 0);
        thing.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
        return thing;
    }

    protected static Rigidbody2D Body(Component owner)
    {
        var body = owner.gameObject.AddComponent<Rigidbody2D>();
        body.gravityScale = 0;
        return body;
    }

    protected static bool Walking(Component walker, string animation) => walker.GetComponent<Animator>().GetBool(animation);

    protected static void Press(KeyCode key)
    {
        Engine.KeyDown(key);
        Engine.Step();
        Engine.KeyUp(key);
        Engine.Step();
    }

    protected static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    /// <summary>
    /// Plays a voiced talk through: after the first wait each line shows with its voice, the continue
    /// button appears once the voice has ended, and the player presses it.
    /// </summary>
    protected static void Converse(MonoBehaviour talk, GameObject[] lines, float firstWait = 5)
    {
        var button = (GameObject)talk.GetType().GetField("GumbNadaljuj").GetValue(talk);
        Engine.Run(firstWait + 0.1f);
        foreach (var line in lines)
        {
            Assert.True(line.activeSelf);
            Engine.Run(1.5f);
            Assert.True(button.activeSelf);
            talk.GetType().GetMethod("Gumb").Invoke(talk, null);
            Assert.False(line.activeSelf);
            Engine.Step();
        }
    }
}
