/*
 * Builds a small scene from the engine stubs and then plays a fixed script against it, logging a
 * header before each step. The Level constructor creates every game object, sets non-public fields
 * by reflection, and then sends Awake and Start to all objects. The script then fires the three
 * triggers, broadcasts Update before and after the horn plays, runs an animal into another animal
 * and then into the train, and starts the cows.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;

Debug.Log("== Awake, then Start");
var level = new Level();
Debug.Log("== Crossing trigger");
level.triggers[0].AnimalsTriggered();
Debug.Log("== Escape trigger; Update");
level.triggers[1].AnimalsTriggered();
// Update is broadcast once with the horn silent and once after it plays, which are the two cases
// the tests expect to differ.
Level.Send("Update");
Debug.Log("== Horn; Update");
level.horn.Play();
Level.Send("Update");
Debug.Log("== Run trigger");
level.triggers[2].AnimalsTriggered();
Debug.Log("== Two animals bump");
level.Collide(level.handler.animals[1].gameObject);
Debug.Log("== The train hits it");
level.Collide(level.train);
Debug.Log("== The cows walk");
level.walkHandler.StartAllAnimals();

public class Level
{
    public AnimalsHandler handler;
    public WalkAnimalsHandler walkHandler;
    public AnimalsTrigger[] triggers = new AnimalsTrigger[3];
    public AudioSource horn;
    public GameObject train;

    public Level()
    {
        // GameObject.All is static and shared, so it is emptied first; otherwise Send would also
        // reach objects left from an earlier Level, such as one built by a previous test.
        GameObject.All.Clear();
        var manager = Add<GamePlayManager>("GamePlayManager");
        manager.animalsCrossingWarning = new GameObject("Crossing warning");
        manager.animalsOnTrackWarning = new GameObject("On-track warning");
        horn = Add<AudioSource>("Horn");
        Add<SoundController>("SoundController")._HornSource = horn;
        handler = Add<AnimalsHandler>("AnimalsHandler");
        Set(handler, "animalSets", new[] { Herd("Deer", handler), Herd("Boar", handler) });
        walkHandler = Herd("Cow", null).AddComponent<WalkAnimalsHandler>();
        foreach (var type in System.Enum.GetValues<TriggerTypeAnimal>())
        {
            // The enum values 0, 1 and 2 index the three-slot array, so any added
            // TriggerTypeAnimal member needs a larger array.
            var trigger = triggers[(int)type] = Add<AnimalsTrigger>(type + " trigger");
            trigger.gameObject.AddComponent<Collider>();
            trigger.triggerType = type;
            Set(trigger, "_animalHandler", handler);
        }
        train = new GameObject("Train") { tag = "TrainDriver" };
        // Every object gets Awake before any object gets Start, so GamePlayManager.Instance is
        // already set when Start runs.
        Send("Awake");
        Send("Start");
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static void Send(string message) => GameObject.All.ForEach(o => o.SendMessage(message));

    // Runs the active set's first animal into other.
    public void Collide(GameObject other) =>
        handler.animals[0].gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });

    /// <summary>
    /// If GetField finds no non-public instance field with this name, it returns null and SetValue
    /// then throws.
    /// </summary>
    static void Set(object component, string field, object value) =>
        component.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, value);

    /// <summary>
    /// For Deer, this makes "Deer 1" and "Deer 2", and animal i targets (i, 0, 0). A null parent
    /// leaves the herd at the root.
    /// </summary>
    static GameObject Herd(string name, Component parent)
    {
        var herd = new GameObject(name);
        herd.transform.parent = parent?.transform;
        for (int i = 1; i <= 2; i++)
        {
            var animal = Add<NavigateAnimal>($"{name} {i}");
            animal.transform.parent = herd.transform;
            animal.agent = animal.gameObject.AddComponent<NavMeshAgent>();
            animal.gameObject.AddComponent<Animator>();
            Set(animal, "_target", new Transform { position = new Vector3(i, 0, 0) });
        }
        return herd;
    }
}
