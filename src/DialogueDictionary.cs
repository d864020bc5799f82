/*
 * Static store of dialogue lines, kept as one list per speaker and situation, plus a helper that
 * picks a random entry from any list. PopulateDialogues fills every list for the "en" code.
 * Callers pass one of these lists to RandomText, so the lists must be populated first.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lists keep their insertion order, so index i is the i-th line added below.
/// </summary>
public static class DialogueDictionary
{
    /// <summary>
    /// Every list stays null until PopulateDialogues has run with a code it handles, and RandomText
    /// on a null list throws.
    /// </summary>
    public static List<string> warriorTutorial; 
    public static List<string> warriorBasicAttack; 
    public static List<string> warriorTerrified; 
    public static List<string> warriorEnding; 
    public static List<string> archerTutorial; 
    public static List<string> archerBasicAttack; 
    public static List<string> archerTerrified; 
    public static List<string> archerEnding; 

    /// <summary>
    /// Only "en" is handled; any other code leaves every list as it was, which is still null on a
    /// first call.
    /// </summary>
    public static void PopulateDialogues(string lang)
    {
        if(lang == "en")
        {
            // Each list is replaced with a new one rather than appended to, so calling this again
            // does not duplicate lines.
            warriorTutorial = new List<string>();
            warriorTutorial.Add("The Dread Peak. 'Where thou shall face your fears'... I hope there are no cockroaches inside");
            warriorTutorial.Add("Hmmm... the writting on the walls say 'Each adventurer sees the dungeon differently, and the path is never the same...'");
            warriorTutorial.Add("'... and the rewards for those who prevail are everything they will ever need...'");
            warriorTutorial.Add("Well, sounds a bit cliche... but... why not?");

            warriorBasicAttack = new List<string>();
            warriorBasicAttack.Add("DIE foul beast!");
            warriorBasicAttack.Add("Spiders, skeletons... all this creativity is killing me!");
            warriorBasicAttack.Add("OUT OF MY WAY!");
            warriorBasicAttack.Add("SWOOSH ur dead!");
            warriorBasicAttack.Add("Taste my blade!");

            warriorTerrified = new List<string>();
            warriorTerrified.Add("OH MY GOD I'M GOING TO DIE!!");
            warriorTerrified.Add("DON'T.... LOOK.... DOWN....");
            warriorTerrified.Add("WHY AREN'T THERE WALLS ON THIS GOD FORSAKEN DUNGEON???");
            warriorTerrified.Add("I'M GOING TO FALL OH MY GOD!!!!!!!");

            // Speakers take turns in these ending lists, yet they hold one list per character and
            // no speaker field, so any code that shows them has to track who speaks each line.
            warriorEnding = new List<string>();
            warriorEnding.Add("Who... What are you?");
            warriorEnding.Add("I am what you're looking for... a reflection of yourself, no more, no less.");
            warriorEnding.Add("Really? I've came through this freaking dungeon...");
            warriorEnding.Add("...that has no freaking walls... only god damned cliffs to the abyss...");
            warriorEnding.Add("...to find a huge... mirror?");
            warriorEnding.Add("Don't you understand, little one? You've finally conquered your deepest fears...");
            warriorEnding.Add("...and there is no better reward than the knowledge that YOU are capable of ANYTHING!");
            warriorEnding.Add("Oh my god... this is worse than the Mass Effect 3 ending... is that it?");
            warriorEnding.Add("........ Yes... you may come back the way you came.");
            warriorEnding.Add(".....#@%#@%!$%*&(@...");

            archerTutorial = new List<string>();
            archerTutorial.Add("Oh my god... finally I'm here! 'Where thou shall face your fears'... time for some cheap text, I guess...");
            archerTutorial.Add("'Each adventurer sees the dungeon differently, and...' bla bla bla... how do they even build these dungeons?");
            archerTutorial.Add("But, this part is interesting... 'the rewards for those who prevail are everything they will ever need'");
            archerTutorial.Add("Well, enough talk. Time to get in and grab some phat loot!");

            archerBasicAttack = new List<string>();
            archerBasicAttack.Add("DIE foul beast!");
            archerBasicAttack.Add("Spiders, skeletons... all this creativity is killing me!");
            archerBasicAttack.Add("OUT OF MY WAY!");
            archerBasicAttack.Add("One shot, one kill!");

            archerTerrified = new List<string>();
            archerTerrified.Add("OH MY GOD I'M GOING TO DIE!!");
            archerTerrified.Add("THE WALLS ARE CLOSING IN!");
            archerTerrified.Add("I CANT BREATH, I CANT BREAAATH!");
            archerTerrified.Add("Air.... I neeed.... aaaair.......");

            archerEnding = new List<string>();
            archerEnding.Add("Hm... strange... where's the gold and women?");
            archerEnding.Add("There is none to be had here, mortal. But something much more valuable than that.");
            archerEnding.Add("What, diamonds?");
            archerEnding.Add("No... the knowledge that with your willpower you are capable of anything.");
            archerEnding.Add("You've faced your greatest fears, and here you stand, proud and imponent, a fearless man.");
            archerEnding.Add("Ok....... and... is that it? My reward is your 'speech'?");
            archerEnding.Add("Technically... yes.");
            archerEnding.Add("Great... another waste of time in my life... should I just go back all the way?");
            archerEnding.Add("Yes. I would love if you came visit some time tho...");
            archerEnding.Add("................");
        }
    }

    /// <summary>
    /// The int overload of Random.Range excludes its upper bound, so every index from 0 to Count -
    /// 1 is possible: with 4 lines it returns 0, 1, 2 or 3.
    /// </summary>
    public static string RandomText(List<string> stringList)
    {
        // An empty list gives no valid index to read, so the list must hold at least one line.
        return stringList[Random.Range(0, stringList.Count)];
    }
}
