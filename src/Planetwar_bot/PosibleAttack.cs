/*
 * Models an attack on one destination planet. Callers add candidate orders first. The first call
 * to Posible or calculateNeededRounds then takes the nearest orders until their units cover the
 * planet's ships plus a required remainder. For enemy-held planets the requirement also grows with
 * the turns those orders travel. The chosen orders, the arrival distance and the posible flag are
 * kept, so later queries reuse them.
 */
using System.Collections.Generic;
using System.Linq;

namespace Planetwar_bot
{
    public class PosibleAttack
    {
        public Planet destination;
        /// <summary>
        /// Extra units that must remain after the target's ships are beaten; it is added to the
        /// ship count in the constructor.
        /// </summary>
        int destinationRest;
        int neededUnits;
        /// <summary>
        /// Ends as the distance of the last, and therefore farthest, order selected.
        /// </summary>
        int neededRoundsBeforeArrive = 0;
        /// <summary>
        /// Set to false only when the candidates run out before the required units are covered;
        /// once false, the query methods stop recalculating.
        /// </summary>
        public bool posible = true;
        public double growthUnitScore;
        /// <summary>
        /// Candidates are removed as they are selected, so this list is consumed by the
        /// calculation.
        /// </summary>
        List<PosibleOrder> posibleOrders = new List<PosibleOrder>();
        List<PosibleOrder> neededOrders = new List<PosibleOrder>();

        public PosibleAttack(Planet destination, int destinationRest, double growthUnitScore)
        {
            this.destination = destination;
            // Example: a target with 20 ships and a remainder of 5 needs 25 units before any
            // growth.
            neededUnits = destination.NumShips() + destinationRest;
            this.destinationRest = destinationRest;
            this.growthUnitScore = growthUnitScore;
        }
        public void addPosibleOrder(PosibleOrder order)
        {
            posibleOrders.Add(order);
        }
        /// <summary>
        /// Greedy selection: takes the nearest orders one at a time until the summed units reach
        /// the requirement or no candidates remain.
        /// </summary>
        List<PosibleOrder> calculateNecessaryOrders()
        {
            // Sorting ascending by Distance makes each pick the nearest remaining order; OrderBy
            // is stable, so ties keep insertion order.
            posibleOrders = posibleOrders.OrderBy(X => X.Distance).ToList();
            int totalUnits = 0;
            int totalDistanceCompensation = 0;
            while (totalUnits < neededUnits && posibleOrders.Count > 0)
            {

                PosibleOrder positem = posibleOrders[0];
                neededOrders.Add(positem);
                // With ids 0, 1 and 2, only enemy-owned targets add growth; neutral and own
                // targets keep a fixed requirement.
                if (destination.Owner() >= GameState.enemyId)
                {
                    // Adds the growth over only the turns since the previous closer order; e.g.
                    // rate 3, orders at distances 2 then 5: +3*3, then +3*(5+1-3)=9.
                    neededUnits += destination.GrowthRate() * (positem.Distance+1-totalDistanceCompensation);
                    // Storing distance+1 means the next order adds growth only for the turns
                    // beyond those already counted.
                    totalDistanceCompensation = positem.Distance+1;
                }
                neededRoundsBeforeArrive = positem.Distance;
                totalUnits += positem.units;
                posibleOrders.Remove(positem);
            }
            // Example: need 25 with orders of 10 and 10 gives a total of 20, so posible becomes
            // false, yet neededOrders still holds both orders.
            if (totalUnits < neededUnits)
            {
                posible = false;
            }
            return neededOrders;

        }
        /// <summary>
        /// Triggers the selection on first use; if no order was selected, the result is 0.
        /// </summary>
        public int calculateNeededRounds()
        {
            if (neededOrders.Count <= 0)
            {
                if (posible)
                {
                    calculateNecessaryOrders();
                }
            }
            return neededRoundsBeforeArrive;
        }
        /// <summary>
        /// Triggers the same lazy selection, so whichever query runs first decides the result for
        /// both.
        /// </summary>
        public bool Posible()
        {
            if (neededOrders.Count <= 0)
            {
                if (posible)
                {
                    calculateNecessaryOrders();
                }
            }
            return posible;
        }
        /// <summary>
        /// Returns the internal list itself, which stays empty until Posible or
        /// calculateNeededRounds has run.
        /// </summary>
        public List<PosibleOrder> GetOders()
        {
            return neededOrders;
        }
    }
}
