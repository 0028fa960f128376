/*
 * Chooses where to attack and with which ships. findAttackplanets keeps my planets whose ships
 * pass a size threshold and a reserve, and records the surplus as spare units. DoTurn stores these
 * sources in GameState.availableAttackPlanets. findPosibleAttacks drops targets whose predicted
 * ships plus a reserve reach the total spare, ranks the rest by growth per ship, and attaches a
 * candidate order from every source; selectAttack then picks one. calculteOrders turns a target
 * into orders from the nearest sources and removes each source it uses from
 * GameState.availableAttackPlanets.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Planetwar_bot
{
    public class Attack
    {
        public static List<AttackPlanet> findAttackplanets(List<Planet> myPlanets, List<Fleet> allFleets)
            {
                List<AttackPlanet> availableAttackPlanetList = new List<AttackPlanet>();

                // Reserve each source keeps back, derived from my three weakest planets.
                int restUnits = calculateSourceRest(myPlanets);
                int minShipsForBeAnAttackPlanet = calculateAttackCreteria(myPlanets);

                // A planet qualifies only if its ships reach the threshold and also exceed the
                // reserve plus the hostile ships heading to it.
                foreach (Planet planet in myPlanets.FindAll(X => (X.NumShips() >= minShipsForBeAnAttackPlanet) 
                    && ((X.NumShips() > neededUnits(X, allFleets, restUnits)))))
                {
                    // Spare units are the ships minus the needed units. Example: 50 ships, a
                    // reserve of 4 and 10 incoming enemy ships leave 36 spare.
                    availableAttackPlanetList.Add(new AttackPlanet(planet.PlanetID(), planet.NumShips(), planet.NumShips() - neededUnits(planet, allFleets, restUnits)));
                }
                return availableAttackPlanetList;
            }
            
            

        private static int neededUnits(Planet planet, List<Fleet> allFleets, int restUnits)
        {
            List<Fleet> fleetNeededUnits = allFleets.FindAll(X=> X.DestinationPlanet() == planet.PlanetID());
            foreach (Fleet fleet in fleetNeededUnits)
            {
                if (fleet.Owner() != GameState.myID) 
                    restUnits += fleet.NumShips();//opletellen
            }
            return restUnits;
        }
        
        private static int calculateAttackCreteria(List<Planet> myPlanets)
            {
                int totalSource = 0;
                int creteria;
                // No planets gives a threshold of 0.
                if (myPlanets.Count == 0)
                    return 0;
                // With three or fewer planets the ships of all of them are averaged. Otherwise
                // only the first three in list order are averaged, not the largest. The average
                // uses integer division and is then halved, and Math.Round sends .5 to the even
                // number. Example: 10, 20 and 31 give 61 / 3 = 20, which halves to 10. An average
                // of 5 halves to 2.5, which rounds to 2.
                if (myPlanets.Count <= 3)
                {
                    for (int i = 0; i < myPlanets.Count; i++)
                    {
                        totalSource += myPlanets[i].NumShips();
                    }

                    creteria = (int)Math.Round(totalSource / myPlanets.Count * 0.5);
               
                }
                else
                {
                    int total = 3;
                    for (int i = 0; i < total; i++)
                    {
                        totalSource += myPlanets[i].NumShips();
                    }
                    creteria = (int)Math.Round(totalSource / total * 0.5);
                }
                return creteria;
            }
        
        private static int calculateSourceRest(List<Planet> myPlanets)
            {
                int sourceForGod = 0;
                int aantal = 3;
                // Takes the three planets with the fewest ships. The sum is always divided by 3,
                // even with fewer planets, and then by 5. Example: 10, 20 and 30 give 20, then 4.
                // A single planet of 30 gives 10, then 2.
                foreach(Planet planet in myPlanets.OrderBy(x => x.NumShips()).Take(aantal))
                {
                    sourceForGod += planet.NumShips();
                }
                sourceForGod = sourceForGod / aantal;
                sourceForGod = sourceForGod/ 5;
                return sourceForGod;
            }
        
        public static List<PosibleAttack> findPosibleAttacks(PlanetWars pw,int availableUnits, List<Planet> newNotMyPlantes)
        {

            List<PosibleAttack> allPosibleAttack = new List<PosibleAttack>();
            List<Planet> posibleDestinationList = new List<Planet>(newNotMyPlantes);

            // Extra ships an attack must bring beyond the target's own ships.
            int destinationRest = calculateDestinationRest(pw.MyPlanets());

            // Example: with 40 spare units and a reserve of 10, any target with 30 or more ships
            // is dropped.
            posibleDestinationList.RemoveAll(X => X.NumShips() + destinationRest >= availableUnits);
            if (posibleDestinationList.Count != 0)
                posibleDestinationList = SortPlanetsOnGrowthRateUnitCost(posibleDestinationList);
            for (int i = 0; i < posibleDestinationList.Count; i++)
            {
                PosibleAttack scorePosibleTarget = new PosibleAttack(posibleDestinationList[i],destinationRest, calculateGrUnScore(posibleDestinationList[i]));
                // Every available source adds a candidate order carrying its full spare count and
                // its distance to the target.
                foreach (AttackPlanet availableAttackPlanet in GameState.availableAttackPlanets)
                {
                    int distance = pw.Distance(posibleDestinationList[i].PlanetID(), availableAttackPlanet.PlanetId);
                    PosibleOrder orde = new PosibleOrder(pw.GetPlanet(availableAttackPlanet.PlanetId), posibleDestinationList[i].PlanetID(),distance,availableAttackPlanet.AvailableUnits);
                    scorePosibleTarget.addPosibleOrder(orde);
                }
                allPosibleAttack.Add(scorePosibleTarget);
        
        }
            // Only candidates that pass PosibleAttack's Posible() check are returned.
            allPosibleAttack.RemoveAll(X => !X.Posible());
            return allPosibleAttack;
        }
        
        public static PosibleAttack selectAttack(List<PosibleAttack> posibleAttacks)
        {
                if (posibleAttacks.Count != 0) 
                { 
                // Keeps up to three candidates needing the fewest rounds, with ties going to the
                // higher score. These are reordered by score, and the first whose destination
                // owner is at least GameState.enemyId wins. If none is, the highest-scored one is
                // returned. An empty list gives null.
                int count = (posibleAttacks.Count >= 3) ? 3 : posibleAttacks.Count;
                posibleAttacks = posibleAttacks.OrderBy(X=> X.calculateNeededRounds()).ThenByDescending(x=> x.growthUnitScore).ToList();
                posibleAttacks = posibleAttacks.Take(count).ToList();
                posibleAttacks = posibleAttacks.OrderByDescending(X=>X.growthUnitScore).ToList();

                foreach (PosibleAttack posibleAttack in posibleAttacks)
                {
                    if (posibleAttack.destination.Owner() >= GameState.enemyId)
                    {
                        return posibleAttack;
                    }
                }
                return posibleAttacks[0];
                }
                return null;
        }
        /// <summary>
        /// Sends the full spare count of the nearest sources until their sum exceeds the
        /// destination's predicted ships (a tie keeps the owner). Each source used is removed from
        /// GameState.availableAttackPlanets. A destination of -1 yields no orders.
        /// </summary>
        public static List<Order> calculteOrders(int destination, List<AttackPlanet> attackPlanets,PlanetWars pw, List<Planet> newPlanetStates)
        {

            List<Order> allOrders = new List<Order>();
            if (destination == -1) return allOrders;
            // The sources are sorted by distance, and each used pair is removed below, so index 0
            // is always the nearest unused source.
            List<PlanetPair> nearestSources = findNearestPlanet(destination, attackPlanets, pw);
            // The target's ship count comes from the predicted states, not from the current board.
            int neededSum = newPlanetStates.Find(X=> X.PlanetID() == destination).NumShips();
            int sendingSum = 0;
            // Sending continues until the sum strictly exceeds the need. Example: a need of 20
            // with spares of 12 and 10 sends 12, then 22, and stops with two orders.
            while (sendingSum <= neededSum)
            {
                PlanetPair attackInfo = nearestSources[0];
                AttackPlanet attackForce = attackPlanets.First(X => X.PlanetId == attackInfo.source);
                allOrders.Add(new Order(
                    attackInfo.source,
                    attackInfo.destination,
                    attackForce.AvailableUnits,
                    0
                ));
                sendingSum += attackForce.AvailableUnits;
                nearestSources.Remove(attackInfo);
                // AttackPlanet is a struct, so Remove finds the entry by comparing field values.
                GameState.availableAttackPlanets.Remove(attackForce);
            }
            return allOrders;
        }

        public static List<PlanetPair> findNearestPlanet(int destination, List<AttackPlanet> sources, PlanetWars pw)
        {
            List<PlanetPair> nearestSources = new List<PlanetPair>();
            foreach (AttackPlanet attackPlanet in sources)
            {
                nearestSources.Add(new PlanetPair(attackPlanet.PlanetId, destination, pw.Distance(attackPlanet.PlanetId, destination)));
            }
            // OrderBy is stable, so sources at equal distance keep the order in which they were
            // given.
            nearestSources = nearestSources.OrderBy(X=> X.distance).ToList();
            return nearestSources;
        }
        private static int calculateDestinationRest(List<Planet> myPlanets)
            {
                // Uses the three planets with the fewest ships. The sum is always divided by 3 in
                // integer math and then halved, and Convert.ToInt32 rounds .5 to the even number.
                // Example: 10, 20 and 31 give 20, then 10. Three planets of 5 give 5, then 2.5,
                // which becomes 2.
                List<Planet> newmyPlanet = myPlanets.OrderBy(x => x.NumShips()).ToList();
                int rest = 3; //defencePlanet
                int defenceForce = 0;
                for (int i = 0; i < rest && i < newmyPlanet.Count; i++)
                {
                 defenceForce += newmyPlanet[i].NumShips();
                }
                
                return Convert.ToInt32((defenceForce/rest)*0.5);
            }
        



        public static List<Planet> SortPlanetsOnGrowthRateUnitCost(List<Planet> planetList)
        {
           
            // Planets with the most growth per defending ship come first.
            planetList = planetList.OrderByDescending(x => calculateGrUnScore(x)).ToList();
            return planetList;
        }

        public static double calculateGrUnScore(Planet planet)
        {
            // Growth per ship as a double. Example: growth 5 with 20 ships scores 0.25. A planet
            // with no ships gets a fixed 25.
            if (planet.NumShips() > 0)
            {
                return (planet.GrowthRate())/ (double)planet.NumShips();
            }
            return 25;
        }
        public static void GetNeutralPlanetsUnderAttack(PlanetWars pw)
        {
            foreach (Fleet fleet in pw.EnemyFleets().FindAll(X=>X.DestinationPlanet() == GameState.neutralID))
            {
                Planet p = pw.GetPlanet(fleet.DestinationPlanet());

            }
        }
    }
}
