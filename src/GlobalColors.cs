/*
 * Keeps the game's color palettes in static fields: player colors, team colors, a fixed white and
 * black, and rail and level background colors set at runtime. Setting player colors also builds a
 * fresh ColorOrderPicker over them. The score helpers write ScoreDuringLastGame values that rank
 * colors by the last game's placing.
 */
using UnityEngine;
using System.Collections.Generic;

public class GlobalColors : MonoBehaviour
{

    static List<ColorContainer> playerColors;
    static List<ColorContainer> teamColors;
    static ColorOrderPicker playerColorPicker;
    static ColorContainer white = new ColorContainer(Color.white, 12);
    static ColorContainer black = new ColorContainer(Color.black, 13);
    static ColorContainer railColor;
    static ColorContainer levelBackgroundColor;

    public static ColorOrderPicker PlayerColorPicker
    {
        get { return playerColorPicker; }
    }

    public static ColorContainer RailColor
    {
        get { return railColor; }
    }
    public static ColorContainer LevelBackgroundColor
    {
        get { return levelBackgroundColor; }
    }

    public static ColorContainer Black
    {
        get { return black; }
    }

    public static ColorContainer White
    {
        get { return white; }
    }

    /// <summary>
    /// Returns a new list, so callers can reorder or extend it without changing the stored list; it
    /// throws if setPlayerColors has not run.
    /// </summary>
    public static List<ColorContainer> getPlayerColorsCopy()
    {
        return new List<ColorContainer>(playerColors);
    }

    public static ColorContainer getRandomNicePlayerColor()
    {
        // The integer overload of Range excludes its upper bound, so only indices 0 to 9 are drawn
        // and at least ten player colors are needed.
        return playerColors[Random.Range(0, 10)];
    }

    public static List<ColorContainer> getTeamColorsCopy()
    {
        return new List<ColorContainer>(teamColors);
    }

    public static List<ColorContainer> getPlayerColorsCopyPlusWhitPlusBlackPlusTeamColors()
    {
        // The result holds player colors, then white, then black, then team colors; team colors
        // must be set before this runs.
        List<ColorContainer> returnValue = getPlayerColorsCopy();
        returnValue.Add(White);
        returnValue.Add(Black);
        returnValue.AddRange(teamColors);
        return returnValue;
    }

    public static void setPlayerColors(List<ColorContainer> newPlayerColors)
    {
        playerColors = newPlayerColors;
        playerColorPicker = new ColorOrderPicker();
        playerColorPicker.Initialize(playerColors);

    }

    public static void setRaylColor(Color32 color)
    {
        railColor = new ColorContainer(color, 2040);
    }

    public static void setLevelBackgroundColor(Color32 color)
    {
        levelBackgroundColor = new ColorContainer(color, 2041);
    }

    public static void setTeamColors(List<ColorContainer> newTeamColors)
    {
        teamColors = newTeamColors;
    }

    internal static void initializeColorScores()
    {
        List<ColorContainer> playerColorsCopy = getPlayerColorsCopy();
        for(int i = 0; i < playerColorsCopy.Count; i++) {
            // Earlier colors get higher scores: index 0 gets -500 and index 3 gets -503.
            playerColorsCopy[i].ScoreDuringLastGame = -500 - i;
        }
    }

    public static void updateColorScores(List<PlayerData> newData, bool beforeFirstGame)
    {
        List<ColorContainer> playerColorsCopy = getPlayerColorsCopy();
        for(int i = 0; i < playerColorsCopy.Count; i++) {
            // Every color first drops far below any placed color, with index order as the tie
            // break; for example, index 2 gets -50002.
            playerColorsCopy[i].ScoreDuringLastGame = -50000 - i;
        }
        if(!beforeFirstGame) {
            newData.Sort();
        }

        //assuming the the data is now sorted by points
        for(int i = 0; i < newData.Count; i++) {
            // Color.ID is used as the index into the player color list. The first entry gets 500
            // and the second 499. With beforeFirstGame the list keeps the order it was given in.
            playerColorsCopy[newData[i].Color.ID].ScoreDuringLastGame = 500 - i;
        }
    }

}
