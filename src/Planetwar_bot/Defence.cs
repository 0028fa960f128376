/*
 * Two static methods take a PlanetWars state; both have empty bodies and change nothing.
 */
namespace Planetwar_bot
{
    public class Defence
    {
        public static void DefendPlanets(PlanetWars pw)
        {
        }

        public static void ReinforcePlanets(PlanetWars pw)
        {
        }
    }
}
