using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Planetwar_bot;
using Xunit;

// GameState and Console are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TurnTests
{
    // Planets 0 and 3 neutral, 1 and 4 mine, 2 the enemy's; the decimal x of planet 1 is read
    // culture-invariant.
    const string Planets = "P 11.0 11.0 0 10 2\nP 3.25 5.0 1 100 5\nP 18.0 17.0 2 100 5\nP 4.0 14.0 0 20 3\nP 14.0 2.0 1 40 4\n";

    public static string RunMain(string input)
    {
        GameState.message = "";
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        MyBot.Main();
        return output.ToString().Replace("\r\n", "\n");
    }

    [Fact]
    public void MainPlaysEachTurnAndEndsItWithGo()
    {
        // Turn 1: my 20 ships empty neutral planet 3 and the enemy's 30 take planet 0 with 20.
        // Sources keep 140 / 3 / 5 = 9: planet 1 spares 91, planet 4 spares 31. Planet 2 (100 + a
        // reserve of 23) costs more than 122, and enemy planet 0 wins over the empty planet 3, at
        // the same 10 turns, so planet 1 sends its 91.
        string turn1 = Planets + "F 1 20 1 3 10 4\nF 2 30 2 0 9 5\ngo\n";
        // Turn 2: planet 1 is down to 5, under the criterion of 53 / 2 / 2 = 13; planet 4 spares
        // 48 - 3 and takes neutral planet 0, whose growth per ship is the best.
        string turn2 = Planets.Replace("3.25 5.0 1 100", "3.25 5.0 1 5").Replace("1 40 4", "1 48 4") + "go\n";

        Assert.Equal("1 0 91\ngo\n4 0 45\ngo\n", RunMain(turn1 + turn2));
    }

    [Fact]
    public void GamestateReplaysTheFleetsOnCopies()
    {
        PlanetWars pw = new PlanetWars(
            "P 0 0 2 10 1\n" +  // 0: an enemy fleet reinforces it to 15
            "P 0 1 0 10 1\n" +  // 1: my lone 4 are absorbed, 6 stay
            "P 0 2 1 5 1\n" +   // 2: the enemy's lone 12 take it with 7
            "P 0 3 0 20 1\n" +  // 3: 8 and 5 together are held, 7 stay
            "P 0 4 0 13 1\n" +  // 4: 8 and 5 match the garrison, 0 stay
            "P 0 5 0 10 1\n" +  // 5: my 5 and the enemy's 8 beat 10, the enemy keeps 3
            "P 0 6 0 10 1\n" +  // 6: the enemy's 5 and my 8 beat 10, so it is mine
            "P 0 7 2 10 1\n" +  // 7: my 8 meet 10 and the enemy's 5 landing with them, 7 stay
            "F 2 5 0 0 1 1\nF 1 4 0 1 1 1\nF 2 12 0 2 1 1\n" +
            "F 1 8 0 3 2 2\nF 2 5 0 3 2 2\nF 1 8 0 4 2 2\nF 2 5 0 4 2 2\n" +
            "F 1 5 0 5 3 3\nF 2 8 0 5 3 3\nF 2 5 0 6 3 3\nF 1 8 0 6 3 3\n" +
            "F 1 8 0 7 4 4\nF 2 5 0 7 4 4\n");

        List<Planet> notMine = Analyse.Gamestate(pw);

        Assert.Equal(new[] { "0:2:15", "1:0:6", "2:2:7", "3:0:7", "4:0:0", "5:2:3", "7:2:7" },
            notMine.ConvertAll(X => X.PlanetID() + ":" + X.Owner() + ":" + X.NumShips()).OrderBy(X => X));
        Assert.Equal(10, pw.GetPlanet(0).NumShips());
    }

    [Fact]
    public void FindAttackplanetsKeepsBackHostileInboundShips()
    {
        PlanetWars pw = new PlanetWars("P 0 0 1 100 1\nP 0 1 1 40 1\nP 0 2 1 10 1\nP 0 3 2 10 1\n" +
            "F 2 30 3 0 3 3\nF 1 20 0 1 1 1\n");

        // Reserve (10 + 40 + 100) / 3 / 5 = 10, criterion 150 / 3 / 2 = 25: planet 2 is under it,
        // planet 0 also keeps the 30 inbound enemy ships, my own 20 to planet 1 count for nothing.
        List<AttackPlanet> sources = Attack.findAttackplanets(pw.MyPlanets(), pw.Fleets());

        Assert.Equal(new[] { new AttackPlanet(0, 100, 60), new AttackPlanet(1, 40, 30) }, sources);
    }

    static PosibleAttack AttackOn(Planet destination, int destinationRest, double score, params int[] distanceAndUnits)
    {
        PosibleAttack attack = new PosibleAttack(destination, destinationRest, score);
        for (int i = 0; i < distanceAndUnits.Length; i += 2)
        {
            attack.addPosibleOrder(new PosibleOrder(new Planet(i, 1, 100, 1, 0, 0), destination.PlanetID(), distanceAndUnits[i], distanceAndUnits[i + 1]));
        }
        return attack;
    }

    [Fact]
    public void PosibleAttackAddsEnemyGrowthAndFailsWhenSourcesFallShort()
    {
        // Needs 10 + 5, then growth 3 * 3, 3 * 3 and 3 * 4: the third order is needed for 45.
        PosibleAttack enemy = AttackOn(new Planet(7, 2, 10, 3, 0, 0), 5, 1, 5, 20, 9, 50, 2, 10);
        Assert.True(enemy.Posible());
        Assert.Equal(9, enemy.calculateNeededRounds());
        Assert.Equal(new[] { 2, 5, 9 }, enemy.GetOders().ConvertAll(X => X.Distance));

        Assert.False(AttackOn(new Planet(7, 0, 100, 3, 0, 0), 0, 1, 2, 10, 5, 20).Posible());
    }

    [Fact]
    public void SelectAttackPrefersAnEnemyAmongTheThreeFastest()
    {
        PosibleAttack fastestNeutral = AttackOn(new Planet(1, 0, 1, 0, 0, 0), 0, 10, 1, 100);
        PosibleAttack neutral = AttackOn(new Planet(2, 0, 1, 0, 0, 0), 0, 5, 2, 100);
        PosibleAttack enemy = AttackOn(new Planet(3, 2, 1, 0, 0, 0), 0, 1, 3, 100);
        PosibleAttack slowEnemy = AttackOn(new Planet(4, 2, 1, 0, 0, 0), 0, 20, 4, 100);

        Assert.Same(enemy, Attack.selectAttack(new List<PosibleAttack> { slowEnemy, neutral, enemy, fastestNeutral }));
        Assert.Null(Attack.selectAttack(new List<PosibleAttack>()));
    }
}
