/*
 * Predicts the board once all fleets in flight have landed, and totals ships and growth for each
 * side. Gamestate copies the fleets and replays them in arrival order against copies of their
 * target planets. Each updated planet replaces the old entry in a working list, so later arrivals
 * meet the new garrison, and the planets not owned by GameState.myID are returned. screenEnemy and
 * screenMe add up the ships on planets and in fleets, plus planet growth, for the enemy and for
 * me.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Planetwar_bot
{
    public class Analyse
    {
        public static void AnalyseOponent(PlanetWars pw)
        {
        }

        public static List<Planet> Gamestate(PlanetWars pw)
        {
            // The fleets are rebuilt as new objects, so the RemoveShips calls below change only
            // these copies and not the fleets held by pw.
            List<Fleet> allFleets = new List<Fleet>();
            foreach (Fleet fleet in pw.Fleets())
            {
                allFleets.Add(new Fleet(fleet.Owner(), fleet.NumShips(), fleet.SourcePlanet(), fleet.DestinationPlanet(), fleet.TotalTripLength(), fleet.TurnsRemaining()));
            }
            // With no fleets, no planet can change hands, so the current non-mine planets are
            // returned as they are.
            if (allFleets.Count <= 0)
            {
                return pw.NotMyPlanets();
            }

            // Ascending turns remaining puts the fleets in arrival order. OrderBy is stable, so
            // fleets arriving on the same turn keep pw's order.
            allFleets = allFleets.OrderBy(x => x.TurnsRemaining()).ToList();
            
            // Working board. Each entry is replaced by an updated copy once a fleet has landed on
            // that planet.
            List<Planet> currentPlanetOwners = new List<Planet>(pw.Planets());
            while (allFleets.Count > 0)
            {
                
                Fleet currentFleet = allFleets[0];
                Planet p = currentPlanetOwners.First(X => X.PlanetID() == currentFleet.DestinationPlanet());
                // The copy is edited instead of pw's Planet, and it replaces the list entry at the
                // end of this step.
                Planet destination = new Planet(p.PlanetID(), p.Owner(), p.NumShips(), p.GrowthRate(), p.X(), p.Y());

                // A fleet of the planet's own owner only adds to the garrison.
                if (currentFleet.Owner() == destination.Owner())
                {
                    destination.AddShips(currentFleet.NumShips());
                }
                else
                {
                    // An opposing fleet of a third owner landing on the same planet in the same
                    // turn is resolved together with this one; the owner's own fleet reinforces.
                    Fleet secundairyFleet = allFleets.Find(x => x.Owner() != currentFleet.Owner()
                                                                && x.Owner() != destination.Owner()
                                                                && x.TurnsRemaining() == currentFleet.TurnsRemaining()
                                                                && x.DestinationPlanet() == currentFleet.DestinationPlanet());

                    // The combined attackers equal the garrison, so everything is destroyed and
                    // the planet keeps its owner with 0 ships. Example: 12 defenders against
                    // fleets of 7 and 5 leaves 0.
                    if (secundairyFleet != null && (currentFleet.NumShips() + secundairyFleet.NumShips() == destination.NumShips()))
                    { 
                        destination.NumShips(0);
                        allFleets.Remove(secundairyFleet);
                        
                    }
                    //2 andere vloot met andere type punten minder de  andere wint en planeet wint dus wel even plaatsen
                    else if (secundairyFleet != null && (currentFleet.NumShips() + secundairyFleet.NumShips() < destination.NumShips()))
                    {
                        // The garrison outnumbers both fleets together and keeps the planet.
                        // Example: 20 defenders against 7 and 5 leaves 8.
                        destination.RemoveShips(secundairyFleet.NumShips());
                        destination.RemoveShips(currentFleet.NumShips());
                        allFleets.Remove(secundairyFleet);
                        
                    }//2 meer want het planeet gaat naar de meestste vloot, wel even uitzoeken als het meer is als het aantal ships dat al staat. Voor de zekerheid kies de 1ste?
                    else if (secundairyFleet !=null && (currentFleet.NumShips() + secundairyFleet.NumShips() > destination.NumShips()))
                    {
                        // The subtraction goes negative, and negating it gives the survivors. The
                        // larger fleet takes the planet, and a tie goes to currentFleet. Example:
                        // 10 defenders, current fleet 5, second fleet 8, so 10 - 13 = -3, giving 3
                        // ships to the second fleet's owner.
                        if (secundairyFleet.NumShips() > currentFleet.NumShips())
                        {
                            destination.RemoveShips(secundairyFleet.NumShips() + currentFleet.NumShips());
                            destination.NumShips(destination.NumShips() * -1);
                            destination.Owner(secundairyFleet.Owner());
                            allFleets.Remove(secundairyFleet);

                        }
                        else
                        {
                            destination.RemoveShips(secundairyFleet.NumShips() + currentFleet.NumShips());
                            destination.NumShips(destination.NumShips() * -1);
                            destination.Owner(currentFleet.Owner());
                            allFleets.Remove(secundairyFleet);

                        }
                    }
                    
                    else 
                    {
                        // With a single attacker, an equal or smaller fleet only reduces the
                        // garrison, and a tie leaves 0 ships under the old owner. A larger fleet
                        // takes the planet with its surplus. Example: 15 against 10 gives the
                        // attacker 5 ships.
                        if (destination.NumShips() >= currentFleet.NumShips())
                            destination.RemoveShips(currentFleet.NumShips());
                        else 
                        {
                            currentFleet.RemoveShips(destination.NumShips());
                            destination.NumShips(currentFleet.NumShips());
                            destination.Owner(currentFleet.Owner());
                        }
                    }
                    // When no partner fleet was found, secundairyFleet is null and Remove returns
                    // false without changing the list.
                    allFleets.Remove(secundairyFleet);
                }
                allFleets.Remove(currentFleet);
                // Swapping in the updated copy means a later fleet to the same planet is resolved
                // against the new owner and ship count.
                currentPlanetOwners.Remove(currentPlanetOwners.First(X => X.PlanetID() == destination.PlanetID()));
                currentPlanetOwners.Add(destination);
            }
            // Neutral and enemy planets are both kept. Planets that a fleet landed on are returned
            // as the new copies carrying the predicted owner and ships.
            currentPlanetOwners = currentPlanetOwners.FindAll(X => !(X.Owner() == GameState.myID));
            return currentPlanetOwners;
        }

        public static Tuple<int, int> screenEnemy(PlanetWars pw)
        {
            // Returns (ships, growth). Enemy fleets in flight add ships but no growth.
            int totalShips = 0;
            int totalGrowthRate = 0;
            foreach (Fleet fleet in pw.EnemyFleets())
            {
                totalShips += fleet.NumShips();
            }

            foreach (Planet planet in pw.EnemyPlanets())
            {

                totalShips += planet.NumShips();
                totalGrowthRate += planet.GrowthRate();
            }

            return Tuple.Create(totalShips, totalGrowthRate);
        }
        public static Tuple<int, int> screenMe(PlanetWars pw)
        {
            // Same totals as screenEnemy, but for my fleets and planets.
            int totalShips = 0;
            int totalGrowthRate = 0;
            foreach (Fleet fleet in pw.MyFleets())
            {
                totalShips += fleet.NumShips();
            }
            foreach (Planet planet in pw.MyPlanets())
            {
                totalShips += planet.NumShips();
                totalGrowthRate += planet.GrowthRate();

            }

            return Tuple.Create(totalShips, totalGrowthRate);
        }

    }
}
