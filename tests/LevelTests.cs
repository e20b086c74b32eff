/*
 * Checks each scene step's log output against exact expected lines. xUnit creates a new
 * LevelTests, and so a new Level, for every test. Expect clears the shared log, runs one step and
 * compares all of its lines in order. Sent builds the two lines each animal logs: its state, and
 * its destination at x = index + 1, which matches the targets Herd set.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    Level level = new();

    static void Expect(IEnumerable<string> lines, Action play)
    {
        Debug.Lines.Clear();
        play();
        Assert.Equal(lines, Debug.Lines);
    }

    IEnumerable<string> Sent(int state, float speed, NavigateAnimal[] animals = null) =>
        (animals ?? level.handler.animals).SelectMany((a, i) => new[]
            { $"{a.name} state = {state}", $"{a.name} heads for {new Vector3(i + 1, 0, 0)} at speed {speed}" });

    static string[] Shown(string warning) => [warning + " shown", warning + " hidden"];

    [Fact]
    public void StartShowsOneSet()
    {
        var set = level.handler.currentSet.name;
        // Construction hides both herds and then shows whichever set the handler picked, so only
        // the last three lines are checked.
        Assert.Equal(new[] { "Deer hidden", "Boar hidden", set + " shown" }, Debug.Lines.TakeLast(3));
        Assert.Equal(new[] { set + " 1", set + " 2" }, level.handler.animals.Select(a => a.name));
    }

    [Fact]
    public void CrossingWalksAnimalsWarnsAndDisablesTrigger()
    {
        Expect(Sent(1, 3.5f).Prepend("Start Animals to walk").Concat(Shown("Crossing warning")), level.triggers[0].AnimalsTriggered);
        Assert.False(level.triggers[0].GetComponent<Collider>().enabled);
    }

    [Fact]
    public void EscapeRunsAtSevenOnceWhenTheHornPlays()
    {
        Expect(Shown("On-track warning"), () => { level.triggers[1].AnimalsTriggered(); Level.Send("Update"); });
        level.horn.Play();
        // Two Updates with the horn playing must produce a single round of running lines.
        Expect(Sent(3, 7), () => { Level.Send("Update"); Level.Send("Update"); });
    }

    [Fact]
    public void JustRunRunsAtTwelveAndWarns()
    {
        Expect(Sent(3, 12).Concat(Shown("On-track warning")), level.triggers[2].AnimalsTriggered);
    }

    [Fact]
    public void OnlyTheTrainKillsTheSet()
    {
        var animals = level.handler.animals;
        // A collision with another animal must log nothing.
        Expect([], () => level.Collide(animals[1].gameObject));
        Expect(animals.SelectMany(a => new[] { $"{a.name} state = 2", $"{a.name} stops", $"{a.name} destroyed after 5 s" })
            .Prepend(" train hitsAnimalsHandler"), () => level.Collide(level.train));
    }

    [Fact]
    public void WalkAnimalsHandlerWalksAtThree()
    {
        Expect(Sent(1, 3, level.walkHandler.gameObject.GetComponentsInChildren<NavigateAnimal>()), level.walkHandler.StartAllAnimals);
    }
}
