using System;
using System.Collections.Generic;
using System.Globalization;
using Planetwar_bot;

/// <summary>
/// One turn's game state, parsed from the lines that Main buffered, and the orders sent back to
/// the engine on standard output.
/// </summary>
public class PlanetWars
{
    private List<Planet> planets = new List<Planet>();
    private List<Fleet> fleets = new List<Fleet>();

    /// <summary>
    /// Reads "P x y owner ships growth" and "F owner ships source destination totalTripLength
    /// turnsRemaining" lines; planet ids are the order of the P lines, from 0. A field that is not
    /// a number throws, so Main's catch writes the crash report.
    /// </summary>
    public PlanetWars(string gameState)
    {
        foreach (string line in gameState.Split('\n'))
        {
            string[] tokens = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0)
                continue;
            if (tokens[0] == "P")
            {
                planets.Add(new Planet(planets.Count, ToInt(tokens[3]), ToInt(tokens[4]), ToInt(tokens[5]),
                    double.Parse(tokens[1], CultureInfo.InvariantCulture), double.Parse(tokens[2], CultureInfo.InvariantCulture)));
            }
            else if (tokens[0] == "F")
            {
                fleets.Add(new Fleet(ToInt(tokens[1]), ToInt(tokens[2]), ToInt(tokens[3]), ToInt(tokens[4]), ToInt(tokens[5]), ToInt(tokens[6])));
            }
        }
    }

    private static int ToInt(string token)
    {
        return int.Parse(token, CultureInfo.InvariantCulture);
    }

    public List<Planet> Planets() { return planets; }
    public Planet GetPlanet(int planetID) { return planets[planetID]; }
    public List<Planet> MyPlanets() { return planets.FindAll(X => X.Owner() == GameState.myID); }
    public List<Planet> NotMyPlanets() { return planets.FindAll(X => X.Owner() != GameState.myID); }
    // Owner 2 and up is an enemy, as PosibleAttack reads owners.
    public List<Planet> EnemyPlanets() { return planets.FindAll(X => X.Owner() >= GameState.enemyId); }
    public List<Fleet> Fleets() { return fleets; }
    public List<Fleet> MyFleets() { return fleets.FindAll(X => X.Owner() == GameState.myID); }
    public List<Fleet> EnemyFleets() { return fleets.FindAll(X => X.Owner() >= GameState.enemyId); }

    /// <summary>
    /// Turns between two planets: their Euclidean distance rounded up.
    /// </summary>
    public int Distance(int sourcePlanet, int destinationPlanet)
    {
        double dx = planets[sourcePlanet].X() - planets[destinationPlanet].X();
        double dy = planets[sourcePlanet].Y() - planets[destinationPlanet].Y();
        return (int)Math.Ceiling(Math.Sqrt(dx * dx + dy * dy));
    }

    public void IssueOrder(int sourcePlanet, int destinationPlanet, int numShips)
    {
        Console.WriteLine(sourcePlanet + " " + destinationPlanet + " " + numShips);
    }

    public void FinishTurn()
    {
        Console.WriteLine("go");
        Console.Out.Flush();
    }
}
