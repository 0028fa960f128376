/// <summary>
/// A fleet in flight between two planets; the replay in Analyse.Gamestate reduces the ships of
/// its copies.
/// </summary>
public class Fleet
{
    private int owner;
    private int numShips;
    private int sourcePlanet;
    private int destinationPlanet;
    private int totalTripLength;
    private int turnsRemaining;

    /// <summary>
    /// Stores every argument as given, with no range check; the parser passes the six numbers of an
    /// F line in this same order.
    /// </summary>
    public Fleet(int owner, int numShips, int sourcePlanet, int destinationPlanet, int totalTripLength, int turnsRemaining)
    {
        this.owner = owner;
        this.numShips = numShips;
        this.sourcePlanet = sourcePlanet;
        this.destinationPlanet = destinationPlanet;
        this.totalTripLength = totalTripLength;
        this.turnsRemaining = turnsRemaining;
    }

    public int Owner() { return owner; }
    public int NumShips() { return numShips; }
    public int SourcePlanet() { return sourcePlanet; }
    public int DestinationPlanet() { return destinationPlanet; }
    public int TotalTripLength() { return totalTripLength; }
    public int TurnsRemaining() { return turnsRemaining; }
    /// <summary>
    /// Subtracts with no floor, so the count can go below zero; no other member changes a fleet
    /// after construction.
    /// </summary>
    public void RemoveShips(int amount) { numShips -= amount; }
}
