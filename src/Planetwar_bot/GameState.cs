/*
 * Process-wide static fields hold the owner ids used to tag planets and fleets, plus a round
 * counter, a message and an attack list.
 */
using System.Collections.Generic;

namespace Planetwar_bot
{
    public static class GameState
    {
        public static string message = "";
        public static int neutralID = 0;
        public static int myID = 1;
        public static int enemyId = 2;
        public static int roundNo = 0;
        public static List<AttackPlanet> availableAttackPlanets;

        public static void resetGameStateValues()
        {

        }
    }
}
