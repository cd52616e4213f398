using System.Linq;
using UnityEngine;
using Xunit;

public class AIHandlerTests
{
    static int Shots(string output)
    {
        return output.Split('\n').Count(line => line.Contains("AI tank fires a shot"));
    }

    [Fact]
    public void DifficultySetsItsPresetsAndKeepsTheRest()
    {
        AIHandler hard = Program.BuildBattle(3);
        Frames.Run(Program.FrameLength);
        Initialization tank = hard.GetComponent<Initialization>();
        Assert.Equal((100f, 2.5f, 2f, 1.5f), (hard.range, hard.reloadSpeed, hard.power, hard.damageMod));
        Assert.Equal((350f, 350f, 50f, 0.25f), (tank.healthMax, tank.healthCurrent, tank.armor, tank.armorBlock));

        AIHandler easy = Program.BuildBattle(1);
        tank = easy.GetComponent<Initialization>();
        tank.armor = 20f;
        tank.armorBlock = 0.1f;
        Frames.Run(Program.FrameLength);
        Assert.Equal((25f, 10f, 0.5f, 0.75f), (easy.range, easy.reloadSpeed, easy.power, easy.damageMod));
        Assert.Equal((150f, 150f, 20f, 0.1f), (tank.healthMax, tank.healthCurrent, tank.armor, tank.armorBlock));

        AIHandler easiest = Program.BuildBattle(0);
        Frames.Run(Program.FrameLength);
        Assert.Equal((0f, 5f, 1f, 1f), (easiest.range, easiest.reloadSpeed, easiest.power, easiest.damageMod));
        Assert.Equal(100f, easiest.GetComponent<Initialization>().healthMax);
    }

    [Fact]
    public void AttacksAPlayerInRangeAndFiresOnceReloaded()
    {
        AIHandler ai = Program.BuildBattle(3, new Vector3(0f, 0f, 30f));
        Assert.Equal(0, Shots(Output.Capture(() => Program.RunBattle(ai, 2f))));
        Assert.Equal(AIHandler.AIState.Attacking, ai.currentState);
        Assert.Equal("player tank 1", ai.targetTank.name);

        string output = Output.Capture(() => Program.RunBattle(ai, 1f));
        Assert.Equal(1, Shots(output));
        Assert.Contains("AI tank fires a shot with power 2", output);
    }

    [Fact]
    public void AttacksThePlayerInRangeListedBeforeOneOutOfRange()
    {
        AIHandler ai = Program.BuildBattle(2, new Vector3(20f, 0f, 0f), new Vector3(200f, 0f, 0f));
        Output.Capture(() => Program.RunBattle(ai, 1f));
        Assert.Equal(AIHandler.AIState.Attacking, ai.currentState);
        Assert.Equal("player tank 1", ai.targetTank.name);
    }

    [Fact]
    public void FiresOnlyOnceTheBarrelIsAimed()
    {
        // The player is 90 degrees to the side: the barrel turns at 15 degrees a second, so it is
        // aimed after 6 s, a second after the 5 s reload.
        AIHandler ai = Program.BuildBattle(2, new Vector3(20f, 0f, 0f));
        Assert.Equal(0, Shots(Output.Capture(() => Program.RunBattle(ai, 5.5f))));
        Assert.Equal(82.5f, ai.GetComponent<Initialization>().barrelObject.transform.eulerAngles.y, 2f);
        Assert.Equal(1, Shots(Output.Capture(() => Program.RunBattle(ai, 1.5f))));
    }

    [Fact]
    public void StaysIdleWithNoPlayerInRange()
    {
        AIHandler ai = Program.BuildBattle(2, new Vector3(0f, 0f, 60f));
        Assert.Equal(0, Shots(Output.Capture(() => Program.RunBattle(ai, 6f))));
        Assert.Equal(AIHandler.AIState.Idle, ai.currentState);
        Assert.Null(ai.targetTank);
    }
}
