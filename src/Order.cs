/*
 * Record of one fleet order: source and destination planet ids, ship count and turns remaining.
 * calculteOrders always sets the turns remaining to 0.
 */
using Planetwar_bot;

public struct Order
{
    public int source;
    public int destination;
    public int units;
    public int turnsRemain;

    public Order(int source, int destination, int units, int turnsRemain)
    {
        this.source = source;
        this.destination = destination;
        this.units = units;
        this.turnsRemain = turnsRemain;
    }
}
