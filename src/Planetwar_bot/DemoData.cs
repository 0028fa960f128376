/*
 * Builds random test planets and fleets, all drawn from one shared Random. Planets get owners in
 * index blocks (own, then enemy, then neutral), and each planet id equals its list index. The
 * fleet generators come in two forms. With a planet list, source and destination are indices into
 * it and the trip length is the rounded-up distance between those planets. Without a list, ids and
 * offsets are drawn from 0 to amount*10-1 and have no link to any planet. GenererateFleets joins
 * the enemy and own results.
 */
using System.Collections.Generic;
using System;

namespace Planetwar_bot
{
    public class DemoData
    {
        /// <summary>
        /// One instance serves every generator, so successive calls continue a single random
        /// sequence instead of each building its own.
        /// </summary>
        private static Random random = new Random();
        /// <summary>
        /// Random.Next excludes its upper bound: ships fall in 10..99, rate in 15..19, and x and y
        /// are whole numbers 0..149 stored as doubles.
        /// </summary>
        public static Planet generatePlanet(int owner, int id)
        {
            int ships = random.Next(10, 100);
            int rate = random.Next(15, 20);
            double x = random.Next(0, 150);
            double y = random.Next(0, 150);
            return new Planet(id, owner, ships, rate, x, y);
        }

        public static List<Planet> GenereratePlanets(int ownPlanets, int enemyPlanets, int neutralPlanets)
        {
            List<Planet> planetList = new List<Planet>();

            // Example: own 2, enemy 1, neutral 1 gives ids 0 and 1 owned by myID, 2 by enemyId and
            // 3 by neutralID.
            for (int i = 0; i < ownPlanets + enemyPlanets + neutralPlanets; i++)
            {
                if (i < ownPlanets)
                {
                    planetList.Add(generatePlanet(GameState.myID, i));
                }
                else if (i < ownPlanets + enemyPlanets)
                {
                    planetList.Add(generatePlanet(GameState.enemyId , i));
                }
                else
                {
                    planetList.Add(generatePlanet(GameState.neutralID , i));
                }
            }
            return planetList;
        }

        public static List<Fleet> GenererateMyFleets(int amount, List<Planet> planets)
        {
            List<Fleet> FleetList = new List<Fleet>();

            for(int i  = 0; i < amount; i++)
            {
                // Source and destination are list indices; they equal planet ids only when the
                // list's ids match positions, as GenereratePlanets produces.
                int source = random.Next(0, planets.Count);
                int destination = random.Next(0, planets.Count);
                // With a single planet the redraw loop could never end, so it is skipped and
                // source equals destination (both 0, trip length 0); with an empty list Next(0,0)
                // returns 0 and planets[0] throws.
                if (planets.Count > 1)
                {
                    while (source == destination)
                    {
                        source = random.Next(0, planets.Count);
                        destination = random.Next(0, planets.Count);
                    }
                }
                int owner = GameState.myID;
                int numShips = random.Next(10, 100);

                double distX = planets[source].X() - planets[destination].X();
                double distY = planets[source].Y() - planets[destination].Y();

                // Euclidean distance rounded up: dx 3, dy 4 gives 5; dx 1, dy 1 gives
                // sqrt(2)=1.41, so 2.
                int tripLength = (int)Math.Ceiling(Math.Sqrt((distX * distX) + (distY * distY)));
                // Yields 1..tripLength; for a trip length of 0, Next(0,0) returns 0, so
                // turnsRemaining is 1.
                int turnsRemaining = random.Next(0, tripLength)+1;

                FleetList.Add(new Fleet(owner, numShips, source, destination, tripLength, turnsRemaining));
            }
            return FleetList;
        }
        public static List<Fleet> GenererateMyFleets(int amount)
        {
            List<Fleet> fleetList = new List<Fleet>();

            for (int i = 0; i < amount; i++)
            {
                // Ids come from 0..amount*10-1 and refer to no planet list; amount 1 still gives
                // ten values, so the redraw loop can finish, and amount 0 runs no iterations.
                int source = random.Next(0, amount*10);
                int destination = random.Next(0, amount * 10);
                while (source == destination)
                {
                    source = random.Next(0, amount * 10);
                    destination = random.Next(0, amount * 10);
                }
                int owner = GameState.myID;
                int numShips = random.Next(10, 100);
                int rate = random.Next(15, 20);
                // Each component is the difference of two independent draws, so it lies in
                // -(amount*10-1)..amount*10-1 and has no relation to the drawn source or
                // destination.
                double distX = random.Next(0, amount * 10) - random.Next(0, amount * 10);
                double distY = random.Next(0, amount * 10) - random.Next(0, amount * 10);

                int tripLength = (int)Math.Ceiling(Math.Sqrt((distX * distX) + (distY * distY)));
                int turnsRemaining = random.Next(0, tripLength)+1;

                fleetList.Add(new Fleet(owner, numShips, source, destination, tripLength, turnsRemaining));
            }
            return fleetList;
        }

        public static List<Fleet> GenererateEnemyFleets(int amount, List<Planet> planets)
        {
            List<Fleet> FleetList = new List<Fleet>();

            for (int i = 0; i < amount; i++)
            {
                int source = random.Next(0, planets.Count);
                int destination = random.Next(0, planets.Count);
                if (planets.Count > 1)
                {
                    while (source == destination)
                    {
                        source = random.Next(0, planets.Count);
                        destination = random.Next(0, planets.Count);
                    }
                }
                // Same procedure as the list-based own-fleet generator, with only the owner set to
                // enemyId.
                int owner = GameState.enemyId;
                int numShips = random.Next(10, 100);

                double distX = planets[source].X() - planets[destination].X();
                double distY = planets[source].Y() - planets[destination].Y();

                int tripLength = (int)Math.Ceiling(Math.Sqrt((distX * distX) + (distY * distY)));
                int turnsRemaining = random.Next(0, tripLength)+1;

                FleetList.Add(new Fleet(owner, numShips, source, destination, tripLength, turnsRemaining));
            }
            return FleetList;
        }
        public static List<Fleet> GenererateEnemyFleets(int amount)
        {
            List<Fleet> fleetList = new List<Fleet>();

            for (int i = 0; i < amount; i++)
            {
                int source = random.Next(0, amount * 10);
                int destination = random.Next(0, amount * 10);
                while (source == destination)
                {
                    source = random.Next(0, amount * 10);
                    destination = random.Next(0, amount * 10);
                }
                int owner = GameState.enemyId;
                int numShips = random.Next(10, 100);
                int rate = random.Next(15, 20);
                // Offsets are drawn the same way as in the own-fleet version without a list, so
                // both sides share one distance distribution.
                double distX = random.Next(0, amount * 10) - random.Next(0, amount * 10);
                double distY = random.Next(0, amount * 10) - random.Next(0, amount * 10);

                int tripLength = (int)Math.Ceiling(Math.Sqrt((distX * distX) + (distY * distY)));
                int turnsRemaining = random.Next(0, tripLength)+1;

                fleetList.Add(new Fleet(owner, numShips, source, destination, tripLength, turnsRemaining));
            }
            return fleetList;
        }

        public static List<Fleet> GenererateFleets(int amount)
        {
            List<Fleet> fleetList = new List<Fleet>();

            // The result holds 2*amount fleets, enemy ones first, then own ones.
            fleetList.AddRange(GenererateEnemyFleets(amount));
            fleetList.AddRange(GenererateMyFleets(amount));

            return fleetList;
        }
        public static List<Fleet> GenererateFleets(int amount, List<Planet> planets)
        {
            List<Fleet> fleetList = new List<Fleet>();

            // Both sides index into the same planet list, so their sources and destinations come
            // from one set of positions.
            fleetList.AddRange(GenererateEnemyFleets(amount, planets));
            fleetList.AddRange(GenererateMyFleets(amount, planets));

            return fleetList;
        }
    }
    
}
