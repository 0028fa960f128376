/*
 * Records a source planet for an attack: its id, its current ship count and the ships it can
 * spare.
 */
using Planetwar_bot;


public struct AttackPlanet
{
    public int PlanetId;
    public int TotalUnits;
    public int AvailableUnits;

    public AttackPlanet(int PlanetId, int TotalUnits, int AvailableUnits)
    {
        this.PlanetId = PlanetId;
        this.TotalUnits = TotalUnits;
        this.AvailableUnits = AvailableUnits;
    }
}
