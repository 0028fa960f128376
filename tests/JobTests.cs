/*
 * Xunit tests for the bot's crash report, debug files, demo data, ship screening and order
 * building. Main runs through TurnTests.RunMain. Files are written under a fixed folder, and tests
 * delete them first so that a passing check proves a fresh write. Console's writer and static
 * GameState fields stay changed after a test, so these tests rely on TurnTests turning off
 * parallel runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Planetwar_bot;
using Xunit;

public class JobTests
{
    [Fact]
    public void MainWritesTheCrashReportAndEnds()
    {
        if (File.Exists("D:\\Errors\\CrashData.txt"))
            File.Delete("D:\\Errors\\CrashData.txt");
        // The first turn's ship count "many" fails to parse. The output stays empty, so Main
        // writes no order and no go, even for the valid second turn.
        string output = TurnTests.RunMain("P 1 1 1 many 5\ngo\nP 1 1 1 5 5\ngo\n");

        string report = File.ReadAllText("D:\\Errors\\CrashData.txt");
        // Each report line is a label padded to 35 characters, followed by its value.
        Assert.Contains("ErrorType".PadRight(35) + "System.FormatException", report);
        Assert.Contains("Mesage".PadRight(35) + "The input string 'many' was not in a correct format.", report);
        Assert.Equal("", output);
    }

    [Fact]
    public void OwnDebugWritesThePlanetTableAndTheMarkerFile()
    {
        OwnDebug log = new OwnDebug();
        if (File.Exists("D:\\Errors\\Round 3\\map1\\reached.txt"))
            File.Delete("D:\\Errors\\Round 3\\map1\\reached.txt");
        log.printPlanetArray(new PlanetWars("P 3 4 1 25 5\nP 11 7 2 9 3\n").Planets(), "planets");
        log.methodCheck(3, "map1", "reached");

        string[] table = File.ReadAllLines("D:\\Errors\\planets.txt");
        // The table has five lines. Index 3 is the second planet: id, owner, ships, growth, x and
        // y, each in a padded cell.
        Assert.Equal("| 1    | 2            | 9            | 3            | 11           | 7            ", table[3]);
        Assert.Equal(5, table.Length);
        Assert.True(File.Exists("D:\\Errors\\Round 3\\map1\\reached.txt"));
    }

    [Fact]
    public void DemoDataGivesTwelvePlanetsAndFleetsInFlight()
    {
        PlanetWars demo = MyBot.createDemoData();
        List<Planet> planets = demo.Planets();
        Assert.Equal(12, planets.Count);
        for (int i = 0; i < 12; i++)
        {
            Assert.Equal(i, planets[i].PlanetID());
            Assert.Equal(i == 0 ? 1 : i == 1 ? 2 : 0, planets[i].Owner());
        }
        Assert.Equal(100, planets[0].NumShips());
        Assert.Equal(100, planets[1].NumShips());

        // Planet 0 spares 100 - 100 / 3 / 5 = 94 for a target under 94 - 16 ships.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        MyBot.DoTurn(demo);
        // Planets 2 to 11 are all neutral, so exactly one order of 94 ships from planet 0 to one
        // of them is expected.
        Assert.Matches("^0 ([2-9]|1[01]) 94\r?\n$", output.ToString());

        PlanetWars pw = new PlanetWars("P 0 0 1 10 1\nP 3 4 2 10 1\nP 6 8.5 0 10 1\n");
        List<Fleet> fleets = DemoData.GenererateFleets(4, pw.Planets());
        Assert.Equal(8, fleets.Count);
        for (int i = 0; i < 8; i++)
        {
            Fleet fleet = fleets[i];
            Assert.Equal(i < 4 ? 2 : 1, fleet.Owner());
            Assert.NotEqual(fleet.SourcePlanet(), fleet.DestinationPlanet());
            // For example, planet 2 at (6, 8.5) is √108.25 ≈ 10.4 from planet 0, so that trip
            // takes 11 turns.
            Assert.Equal(pw.Distance(fleet.SourcePlanet(), fleet.DestinationPlanet()), fleet.TotalTripLength());
            Assert.InRange(fleet.TurnsRemaining(), 1, fleet.TotalTripLength());
        }
    }

    [Fact]
    public void ScreenCountsShipsAndGrowthOfOneOwner()
    {
        PlanetWars pw = new PlanetWars("P 0 0 1 10 2\nP 0 1 2 20 3\nP 0 2 0 40 7\nP 0 3 2 5 1\n" +
            "F 1 6 0 2 2 2\nF 2 8 1 2 2 2\nF 2 9 3 0 3 3\n");

        // The enemy's planets 1 and 3 hold 20 + 5 ships and fleets carry 8 + 9, giving 42, with
        // growth 3 + 1. Mine gives 10 + 6 and growth 2.
        Assert.Equal(Tuple.Create(42, 4), Analyse.screenEnemy(pw));
        Assert.Equal(Tuple.Create(16, 2), Analyse.screenMe(pw));
    }

    [Fact]
    public void CalculteOrdersSendsTheNearestSourcesUntilTheyCoverTheTarget()
    {
        PlanetWars pw = new PlanetWars("P 0 0 2 25 1\nP 0 9 1 50 1\nP 0 2 1 50 1\nP 0 5 1 50 1\n");
        List<AttackPlanet> sources = new List<AttackPlanet> { new AttackPlanet(1, 50, 30), new AttackPlanet(2, 50, 10), new AttackPlanet(3, 50, 20) };
        GameState.availableAttackPlanets = new List<AttackPlanet>(sources);

        // Sources are taken by distance to planet 0, with planet 2 at 2, planet 3 at 5 and planet
        // 1 at 9. Their 10 and 20 suffice, so planet 1 stays unused and available.
        List<Order> orders = Attack.calculteOrders(0, sources, pw, pw.NotMyPlanets());

        Assert.Equal(new[] { new Order(2, 0, 10, 0), new Order(3, 0, 20, 0) }, orders);
        Assert.Equal(new[] { new AttackPlanet(1, 50, 30) }, GameState.availableAttackPlanets);
        Assert.Empty(Attack.calculteOrders(-1, sources, pw, pw.NotMyPlanets()));
    }
}
