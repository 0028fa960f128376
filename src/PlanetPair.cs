/*
 * Pairs a source and a destination planet id with their distance, so that sources can be sorted by
 * nearness.
 */
using Planetwar_bot;

public struct PlanetPair
{
    public int source;
    public int destination;
    public int distance;

    public PlanetPair(int source, int destination, int distance)
    {
        this.source = source;
        this.destination = destination;
        this.distance = distance;
    }
}
