/// <summary>
/// Candidate order used when scoring an attack: the source Planet, the destination id, the distance
/// between them and the spare ships the source can send.
/// </summary>
public struct PosibleOrder
{
    public Planet Source;
    public int Destination;
    public int Distance;
    public int units;

    public PosibleOrder(Planet Source, int Destination, int Distance, int units)
    {
        this.Source = Source;
        this.Destination = Destination;
        this.Distance = Distance;
        this.units = units;
    }
}
