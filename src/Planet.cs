/// <summary>
/// A planet of the game state. Owner and NumShips can be set, so Analyse.Gamestate can change
/// its copies while it replays the fleets.
/// </summary>
public class Planet
{
    private int planetID;
    private int owner;
    private int numShips;
    private int growthRate;
    private double x;
    private double y;

    public Planet(int planetID, int owner, int numShips, int growthRate, double x, double y)
    {
        this.planetID = planetID;
        this.owner = owner;
        this.numShips = numShips;
        this.growthRate = growthRate;
        this.x = x;
        this.y = y;
    }

    public int PlanetID() { return planetID; }
    public int Owner() { return owner; }
    public void Owner(int newOwner) { owner = newOwner; }
    public int NumShips() { return numShips; }
    public void NumShips(int newNumShips) { numShips = newNumShips; }
    public int GrowthRate() { return growthRate; }
    public double X() { return x; }
    public double Y() { return y; }
    public void AddShips(int amount) { numShips += amount; }
    public void RemoveShips(int amount) { numShips -= amount; }
}
