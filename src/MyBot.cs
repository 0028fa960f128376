/*
 * Runs the bot. Main reads the engine's text from standard input and collects lines until a "go"
 * line, then parses them into a PlanetWars state and calls DoTurn. DoTurn predicts which planets
 * are not mine once the fleets in flight have landed. It then picks source planets with spare
 * ships into GameState.availableAttackPlanets, builds candidate attacks from them and issues the
 * orders of the selected one. GameState carries the round counter and the buffered message from
 * one turn to the next.
 */
using System;
using System.Collections.Generic;
using Planetwar_bot;
using System.Diagnostics;

/**
 * The game AI.
 */
public class MyBot
{
    /**
     * This function is called each time it is your turn.
     * In here all the decision making code should go.
     * Information about the game state is available (see PlanetWars).
     */
    
    public static void DoTurn(PlanetWars pw)
    {
        Stopwatch sw = new Stopwatch();
        sw.Start();
        // The round counter lives in static GameState because a new PlanetWars is built on every
        // turn.
        GameState.roundNo++;
        List<Planet> newNotMyPlanets = Analyse.Gamestate(pw);
        // Kept in shared GameState because findPosibleAttacks reads the sources from there rather
        // than from a parameter.
        GameState.availableAttackPlanets = Attack.findAttackplanets(pw.MyPlanets(), pw.EnemyFleets());

        // Total spare ships over all sources. findPosibleAttacks uses it as a ceiling and drops
        // targets that this total cannot beat.
        int availableUnits = 0;
        foreach (var source in GameState.availableAttackPlanets)
        {
            availableUnits+= source.AvailableUnits;
        }

        List<PosibleAttack> posibleAttacks = Attack.findPosibleAttacks(pw,availableUnits, newNotMyPlanets);
        PosibleAttack attack = Attack.selectAttack(posibleAttacks);
        // selectAttack returns null when no candidate is left, and then no order is issued this
        // turn.
        if (attack != null)
        {

            foreach (var order in Attack.selectAttack(posibleAttacks).GetOders())
            {
                pw.IssueOrder(order.Source.PlanetID(), order.Destination, order.units);
            }
        }
        sw.Stop();
    }

    public static PlanetWars createDemoData()
    {
        // Builds a state without any input: an empty message, planets from DemoData, and 100 ships
        // set on planets 0 and 1.
        PlanetWars output = new PlanetWars("");
        output.Planets().AddRange(DemoData.GenereratePlanets(1,1,10));
        output.GetPlanet(0).NumShips(100);
        output.GetPlanet(1).NumShips(100);
        return output;

    }

    public static void Main()
    {
        string currentLine = "";
        int c;
        try
        {
            // Console.Read returns -1 at the end of input, which ends the loop.
            while (((c = Console.Read()) >= 0))
            {
                if ((char)c == '\n')
                {

                    // A "go" line closes one turn's state block. The lines before it were gathered
                    // in GameState.message with their newlines put back.
                    if (currentLine.Equals("go"))
                    {
                        PlanetWars pw = new PlanetWars(GameState.message);
                        DoTurn(pw);
                        // FinishTurn comes after all orders are issued. The message is then
                        // cleared so the next turn's state starts empty.
                        pw.FinishTurn();
                        GameState.message = "";
                    }
                    else
                    {
                        GameState.message += currentLine + "\n";
                    }
                    currentLine = "";
                }
                else
                {
                    currentLine += (char)c;
                };
            }
        }
        catch (Exception ex)
        {
            // Any exception ends the read loop. It is passed to OwnDebug.saveError, and then Main
            // returns.
            OwnDebug log = new OwnDebug();
            log.saveError(ex);
        }
    }
}
