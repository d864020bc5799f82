/*
 * Fills the game's display text for one language. PopulateLanguage takes a language code and
 * returns at once when that code is already selected. Otherwise it stores the code in PlayerPrefs
 * under "lang", gives eleven static Dictionary<int, string> tables new empty instances, and adds
 * every entry from the branch for "en", "ptbr" or "es". Text is reached by table and integer key,
 * so the three branches share one key layout. In that layout, numeric ranges group related entries
 * and fixed offsets link a name to its description. Many values carry numbered {0}, {1} slots and
 * bracketed markup tags around them.
 */
using UnityEngine;
using System.Collections.Generic;

public static partial class LanguageDictionary{
	/// <summary>
	/// Switches all eleven tables to the language named by lang. The codes are compared with C#'s
	/// string ==, which is ordinal and case-sensitive, so "EN" or "pt-br" matches no branch. Such a
	/// code still passes the check below, is stored and selected, and leaves every table empty.
	/// Dictionary.Add throws ArgumentException when the key is already present. So inside one
	/// branch a key may be added to a given table only once, while the same number may appear in
	/// different tables.
	/// </summary>
	public static void PopulateLanguage(string lang){
		// A repeat call with the current code does nothing: PlayerPrefs is not written, and the
		// tables keep both their entries and their object identity. This relies on
		// selectedLanguage naming the language whose entries are loaded. Within this method that
		// holds because the field is set in the same call that fills the tables.
		if(selectedLanguage == lang) return; 
		// Persists the code before any table is built. Unity keeps a PlayerPrefs value for later
		// sessions once it is written out, which happens on PlayerPrefs.Save or on a normal quit.
		// The code can then be read back at a later start under the same "lang" key.
		PlayerPrefs.SetString("lang",lang);
		// Set before the tables are filled. If an Add below throws on a repeated key, the field
		// already names this language. The check above then makes a second call with the same code
		// return without rebuilding, and the tables stay as the failed call left them.
		selectedLanguage = lang;
		// Talent Window Strings
		talentStrings = new Dictionary<int, string>();
		// Pause Menu Strings
		pauseStrings = new Dictionary<int, string>();
		// Generic Strings
		genericStrings = new Dictionary<int, string>();
		// Slot Strings
		slotStrings = new Dictionary<int, string>();
		// Shop Strings
		shopStrings = new Dictionary<int, string>();
		// Item Strings
		itemStrings = new Dictionary<int, string>();
		// Lucky Chest Strings
		powerUpStrings = new Dictionary<int, string>();
		// Game Over Strings
		gameOverStrings = new Dictionary<int, string>();
		// Intro Strings
		introStrings = new Dictionary<int, string>();
		// Tutorial Strings
		tutorialStrings = new Dictionary<int, string>();
		// Mission Strings
		missionStrings = new Dictionary<int, string>();

		// At most one branch runs. "en" and "ptbr" are chained with else, and the "es" test
		// further down is a separate if whose condition cannot hold when either of the first two
		// did. The tables were just replaced by new objects rather than cleared, so no entry of
		// the previous language survives in them. A reference to an old table obtained before this
		// call still sees the old text.
		if(lang == "en")
		{	
			// Talent Strings
			talentStrings.Add(1, "Tough");
			// Keys 1 to 3 name the three skill trees and 4 the outfits tab. The dialogue in
			// tutorial keys 121 and 130 repeats these exact words as literal text, so renaming a
			// tree or the tab also means editing those tutorial lines in the same branch.
			talentStrings.Add(2, "Weird");
			talentStrings.Add(3, "Insane");
			talentStrings.Add(4, "Outfits");
			// From 101 upward the talent entries are labels for the talent window. A value such as
			// 101 has a label between an opening bracket code and [-], then wraps its {0} slot in
			// [b] and [/b]. With {0} = "+ Armor" the result keeps every tag and carries that name
			// inside the bold pair.
			talentStrings.Add(101, "[4cd3c8]Skill:[-] [b]{0}[/b]");
			// 102 is the same text as shop key 4, and 107 is the same as shop key 1. The tables
			// are separate objects, so changing the wording in one table leaves the other
			// unchanged.
			talentStrings.Add(102, "[4cd3c8]Cost:[-] [b][ebb800]{0}[-][/b]");
			talentStrings.Add(103, "Maxed Out");
			talentStrings.Add(104, "Buy");
			talentStrings.Add(105, "Upgrade");
			// 106 holds the singular wording of the skill-point count, and 1060, the same key with
			// a 0 appended, holds the plural. Both put the number into {0}, so a count of 1 reads
			// naturally with 106 and a count of 3 with 1060.
			talentStrings.Add(106, "[b][4cd3c8]{0}[-][/b] skill point");
			talentStrings.Add(1060, "[b][4cd3c8]{0}[-][/b] skill points");
			talentStrings.Add(107, "[b][ebb800]{0}[-][/b]");
			talentStrings.Add(108, "Locked");
			talentStrings.Add(109, "You have:");
			talentStrings.Add(110, "None Selected");
			talentStrings.Add(111, "C'mon man, you need to select something for me to show you its description!");
			talentStrings.Add(112, "No selection");
			talentStrings.Add(113, "");
			// 114 prints a running percentage. The % sign is literal text right after {0}, so a
			// value of 12 appears as 12% between the tags, and the whole phrase sits in
			// parentheses.
			talentStrings.Add(114, "(Current total: [4cd3c8]{0}%[-])");
			// Keys 115 to 122 form four heading-and-message pairs, each heading on an odd key and
			// its message on the next even key. 115/116 cover too little gold, 117/118 too low a
			// level, 119/120 a maxed skill, and 121/122 resetting a tree.
			talentStrings.Add(115, "Poor kid...");
			talentStrings.Add(116, "It seems that you do not have the required gold in your pockets. That's sad.");
			talentStrings.Add(117, "Not skilled enough!");
			talentStrings.Add(118, "I know you are very talented but... not enough to learn this right now. You should level up to learn this awesome skill.");
			talentStrings.Add(119, "Max Power!!");
			talentStrings.Add(120, "Kid, there is nothing new to learn about this skill, it's already maxed out!");
			talentStrings.Add(121, "Reset this tree skills?");
			// The 50% refund in 122 is fixed text with no slot. The stated rate changes only when
			// this string is edited, and each language branch has to be edited separately.
			talentStrings.Add(122, "If you confirm, you will receive 50% of the gold spent on the skills in this tree back, but you will have to spend gold again to buy new ones! This action cannot be undone!");
			// 123 formats an armor value into {0}. 124, unlike 123, has a [-] right after {0}
			// inside the bold part, with no opening bracket code of its own before the slot. 125
			// is a bare abbreviation with no slot.
			talentStrings.Add(123, "[4cd3c8]Armor:[-] [b]{0}[/b]");
			talentStrings.Add(124, "[4cd3c8]Requirement:[-] [b]{0}[-][/b]");
			talentStrings.Add(125, "Lv.");
			// 126 and 127 are an opening bracket code alone, with no text and no [-]. They are
			// fragments rather than complete labels, and the same two codes appear unchanged in
			// every branch because they hold nothing to translate.
			talentStrings.Add(126, "[cf0000]");
			talentStrings.Add(127, "[ebb800]");
			// 128 and 129 repeat the words of shop keys 13 and 14 as separate entries in a
			// separate table.
			talentStrings.Add(128, "Equip");			
			talentStrings.Add(129, "Equipped");

			// Skill Strings 10XXX = Name / 11XXX = Description
			talentStrings.Add(10001, "+ Armor");
			// Skill names run from 10001 to 10054 and descriptions from 11001 to 11054, so a
			// description key is its name key plus 1000; 10019 "+ Life Leech" pairs with 11019.
			// Several keys share one name (10002, 10009, 10018 and others all read "+ Health"). A
			// skill is therefore identified by its key, not by its text.
			talentStrings.Add(10002, "+ Health");
			talentStrings.Add(10003, "+ Evasion");
			talentStrings.Add(10004, "+ Hardness");
			// The six names without a leading "+ " are 10005, 10016, 10023, 10035, 10041 and
			// 10054. Mission descriptions 2035 to 2040 and statistics 225 to 230 quote exactly
			// these names. Their descriptions, unlike those of every other skill in this range,
			// contain no slot.
			talentStrings.Add(10005, "Mighty Clap");
			talentStrings.Add(10006, "+ Critical");
			talentStrings.Add(10007, "+ Critical");
			talentStrings.Add(10008, "+ Evasion");
			talentStrings.Add(10009, "+ Health");
			talentStrings.Add(10010, "+ Attack Power");
			talentStrings.Add(10011, "+ Armor");
			talentStrings.Add(10012, "+ Reflect");
			talentStrings.Add(10013, "+ Attack Power");
			talentStrings.Add(10014, "+ Armor");
			talentStrings.Add(10015, "+ Evasion");
			talentStrings.Add(10016, "Overpowering Blow");
			talentStrings.Add(10017, "+ Reflect");
			talentStrings.Add(10018, "+ Health");
			talentStrings.Add(10019, "+ Life Leech");
			talentStrings.Add(10020, "+ Attack Power");
			talentStrings.Add(10021, "+ Evasion");
			talentStrings.Add(10022, "+ Health");
			talentStrings.Add(10023, "Poisoning Cloud");
			// The "+ Aptitude" skills (10024, 10028, 10036) are described as raising the
			// effectiveness of power-ups. The power-up notes 2100 to 2112 all say their numbers
			// are affected by Aptitude, so this is the stat those notes refer to.
			talentStrings.Add(10024, "+ Aptitude");
			talentStrings.Add(10025, "+ Critical");
			talentStrings.Add(10026, "+ Evasion");
			talentStrings.Add(10027, "+ Health");
			talentStrings.Add(10028, "+ Aptitude");
			talentStrings.Add(10029, "+ Critical");
			talentStrings.Add(10030, "+ Life Leech");
			talentStrings.Add(10031, "+ Health");
			talentStrings.Add(10032, "+ Evasion");
			talentStrings.Add(10033, "+ Attack Power");
			talentStrings.Add(10034, "+ Life Leech");
			talentStrings.Add(10035, "Ninja Spirit");
			talentStrings.Add(10036, "+ Aptitude");
			talentStrings.Add(10037, "+ Attack Power");
			talentStrings.Add(10038, "+ Critical");
			talentStrings.Add(10039, "+ Attack Speed");
			// "+ Resourcefulness" appears under 10040, 10048 and 10052. Its descriptions speak of
			// ammo dropped from monsters, matching what tutorial key 321 says about enemies
			// dropping ammo for the equipped ranged weapon.
			talentStrings.Add(10040, "+ Resourcefulness");
			talentStrings.Add(10041, "Uncontrollable Rage");
			talentStrings.Add(10042, "+ Health");
			talentStrings.Add(10043, "+ Health");
			talentStrings.Add(10044, "+ Attack Power");
			talentStrings.Add(10045, "+ Critical");
			talentStrings.Add(10046, "+ Movement Speed");
			talentStrings.Add(10047, "+ Attack Speed");
			talentStrings.Add(10048, "+ Resourcefulness");
			talentStrings.Add(10049, "+ Critical");
			talentStrings.Add(10050, "+ Attack Speed");
			talentStrings.Add(10051, "+ Movement Speed");
			talentStrings.Add(10052, "+ Resourcefulness");
			talentStrings.Add(10053, "+ Attack Power");
			talentStrings.Add(10054, "Sword Laser Beam");
			// Passive descriptions take two slots. {0} is the per-level amount and is followed by
			// a literal %. {1} stands after the last sentence and a space. With {0} = 2, key 11001
			// says damage received drops by 2% per skill level, and whatever text is given as {1}
			// follows it.
			talentStrings.Add(11001, "Reduces damage received by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11002, "Increases health points by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11003, "Increases chance to dodge by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11004, "Reflects [4cd3c8]{0}%[-] of the damage received per skill level. {1}");
			// Active-skill descriptions such as 11005 hold descriptive text only. If one of them
			// is formatted with arguments anyway, String.Format ignores arguments that no slot
			// refers to.
			talentStrings.Add(11005, "The mightiest of all clap of hands. It's, literally, stunning!");
			talentStrings.Add(11006, "Increases critical strike chance by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11007, "Increases critical strike chance by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11008, "Increases chance to dodge by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11009, "Increases health points by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11010, "Increases damage caused by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11011, "Reduces damage received by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11012, "Reflects [4cd3c8]{0}%[-] of the damage received per skill level. {1}");
			talentStrings.Add(11013, "Increases damage caused by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11014, "Reduces damage received by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11015, "Increases chance to dodge by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11016, "I still wonder how hitting the ground can damage the enemies, but... there you have it!");
			talentStrings.Add(11017, "Reflects [4cd3c8]{0}%[-] of the damage received per skill level. {1}");
			talentStrings.Add(11018, "Increases health points by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11019, "Causes attacks to return [4cd3c8]{0}%[-] of the damage caused as health to you per skill level. {1}");
			talentStrings.Add(11020, "Increases damage caused by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11021, "Increases chance to dodge by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11022, "Increases health points by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11023, "Once, all humans were capable of producing small amounts of poisonous gases, but Finn takes it to a whole new level!");
			talentStrings.Add(11024, "Increases the effectiveness of power-ups by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11025, "Increases critical strike chance by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11026, "Increases chance to dodge by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11027, "Increases health points by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11028, "Increases the effectiveness of power-ups by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11029, "Increases critical strike chance by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11030, "Causes attacks to return [4cd3c8]{0}%[-] of the damage caused as health to you per skill level. {1}");
			talentStrings.Add(11031, "Increases health points by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11032, "Increases chance to dodge by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11033, "Increases damage caused by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11034, "Causes attacks to return [4cd3c8]{0}%[-] of the damage caused as health to you per skill level. {1}");
			talentStrings.Add(11035, "Should this be known as Ninja Spirit or Spirit Ninja? Either way, by becoming a ninja spirit ninja, you become invisible!");
			talentStrings.Add(11036, "Increases the effectiveness of power-ups by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11037, "Increases damage caused by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11038, "Increases critical strike chance by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11039, "Increases attack speed by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11040, "Increases ammo dropped from monsters by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11041, "Ever been so mad that you just walked around spinning yourself, branding your sword at whatever is nearby?");
			talentStrings.Add(11042, "Increases health points by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11043, "Increases health points by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11044, "Increases damage caused by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11045, "Increases critical strike chance by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11046, "Increases movement speed by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11047, "Increases attack speed by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11048, "Increases ammo dropped from monsters by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11049, "Increases critical strike chance by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11050, "Increases attack speed by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11051, "Increases movement speed by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11052, "Increases ammo dropped from monsters by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11053, "Increases damage caused by [4cd3c8]{0}%[-] per skill level. {1}");
			talentStrings.Add(11054, "When you use this skill you can pretty much feel that your power level is over 9000. Definitely.");

			// Outfit Strings 5XX = Name / 6XX = Description
			talentStrings.Add(500, "Finn's Outfit");
			// Outfit names use 500 to 503 and their descriptions 600 to 603, an offset of 100, so
			// 502 pairs with 602. Tutorial key 131 ties the second outfit to level 15 in plain
			// text; no outfit entry here stores a level.
			talentStrings.Add(501, "Leather Armor");
			talentStrings.Add(502, "Royal Rogue");
			talentStrings.Add(503, "Loot King");
			talentStrings.Add(600, "Might not be very protective, but it's so comfortable it feels like you're wearing nothing...");
			talentStrings.Add(601, "You might think that Finn picked up this armor for protection... but he just thought it looked cool.");
			talentStrings.Add(602, "Finally you can stop scratching your knees, keep your arms warm and also wear a crown to look FABULOUS!");
			talentStrings.Add(603, "A real trophy of all of your adventures... now you finally feel that your power level is OVER 9000!!!");

			// Pause Menu Strings
			pauseStrings.Add(1, "Paused");
			// Pause keys run without gaps from 1 to 26 in all three branches. 8 and 9 are the On
			// and Off values, and 12 to 19 label the control actions. 22/23 form a
			// heading-and-question pair for leaving the dungeon.
			pauseStrings.Add(2, "Music");
			pauseStrings.Add(3, "Sound Effects");
			pauseStrings.Add(4, "Fullscreen");
			pauseStrings.Add(5, "Controls");
			pauseStrings.Add(6, "Menu");
			pauseStrings.Add(7, "Resume");
			pauseStrings.Add(8, "On");
			pauseStrings.Add(9, "Off");
			pauseStrings.Add(10, "Missions");
			pauseStrings.Add(11, "Back");
			pauseStrings.Add(12, "Movement");
			// 12 to 19 name actions, not keys. Within these tables the actual keyboard and mouse
			// keys appear only in tutorial dialogue (tutorial keys 6, 10, 12, 14, 16, 18 and 123),
			// where they are literal text.
			pauseStrings.Add(13, "Aim");
			pauseStrings.Add(14, "Attack");
			pauseStrings.Add(15, "Switch Weapon");
			pauseStrings.Add(16, "Action");
			pauseStrings.Add(17, "Skill");
			pauseStrings.Add(18, "Sandwich");
			pauseStrings.Add(19, "Roll");
			pauseStrings.Add(20, "Options");
			pauseStrings.Add(21, "Change Slot");
			pauseStrings.Add(22, "Return to Menu?");
			pauseStrings.Add(23, "Are you sure you want to return to the main menu? The gold, experience and ammo you've earned in this dungeon are saved, however the progress will be lost.");
			pauseStrings.Add(24, "Map");
			pauseStrings.Add(25, "Credits");
			pauseStrings.Add(26, "Watch Intro");

			// Slot Strings
			slotStrings.Add(1, "Slot");
			// Slot keys 1 to 7. Key 3 ends with a colon and a space and has no slot, so text
			// joined onto its end stays separated. Most labels here place their value through {0}
			// instead.
			slotStrings.Add(2, "Select this slot to create a new game from the beginning");
			slotStrings.Add(3, "Deepest dungeon reached: ");
			// 4/5 and 6/7 are heading-and-message pairs. 4 and 5 cover a slot that cannot be
			// deleted, and 6 and 7 confirm a deletion.
			slotStrings.Add(4, "Cannot delete!");
			slotStrings.Add(5, "This slot still doesn't exist, silly! You must first create something to delete it!");
			slotStrings.Add(6, "Are you sure?!");
			slotStrings.Add(7, "If you confirm this action, all your progress in this slot will be lost! Forever!!1");

			// Shop Strings
			shopStrings.Add(1, "[b][ebb800]{0}[-][/b]");
			// Shop keys 1 to 15. 1 and 4 format gold amounts, 5 to 9 each show one item figure
			// after a tagged label, and 12 to 15 are button words. 2 and 3 are the heading and
			// hint for when no item is chosen.
			shopStrings.Add(2, "No item selected");
			shopStrings.Add(3, "Select an item to see its description over here!");
			shopStrings.Add(4, "[4cd3c8]Cost:[-] [b][ebb800]{0}[-][/b]");
			shopStrings.Add(5, "[4cd3c8]Damage:[-] {0}");
			shopStrings.Add(6, "[4cd3c8]Cooldown:[-] {0}");
			shopStrings.Add(7, "[4cd3c8]Max Ammo:[-] {0}");
			shopStrings.Add(8, "[4cd3c8]Quantity:[-] {0}");
			shopStrings.Add(9, "[4cd3c8]Current Ammo:[-] {0}");
			// 10 puts a sandwich count into {0}, so a value of 5 reads as "You currently have 5
			// sandwiches" with the number wrapped in tags. The plural noun is fixed, so a count of
			// 1 still reads "sandwiches".
			shopStrings.Add(10, "You currently have [4cd3c8]{0}[-] sandwiches");
			// The 50% heal in 11 is fixed text with no slot.
			shopStrings.Add(11, "[4cd3c8]Effect:[-] Restores 50% of your max health");
			shopStrings.Add(12, "Buy");
			shopStrings.Add(13, "Equip");
			shopStrings.Add(14, "Equipped");
			shopStrings.Add(15, "Full");

			// Item Strings XXX = Name / 10XXX = Description
			itemStrings.Add(1, "Jake's Sandwich");
			// Item names use the item's own key, and descriptions use that key plus 10000: 1 pairs
			// with 10001, 100 with 10100, 204 with 10204. The names are grouped by hundreds: 1 the
			// sandwich, 100 to 104 swords, 200 to 204 ranged weapons and 300 to 304 ammunition.
			itemStrings.Add(100, "Scarlet");
			itemStrings.Add(101, "Root Sword");
			itemStrings.Add(102, "Grass Sword");
			itemStrings.Add(103, "Demon Blood Sword");
			itemStrings.Add(104, "Living Shark Sword");
			itemStrings.Add(200, "Throwing Knives");
			itemStrings.Add(201, "Taser");
			itemStrings.Add(202, "Crossbow");
			itemStrings.Add(203, "Ball Blam Burglerber");
			itemStrings.Add(204, "Goblin Bazooca");
			// Each ammunition key is its weapon's key plus 100. 300 goes with 200, 301 "Energy
			// Cells" with 201 "Taser", and so on up to 304 with 204. Descriptions 10300 and 10301
			// name their weapons, which confirms the pairing.
			itemStrings.Add(300, "Extra Throwing Knives");
			itemStrings.Add(301, "Energy Cells");
			itemStrings.Add(302, "Bolts");
			itemStrings.Add(303, "Steel Balls");
			itemStrings.Add(304, "Goblin Servants");
			itemStrings.Add(10001, "Ever heard of Jake's Most Delicious Sandwich? It is so freaking delicious it even heals wounds! And Jake is so cool that he will make one for you! You know, for only a few coins...");
			itemStrings.Add(10100, "Dirty, dented, dull, old... but at the same time, so nostalgic...");
			itemStrings.Add(10101, "A bit uncomfortable to hold with those spiky thorns but even more uncomfortable to be on the other side of this sword.");
			itemStrings.Add(10102, "Ever felt the annoying pain from a paper cut? Now imagine how annoying it must be to have a Grass Sword cut...");
			// Prices inside descriptions, such as 6000 in 10103 and 800 and 50 in 10300, are fixed
			// text. Only the cost label (shop key 4) has a slot for an amount, so these sentences
			// keep their numbers whatever price is shown there.
			itemStrings.Add(10103, "Long ago, it has been encased away in chains and stone to protect the world from its demonic powers... and now... it's available to you for only 6000 gold pieces!");
			itemStrings.Add(10104, "What could be more awesome than having a living shark, attached to a handle, to be used as a sword against your enemies? I will tell you what... NOTHING!");
			itemStrings.Add(10200, "Kill enemies at a distance, carve wood, put butter on the bread, it can do EVERYTHING! But no, you cannot use it to stab enemies.");
			itemStrings.Add(10201, "Capable of hurling a huge, slow moving ball of energy, you can hit multiple foes while drastically slowing them.");
			itemStrings.Add(10202, "This baby's bolts pierce enemies hitting everything in a line. Equip it, grab some power-ups and BAM... know what I mean?");
			itemStrings.Add(10203, "Might not look very menacing at first but a small secret is that those are, in fact, balls made of steel.");
			itemStrings.Add(10204, "As widely known, in the Goblin laws one is forbidden to fire missiles with a bazooca... that's why they will gladly serve as ammo for you.");
			itemStrings.Add(10300, "Ever wonder why buying the weapon, which is a Throwing Knife, costs 800, and buying a pack of 20 Throwing Knives costs only 50?");
			itemStrings.Add(10301, "Remember to switch your Taser's batteries early and often during a dungeon crawl. If you don't, it will become a fancy walking stick.");
			itemStrings.Add(10302, "If you are going to carry these around in your backpack, watch out for their pointy ends, they could ruin your beloved bag.");
			itemStrings.Add(10303, "Just by carrying those with you, people will have more respect and admiration towards you. It's one of their magic properties.");
			itemStrings.Add(10304, "Do not feel bad for them. They are actually pretty glad that they are helping you to obey the law.");

			// Lucky Chest Strings
			powerUpStrings.Add(0, "Select One!");
			// Power-Up Names 1XX = Name
			powerUpStrings.Add(100, "Brutality");
			// Power-up names use 100 to 112. Their descriptions add 1000 (1100 to 1112) and their
			// trailing notes add 2000 (2100 to 2112), so 106 pairs with 1106 and 2106. Key 0 is
			// the chest prompt and lies outside all three ranges.
			powerUpStrings.Add(101, "Battle Moon");
			powerUpStrings.Add(102, "Sprint");
			powerUpStrings.Add(103, "Lightning Strike");
			powerUpStrings.Add(104, "Fury");
			powerUpStrings.Add(105, "Endurance");
			powerUpStrings.Add(106, "Vampirism");
			powerUpStrings.Add(107, "Ruthlessness");
			powerUpStrings.Add(108, "Reflect");
			powerUpStrings.Add(109, "Explosive");
			powerUpStrings.Add(110, "Dextery");
			powerUpStrings.Add(111, "Vigor");
			powerUpStrings.Add(112, "Intelligence");
			// Power-Up Descriptions 11XX = Description
			powerUpStrings.Add(1100, "Increases all damage caused by [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1101, "Creates [4cd3c8]{0}[-] Battle Moons that orbit around the character and deal [4cd3c8]{1}[-] damage on contact with an enemy.");
			// 1101 holds the plural wording and 11010, its key with a 0 appended, the singular.
			// This is the opposite of talent keys 106 and 1060. In both strings {0} is the number
			// of moons and {1} the damage, so {0} = 1 reads correctly with 11010 and {0} = 3 with
			// 1101.
			powerUpStrings.Add(11010, "Creates [4cd3c8]{0}[-] Battle Moon that orbits around the character and deal [4cd3c8]{1}[-] damage on contact with an enemy.");
			powerUpStrings.Add(1102, "Increases movement speed by [4cd3c8]{0}%[-].");
			// 1103 is the only description here with three slots: {0} a chance in percent, {1}
			// damage and {2} a number of enemies. Values 15, 40 and 3 describe a 15% chance of 40
			// damage to up to 3 nearby enemies.
			powerUpStrings.Add(1103, "[4cd3c8]{0}%[-] chance of dealing [4cd3c8]{1}[-] damage up to [4cd3c8]{2}[-] nearby enemies per attack.");
			powerUpStrings.Add(1104, "Increases attack speed by [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1105, "Reduces damage received by [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1106, "Gain [4cd3c8]{0}%[-] of all damage caused as health.");
			powerUpStrings.Add(1107, "Increases your chance of landing a critical strike by [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1108, "Reflects [4cd3c8]{0}%[-] of all damage taken to the enemy.");
			// 1109 takes a chance in {0} and damage in {1}, putting the percentage first like
			// 1103. Every other description apart from 1101, 11010 and 1103 uses {0} alone.
			powerUpStrings.Add(1109, "Gives you a [4cd3c8]{0}%[-] chance of making your attacks explode, dealing [4cd3c8]{1}[-] damage in a large area.");
			powerUpStrings.Add(1110, "Increases your chance to completely evade attacks by [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1111, "Increases your maximum health by [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1112, "Increases your experience gains by [4cd3c8]{0}%[-].");
			// Power-Up Trailing Text 21XX = Description
			powerUpStrings.Add(2100, " The percentage is affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2101, " The damage caused is affected by your Aptitude and Attack Power. Can be stacked.");
			powerUpStrings.Add(2102, " The percentage is affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2103, " The damage caused is affected by your Aptitude and Attack Power, and the area of effect is also affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2104, " The percentage is affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2105, " The percentage is affected by your Aptitude. Can be stacked up to [4cd3c8]40%[-] damage reduction.");
			powerUpStrings.Add(2106, " The percentage is affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2107, " The percentage is affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2108, " The percentage is affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2109, " The damage caused is affected by your Aptitude and Attack Power, and the percentage is also affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2110, " The percentage is affected by your Aptitude. Can be stacked up to [4cd3c8]40%[-] extra chance of evading attacks.");
			powerUpStrings.Add(2111, " The percentage is affected by your Aptitude. Can be stacked.");
			powerUpStrings.Add(2112, " The percentage is affected by your Aptitude. Can be stacked.");

			// Game Over Strings
			gameOverStrings.Add(0, "Ouch! Even I felt that! Come back buddy, you will feel better");
			// Game-over text forms two pairs, 0/1 and 100/101. None has a slot, so none of these
			// lines shows a number.
			gameOverStrings.Add(1, "Awww man you were almost to the next level!!");
			gameOverStrings.Add(100, "Come on Finn, I've seen you doing better than this!");
			gameOverStrings.Add(101, "Well, at least you can spend your gold to get more powerful!");

			// Intro Strings
			introStrings.Add(1, "Not now Finn...");
			// Intro keys 1 to 6 are consecutive and have no slots; 4 consists only of dots.
			introStrings.Add(2, "Later Finn... I'm busy...");
			introStrings.Add(3, "...my dear Lady Rainicorn...");
			introStrings.Add(4, "......");
			introStrings.Add(5, "Hey, I know what to do!");
			introStrings.Add(6, "Look Finn! It's the mighty...");

			// Generic Strings
			genericStrings.Add(1000, "Ok");
			// Generic keys are grouped: 1 to 6 main-menu labels, 100 to 106 in-dungeon notices,
			// 200 and 201 the language-change heading and question, 300 to 314 combat feedback
			// words, and 1000 to 1007 buttons plus the level-up and door messages. They are added
			// out of numeric order, which is harmless because Dictionary lookup does not depend on
			// insertion order.
			genericStrings.Add(1001, "");
			genericStrings.Add(1002, "Gold");
			genericStrings.Add(1003, "Level Up!");
			// 1004 and 1005 are a heading and its message about the door opening on a cleared
			// floor when no key is held.
			genericStrings.Add(1004, "Door Unlocked!");
			genericStrings.Add(1005, "Since you've brutally killed everyone in this level of the dungeon and still don't have a key, the door to the next level has been automagically unlocked!");
			genericStrings.Add(1006, "Skip");
			genericStrings.Add(1007, "Next");
			genericStrings.Add(1, "Skills");
			genericStrings.Add(2, "Shop");
			genericStrings.Add(3, "Missions");
			genericStrings.Add(4, "Power-Up List");
			genericStrings.Add(5, "Starting Floor:");
			genericStrings.Add(6, "Click on the arrow buttons to start in a different floor");
			// 100 is the only generic entry with a slot; {0} = 7 shows floor 7 inside tags.
			genericStrings.Add(100, "Dungeon Floor: [4cd3c8]{0}[-]");
			genericStrings.Add(101, "Skill not ready yet");
			genericStrings.Add(102, "Weapon not ready yet");
			genericStrings.Add(103, "Not enough ammo");
			genericStrings.Add(104, "Cannot eat another sandwich now");
			genericStrings.Add(105, "Out of sandwiches");
			genericStrings.Add(106, "Health is already full!");
			// 200 and 201 are the heading and question for switching language. Like everything
			// here, they are read in whichever language the tables currently hold.
			genericStrings.Add(200, "Change Language");
			genericStrings.Add(201, "Are you sure you want to change the language of the game?");
			// 300 to 304 are outcomes of an attack and 305 to 309 effects applied. 310 to 314 are
			// the resisted forms of 305 to 309 at an offset of 5, from 305 Feared and 310 Resisted
			// Fear through 309 Stunned and 314 Resisted Stun.
			genericStrings.Add (300, "Dodged");
			genericStrings.Add (301, "Reflected");
			genericStrings.Add (302, "Evaded");
			genericStrings.Add (303, "Blocked");
			genericStrings.Add (304, "Absorbed");
			genericStrings.Add (305, "Feared");
			genericStrings.Add (306, "Chained");
			genericStrings.Add (307, "Slowed");
			genericStrings.Add (308, "Silenced");
			genericStrings.Add (309, "Stunned");
			genericStrings.Add (310, "Resisted Fear");
			genericStrings.Add (311, "Resisted Chains");
			genericStrings.Add (312, "Resisted Slow");
			genericStrings.Add (313, "Resisted Silence");
			genericStrings.Add (314, "Resisted Stun");

			// Tutorial Strings
			tutorialStrings.Add(10000, "Select");
			// Tutorial keys come in topic blocks by hundreds: 0 to 31 the first dungeon run, 100
			// to 135 the Skills window, 200 to 226 the power-up list, 300 to 331 the shop, and 400
			// to 434 missions and statistics. 10000 is a single button word outside them. A line
			// added inside a conversation needs a number not yet used in tutorialStrings, or Add
			// throws.
			tutorialStrings.Add(0, "Hey Finn, what's up? Is this really the first time you are using the Dungeon Stone?");
			tutorialStrings.Add(1, "Yes, first time!");
			tutorialStrings.Add(2, "No, I use it all the time!");
			tutorialStrings.Add(3, "That's my boy! I gave it to you expecting that you would use it! But tell me, do you already know how everything works in here or do you need some help?");
			tutorialStrings.Add(4, "Well, you could help me remember...");
			tutorialStrings.Add(5, "Relax, I'm a PRO!");
			// Keyboard and mouse keys named in these lines (W, A, S, D, M, Space, E, 1 and the
			// mouse buttons) are literal text and are not looked up from any binding here. A
			// change in controls means editing these strings in every branch.
			tutorialStrings.Add(6, "Then let's start with the basics! You can move by using the arrow keys on your keyboard or 'W', 'A', 'S' and 'D'!");
			tutorialStrings.Add(7, "Alright bro!");
			tutorialStrings.Add(8, "That's it man! Keep going, you need to find the door to the next floor!");
			tutorialStrings.Add(9, "Careful with the holes! If you fall, you will be knocked out of the dungeon and then you will need to start it all over again!");
			tutorialStrings.Add(10, "Wow, skeletons! Alright Finn, time to kick ass! Aim your attacks using your mouse and attack by pressing the left mouse button!");
			tutorialStrings.Add(11, "Awesome! The door is open!");
			tutorialStrings.Add(12, "Hmm which side do we go? Better to open the map, you just have to press 'M'!");
			tutorialStrings.Add(13, "Heard that?");
			tutorialStrings.Add(14, "A bunch of Skeletons!! Finn, you can dodge their attacks by pressing the 'Space' bar!");
			tutorialStrings.Add(15, "Nice, man! Come on Finn, you're almost to the next floor!");
			tutorialStrings.Add(16, "Another door! It looks like you can open this one Finn, just get close to it and press 'E'!");
			tutorialStrings.Add(17, "A chest! I heard that all chests in the Dungeon Stone drop treasures AND new powers! Open it up!");
			// 18 states a limit of 5 sandwiches as fixed text.
			tutorialStrings.Add(18, "It was a trap! Finn, you should eat a sandwich to recover your heath, you only need to press '1', but remember that you only have 5 sandwiches!");
			tutorialStrings.Add(19, "That's it! Now the door's open!");
			tutorialStrings.Add(20, "Finn, my dog sense is tingling!");
			tutorialStrings.Add(21, "Look at the size of that skeleton! Careful Finn, don't let it hit you, and eat a sandwich if you need!");
			tutorialStrings.Add(22, "Well done Finn! My hero! And look, the door to the next floor! Opening this door costs a key, so remember to always have one with you!");
			tutorialStrings.Add(23, "Well Finn, I'm going to make me a sandwich!");
			tutorialStrings.Add(24, "But... what now?");
			tutorialStrings.Add(25, "Now it's up to you! I want to know how deep you can go into the dungeon!");
			tutorialStrings.Add(26, "What if I'm defeated?");
			tutorialStrings.Add(27, "Relax! If you are defeated you just get back to the real world, and then you can restart the dungeon from your last floor!");
			tutorialStrings.Add(28, "Oh, I see!");
			tutorialStrings.Add(29, "See ya Finn, good luck!");
			tutorialStrings.Add(30, "Thanks!");
			tutorialStrings.Add(31, "Alrighty then! I will send you directly to the next floor and then on to make me a sandwich! Good luck!");
			tutorialStrings.Add(100, "Hey Finn! Have I told you that I'm pretty much a ninja when it comes to skills in the Dungeon Stone?");
			tutorialStrings.Add(101, "Just a million times...");
			tutorialStrings.Add(102, "No! I didn't know that!");
			tutorialStrings.Add(103, "Ha-ha-ha... I was going to offer some hints on how to unlock new skills but I'm not so sure you deserve anymore...");
			tutorialStrings.Add(104, "Hints? I could use some hints...");
			tutorialStrings.Add(105, "I don't need 'hints', I'm already a master!");
			tutorialStrings.Add(106, "Really? Well, so good luck trying to figure out the Skills window!");
			tutorialStrings.Add(107, "Wait buddy! Why don't you walk me through it, just so I know that you know it?");
			tutorialStrings.Add(108, "Relax buddy, I already know my way around!");
			tutorialStrings.Add(109, "So, you want me to show you how the Skills window work or not?");
			tutorialStrings.Add(110, "Yes, please!");
			tutorialStrings.Add(111, "No, thanks, I already know my way around!");
			tutorialStrings.Add(112, "Alright lad, have it your way!");
			tutorialStrings.Add(113, "It's true man! If you want I can show you how the Skills window work, what do you think?");
			tutorialStrings.Add(114, "Sure buddy that would be awesome!");
			tutorialStrings.Add(115, "Thanks buddy, but I already know my way around!");
			tutorialStrings.Add(116, "Alright buddy, let's start from the beginning! Click on the 'Skills' button!");
			tutorialStrings.Add(117, "This is the Skills window! Here is where you learn new passive and active abilities and also where you can change your outfit for something cooler!");
			tutorialStrings.Add(118, "Cool! And when can I learn new skills?");
			tutorialStrings.Add(119, "Every time you level up you gain a skill point. Each skill costs 1 skill point and a few gold pieces.");
			tutorialStrings.Add(120, "Cool, so what are we waiting for? I got money, I got skill points, show me how to get more powerful!");
			tutorialStrings.Add(121, "Sure! First you have to select what skill tree you want, Tough, Weird or Insane.");
			tutorialStrings.Add(122, "Alright, and what are those skills that look different from the others?");
			// 123 names the right mouse button for active skills, also as literal text.
			tutorialStrings.Add(123, "Those are ACTIVE skills! Once you unlock and equip one of those, you will be able to use it during the game by pressing 'Rigth Mouse' button!");
			tutorialStrings.Add(124, "Cool! Time to learn some new skills!");
			// 125 states that 5 points spent in a tree unlock the next tier, so buying 5 tier-1
			// Tough skills opens tier 2. Both numbers are fixed text in this sentence.
			tutorialStrings.Add(125, "Just one more thing you should know! Every 5 skill points spent in a skill tree unlocks more powerful skills, so to get tier 2 Tough skills for example, you need to buy 5 tier 1 Tough skills first!");
			tutorialStrings.Add(126, "Thanks! Now let me spend my points already!");
			tutorialStrings.Add(127, "Sure! I will wait while you spend all your skill points.");
			tutorialStrings.Add(128, "Oh I can see in your eyes that you are more powerful already! There is just one more thing I want to tell you about!");
			tutorialStrings.Add(129, "And what would that be, mortal?");
			tutorialStrings.Add(130, "Your outfits! Click on 'Outfits' to check out the different armor sets you can get when you are powerful enough.");
			// Level 15 appears in 131, 132 and 133 as fixed text. Changing the level for the
			// second outfit means editing all three keys in each branch.
			tutorialStrings.Add(131, "A new outfit is unlocked every few levels, so remember to come again when you reach level 15 for the second outfit!");
			tutorialStrings.Add(132, "Level 15?? But that's too far away!");
			tutorialStrings.Add(133, "Nah, you will be level 15 in a minute! Well, time for another sandwich Finn, if you still need help with skills... search on the internet!");
			tutorialStrings.Add(134, "What, really???? Jake??");
			tutorialStrings.Add(135, "Wow... alright, I'm on my own now!");
			tutorialStrings.Add(200, "Hey Finn, do you know those green spheres you've seen in the Dungeon Stone, the power-ups?");
			tutorialStrings.Add(201, "Yes, I love those shiny things!");
			tutorialStrings.Add(202, "Hmm not sure if I remember...");
			tutorialStrings.Add(203, "Really? Didn't think you would forget about that! If you want, I can refresh your memory and show you the power-up window while we do that!");
			tutorialStrings.Add(204, "Sure, sounds good!");
			tutorialStrings.Add(205, "Hmmm no thanks, I'd rather take a look at it on my own...");
			tutorialStrings.Add(206, "Are you sure? Because if you are I must get back to my dear Lady Rainicorn!");
			tutorialStrings.Add(207, "Yeah, I'm fine, I will check this window myself.");
			tutorialStrings.Add(208, "Well, if you could tell me a bit more about them, that would be great!");
			tutorialStrings.Add(209, "Ok then Finn! Talk to you later!");
			tutorialStrings.Add(210, "Wanna know a little bit more about them?");
			tutorialStrings.Add(211, "Sure, but what is there to know?");
			tutorialStrings.Add(212, "I will show you! But first, click on the 'Power-up List' button!");
			tutorialStrings.Add(213, "Here you will find a list of all power-ups (aka shiny green things) you can get while playing and a small text telling you how they work, you just have to click on one!");
			tutorialStrings.Add(214, "Cool! And how do I use those power-ups?");
			tutorialStrings.Add(215, "It's pretty simple! While you are in the Dungeon Stone, every time you see one of the shiny green things in the ground just walk over it, and its powers will be yours!");
			tutorialStrings.Add(216, "And that's it?");
			tutorialStrings.Add(217, "Yes! Every time you collect a power-up, you will either get a new passive power OR increase the effects of a power-up you already have!");
			tutorialStrings.Add(218, "Nice! And where can I get those power-ups? I've seen a few but I'm not sure!");
			tutorialStrings.Add(219, "All chests in the Dungeon Stone drop one power-up. Every enemy you kill also has a chance to drop one, the more powerful the enemy, the greater the chance!");
			tutorialStrings.Add(220, "Awesome! Now I got to catch them all!");
			tutorialStrings.Add(221, "It's not as easy as it looks! If you are defeated in the Dungeon Stone, all the power-ups you collected are lost! That's why it's important to try to survive as long as possible!");
			tutorialStrings.Add(222, "Really?? Well, I better stock on sandwiches before my next try!");
			tutorialStrings.Add(223, "Yes, never go into the Dungeon Stone without a few sandwiches! They are your friends! And talking about sandwiches...");
			tutorialStrings.Add(224, "Let me guess, you are going to make you one?");
			tutorialStrings.Add(225, "Smart boy! Talk to you later Finn!");
			tutorialStrings.Add(226, "Thanks buddy, see ya!");
			tutorialStrings.Add(300, "Hey Finn! Did you know that the Dungeon Stone comes equipped with a Shop?");
			tutorialStrings.Add(301, "Of course! Been saving lots o' gold to use on it!");
			tutorialStrings.Add(302, "Really?? So there is a use for gold other than buying skills?");
			tutorialStrings.Add(303, "Oh yeah? Do you even know what the shop sells? Want me to show you around buddy?");
			tutorialStrings.Add(304, "No thanks! I know my way around the shop!");
			tutorialStrings.Add(305, "Sure, why not?");
			tutorialStrings.Add(306, "Yes!! Want me to show you around the shop buddy?");
			tutorialStrings.Add(307, "Alright man, so first of all click on the Shop button on the menu!");
			tutorialStrings.Add(308, "As you can see here you can buy all sorts of stuff from weapons to sandwiches to Shark Swords to Goblin Bazoocas!");
			tutorialStrings.Add(309, "Shark Swords and Goblin Bazoocas?? Shut up and take my money!");
			tutorialStrings.Add(310, "Alright buddy, have a nice shopping!");
			tutorialStrings.Add(311, "Calm down buddy, you still don't have money for that! You have to build your way up to those beauties!");
			tutorialStrings.Add(312, "Aww man but I wanted a Shark Sword!");
			// 313 announces four kinds of shop goods, which 315, 317, 319 and 323 then name one
			// per key: swords, ranged weapons, ammunition and sandwiches.
			tutorialStrings.Add(313, "It's ok Finn, you will have it when you are richer! Now, as you can see you can buy 4 kinds of stuff.");
			tutorialStrings.Add(314, "... and they are...?");
			tutorialStrings.Add(315, "... Swords, which increase your basic attack damage by a lot...");
			tutorialStrings.Add(316, "Hm... what else?");
			tutorialStrings.Add(317, "... ranged weapons, which allows you to deal damage from a distance...");
			tutorialStrings.Add(318, "Nice... what else?");
			tutorialStrings.Add(319, "... ammunition, because you can't fire a ranged weapon without it...");
			tutorialStrings.Add(320, "But do I have to buy ammo all the time?");
			tutorialStrings.Add(321, "No! The funny stuff is that after you buy and equip a ranged weapon, enemies start dropping ammo for the weapon you got equipped!");
			tutorialStrings.Add(322, "Wow that's neat! And is that it?");
			tutorialStrings.Add(323, "No... not yet... I left the best one to the end... you can also buy more of the world famous JAKE AMAZING SANDWICH!");
			tutorialStrings.Add(324, "Really??? How does your sandwiches make a part in the Dungeon Stone?");
			tutorialStrings.Add(325, "Well, you know... a dog has to make a living!");
			tutorialStrings.Add(326, "And you are charging me for your sandwiches?");
			tutorialStrings.Add(327, "Of course! You are my best buddy, you have to help me!");
			tutorialStrings.Add(328, "........ sure...");
			tutorialStrings.Add(329, "Thanks buddy I knew you would understand! Got to go, Lady Rainicorn is waiting for me!");
			tutorialStrings.Add(330, "Alright, finally going to spend my hard earned gold!");
			tutorialStrings.Add(331, "Cya Finn, have a nice shopping!");

			// The mission conversation starts a new hundred. Its keys stay clear of the 300 block,
			// since any repeated key in tutorialStrings would make Add throw.
			tutorialStrings.Add(400, "Hey Finn! Did you see that?");
			tutorialStrings.Add(401, "What??");
			tutorialStrings.Add(402, "Those squares that appeared on bottom right side of the screen!");
			tutorialStrings.Add(403, "Oh, you mean the missions?");
			tutorialStrings.Add(404, "Yeah, what are they?");
			tutorialStrings.Add(405, "Yes! I tought you didn't know what they were! Do you need some help to figure out the Missions window?");
			tutorialStrings.Add(406, "No, thanks! I already know how it works!");
			tutorialStrings.Add(407, "Sure, why not?");
			tutorialStrings.Add(408, "Those are new missions!! Now things start getting interesting Finn! Do you know what missions are?");
			tutorialStrings.Add(409, "Oh yes, missions, of course I know what they are!");
			tutorialStrings.Add(410, "Not really... at least not in the Dungeon Stone. How do they work here?");
			tutorialStrings.Add(411, "So, now that you've unlocked them, want some help checking out the Missions window?");
			tutorialStrings.Add(412, "It's really simple, I will tell you everything! But first, click on the Missions button on the menu!");
			tutorialStrings.Add(413, "Oh, alrighty then! I'm off to make me and Lady Rainicorn a sandwich, talk to you later!");
			// 414 states a limit of 3 active missions as fixed text.
			tutorialStrings.Add(414, "Here you can see all your active missions, and you can only have 3 active missions at any one time!");
			tutorialStrings.Add(415, "Hmm, but how do I get missions in the first place?");
			tutorialStrings.Add(416, "Don't worry about that. The Dungeon Stone's advanced systems detect whenever you complete a mission and automatically give you a new one!");
			tutorialStrings.Add(417, "Cool! So I will just get new missions forever?");
			tutorialStrings.Add(418, "Yes and no. When you finish all of the Dungeon Stone mission's, it will restart and give you all missions again, however this time a lot harder!");
			tutorialStrings.Add(419, "I see! And why should I care about missions?");
			tutorialStrings.Add(420, "Well, first of all you should care because they're awesome! But if that's not good enough for you, they also give you rewards as you can see on their description!");
			tutorialStrings.Add(421, "Ah now we're talking!");
			tutorialStrings.Add(422, "You should try to focus on completing missions most of the time, it's the fastest way to become a master in the Dungeon Stone!");
			tutorialStrings.Add(423, "I will try! But every time I want to look up my missions I have to come here?");
			tutorialStrings.Add(424, "No! You can also check your currently active missions by pausing the game, if you are in the middle of a dungeon.");
			tutorialStrings.Add(425, "Good to know! Well, off to complete those missions!");
			tutorialStrings.Add(426, "Not so fast little man! There is one more thing I want to tell you about: Statistics!");
			tutorialStrings.Add(427, "Statistics? Bleh, sounds boring!");
			tutorialStrings.Add(428, "Boring??? They are awesome! Here, click on the Statistics button and I will show you!");
			tutorialStrings.Add(429, "The Dungeon Stone records your every step while doing a crawl, and here is where you can see everything you've done while using it!");
			tutorialStrings.Add(430, "Everything? Like what?");
			tutorialStrings.Add(431, "Well, I will let you look at the list by yourself, but a few examples are how much time you've played, how many enemies you've killed, how many power-ups you've picked up, and much more!");
			tutorialStrings.Add(432, "Wow, that's really cool!");
			tutorialStrings.Add(433, "So, time for you to complete those missions and improve those statistics! The lovely Lady Rainicorn is waiting for me Finn, talk to you later!");
			tutorialStrings.Add(434, "Thanks buddy, see ya!");
			// Mission Strings
			// New Mission Window
			missionStrings.Add(1, "+ [ebb800]{0}[-] gold pieces");
			// 1 and 2 each take one reward amount in {0}, gold and experience respectively. 3
			// takes both, with {0} the experience and {1} the gold, so anything filling 3 must
			// pass experience before gold.
			missionStrings.Add(2, "+ [4cd3c8]{0}[-] experience");
			missionStrings.Add(3, "[dddb93]Rewards:[-] + [4cd3c8]{0}[-] Experience, + [ebb800]{1}[-] Gold Pieces");
			missionStrings.Add(4, "No new missions for you at this time!");

			// Mission Window
			missionStrings.Add(5, "Missions");
			// 5 to 11 are texts for the mission and statistics window, all without slots. 8 and 9
			// are notices, and 10 and 11 a heading and message for finishing every mission.
			missionStrings.Add(6, "Stats");
			missionStrings.Add(7, "This feature is not unlocked yet!");
			missionStrings.Add(8, "New Mission!");
			missionStrings.Add(9, "Mission Complete!");
			missionStrings.Add(10, "All missions completed!");
			missionStrings.Add(11, "You've completed all missions in the game, AWESOME! But are you capable of doing it all again, with even harder missions? Let's find out!");

			// Mission Texts / 1XX = Strings for the Mission headers
			missionStrings.Add(100, "General");
			// 100 to 104 are the five mission category headers.
			missionStrings.Add(101, "Character");
			missionStrings.Add(102, "Power-Ups");
			missionStrings.Add(103, "Monsters");
			missionStrings.Add(104, "Dungeons");

			// Mission Titles / 1XXX = Strings for the Mission Titles
			missionStrings.Add(1000, "Skeleton Slayer");
			// Mission titles start at 1000, and each description key is its title key plus 1000,
			// so 1016 pairs with 2016. No branch adds 1024 or 2024, so the numbering skips that
			// value and the pairs after it keep the same offset.
			missionStrings.Add(1001, "Justice Bringer");
			missionStrings.Add(1002, "Knightmare");
			missionStrings.Add(1003, "Maximus Meridius");
			missionStrings.Add(1004, "Conqueror");
			missionStrings.Add(1005, "Ooo Marine");
			missionStrings.Add(1006, "Anubis Servant");
			missionStrings.Add(1007, "Skeleton Overlord");
			missionStrings.Add(1008, "Dungeon Sweeper");
			missionStrings.Add(1009, "Peace Maker");
			missionStrings.Add(1010, "Losing Weight");
			missionStrings.Add(1011, "Power Lacking");
			missionStrings.Add(1012, "Super Powers");
			missionStrings.Add(1013, "Overwhelming Power");
			missionStrings.Add(1014, "Balanced Power");
			missionStrings.Add(1015, "Surefooted");
			missionStrings.Add(1016, "Gummy's Demise");
			missionStrings.Add(1017, "Ice King's End");
			missionStrings.Add(1018, "KeeOth's Doom");
			missionStrings.Add(1019, "Lava Walker");
			missionStrings.Add(1020, "Dungeon Warden");
			missionStrings.Add(1021, "Garbage Man");
			missionStrings.Add(1022, "Like a Boss!");
			missionStrings.Add(1023, "Explorer of the Depths");

			// 1025 to 1034 cover the weapons, swords before ranged, in the same order as item keys
			// 100 to 104 and 200 to 204. The three under the rare-items note, 1032 to 1034, belong
			// to the last three ranged weapons.
			missionStrings.Add(1025, "Good Old Sword");
			missionStrings.Add(1026, "Bleeding Hands");
			missionStrings.Add(1027, "The Botanist");
			missionStrings.Add(1028, "Evil Summoner");
			missionStrings.Add(1029, "Master Angler");
			missionStrings.Add(1030, "The Juggler");
			missionStrings.Add(1031, "Peace Keeper");
			// Rare items
			missionStrings.Add(1032, "Han Velsing");
			missionStrings.Add(1033, "The Duke");
			missionStrings.Add(1034, "Goblin King");
			// Skills
			missionStrings.Add(1035, "Clap, Clap, Clap...");
			// 1035 to 1040 belong to the skill missions and 1041 to 1054 to the power-up stack
			// missions. The remaining titles up to 1062 pair with descriptions 2055 to 2062.
			missionStrings.Add(1036, "The Venomous");
			missionStrings.Add(1037, "Mad Man");
			missionStrings.Add(1038, "Crusher");
			missionStrings.Add(1039, "Bruce Leeroy");
			missionStrings.Add(1040, "'I'm firing my laser!!'");
			missionStrings.Add(1041, "Me smash, you die!");
			missionStrings.Add(1042, "Houston, we have a problem");
			missionStrings.Add(1043, "The Maratonist");
			missionStrings.Add(1044, "Lightning Caller");
			missionStrings.Add(1045, "Furiously Furious");
			missionStrings.Add(1046, "Painkiller");
			missionStrings.Add(1047, "Last Vampire");
			missionStrings.Add(1048, "Bad Boy");
			missionStrings.Add(1049, "Counter Strike");
			missionStrings.Add(1050, "Short Fuse");
			missionStrings.Add(1051, "Ambidextrous");
			missionStrings.Add(1052, "Energetic");
			missionStrings.Add(1053, "Scholar");
			missionStrings.Add(1054, "Power Surge");
			missionStrings.Add(1055, "Cheap Strategy");
			missionStrings.Add(1056, "Treasure Hoarder");
			missionStrings.Add(1057, "Locksmith");
			missionStrings.Add(1058, "Billionaire");
			missionStrings.Add(1059, "Slippery");
			missionStrings.Add(1060, "Shadow Warrior");
			missionStrings.Add(1061, "Untouchable");
			missionStrings.Add(1062, "Dungeon Stone Master");

			// Mission Descriptions / 2XXX = Strings for the Mission descriptions
			missionStrings.Add(2000, "Slay {0} Weak Skeletons. ({1}/{0})");
			// Every mission description ends in "({1}/{0})", with {0} the target and {1} the
			// progress, so 2000 with {0} = 50 and {1} = 12 ends in "(12/50)". One-off goals such
			// as 2016 omit {0} from the sentence but still show it in that counter; {0} = 1 and
			// {1} = 0 give "(0/1)".
			missionStrings.Add(2001, "Bring justice to {0} Thieves. ({1}/{0})");
			missionStrings.Add(2002, "Strip {0} Knights from their titles. ({1}/{0})");
			missionStrings.Add(2003, "Defeat {0} Gladiators. ({1}/{0})");
			missionStrings.Add(2004, "Kill {0} Amazons. ({1}/{0})");
			missionStrings.Add(2005, "Cleanse the land of {0} Mutants. ({1}/{0})");
			missionStrings.Add(2006, "Send {0} Necromancers to the underworld. ({1}/{0})");
			missionStrings.Add(2007, "Destroy {0} Tough Skeletons. ({1}/{0})");
			missionStrings.Add(2008, "Kill all enemies in {0} floors. ({1}/{0})");
			missionStrings.Add(2009, "Complete {0} floors without killing a single enemy. ({1}/{0})");
			missionStrings.Add(2010, "Complete {0} floors without eating a sandwich. ({1}/{0})");
			missionStrings.Add(2011, "Complete {0} floors without picking up power-ups. ({1}/{0})");
			missionStrings.Add(2012, "Pick up {0} power-ups. ({1}/{0})");
			missionStrings.Add(2013, "Pick up {0} power-ups in a single life. ({1}/{0})");
			missionStrings.Add(2014, "Pick up {0} of each power-up in a single life. ({1}/{0})");
			missionStrings.Add(2015, "Complete {0} floors without using 'Dodge'. ({1}/{0})");
			// 2016 to 2018 each name one boss and match statistics 258 to 260 by an offset of
			// 1758; 2016 minus 1758 is 258. 2022 asks for all three in a single life.
			missionStrings.Add(2016, "Defeat Gummy. ({1}/{0})");
			missionStrings.Add(2017, "Defeat the Ice King. ({1}/{0})");
			missionStrings.Add(2018, "Defeat KeeOth. ({1}/{0})");
			missionStrings.Add(2019, "Complete {0} lava floors. ({1}/{0})");
			missionStrings.Add(2020, "Complete {0} dungeon floors. ({1}/{0})");
			missionStrings.Add(2021, "Complete {0} junkyard floors. ({1}/{0})");
			missionStrings.Add(2022, "Defeat Gummy, Ice King and KeeOth in a single life. ({1}/{0})");
			missionStrings.Add(2023, "Complete {0} floors in a single life. ({1}/{0})");
			// 2025 to 2029 follow sword keys 100 to 104, and 2030 to 2034 follow ranged keys 200
			// to 204. The description key is a sword key plus 1925 or a ranged key plus 1830, so
			// 202, the crossbow, gives 2032.
			missionStrings.Add(2025, "Play once using the Scarlet Sword. ({1}/{0})");
			missionStrings.Add(2026, "Play once using the Root Sword. ({1}/{0})");
			missionStrings.Add(2027, "Play once using the Grass Sword. ({1}/{0})");
			missionStrings.Add(2028, "Play once using the Demon Blood Sword. ({1}/{0})");
			missionStrings.Add(2029, "Play once using the Living Shark Sword. ({1}/{0})");
			missionStrings.Add(2030, "Play once using the Throwing Knives. ({1}/{0})");
			missionStrings.Add(2031, "Play once using the Taser. ({1}/{0})");
			missionStrings.Add(2032, "Play once using the Crossbow. ({1}/{0})");
			missionStrings.Add(2033, "Play once using the Ball Blam Burglerber. ({1}/{0})");
			missionStrings.Add(2034, "Play once using the Goblin Bazooca. ({1}/{0})");
			// 2035 to 2040 list the active skills in the order 10005, 10023, 10041, 10016, 10035,
			// 10054. Statistics 225 to 230 use ascending order: 10005, 10016, 10023, 10035, 10041,
			// 10054. Neither range can be derived from the other by a fixed offset.
			missionStrings.Add(2035, "Play once using the 'Mighty Clap' skill. ({1}/{0})");
			missionStrings.Add(2036, "Play once using the 'Poisoning Cloud' skill. ({1}/{0})");
			missionStrings.Add(2037, "Play once using the 'Uncontrollable Rage' skill. ({1}/{0})");
			missionStrings.Add(2038, "Play once using the 'Overpowering Blow' skill. ({1}/{0})");
			missionStrings.Add(2039, "Play once using the 'Ninja Spirit' skill. ({1}/{0})");
			missionStrings.Add(2040, "Play once using the 'Sword Laser Beam' skill. ({1}/{0})");
			// 2041 to 2053 follow power-up keys 100 to 112 in order, so the description key is the
			// power-up key plus 1941: 100 gives 2041 and 112 gives 2053. 2054 counts stacks of any
			// one power-up.
			missionStrings.Add(2041, "Reach {0} stacks of the 'Brutality' power-up. ({1}/{0})");
			missionStrings.Add(2042, "Reach {0} stacks of the 'Battle Moon' power-up. ({1}/{0})");
			missionStrings.Add(2043, "Reach {0} stacks of the 'Sprint' power-up. ({1}/{0})");
			missionStrings.Add(2044, "Reach {0} stacks of the 'Lightning Strike' power-up. ({1}/{0})");
			missionStrings.Add(2045, "Reach {0} stacks of the 'Fury' power-up. ({1}/{0})");
			missionStrings.Add(2046, "Reach {0} stacks of the 'Endurance' power-up. ({1}/{0})");
			missionStrings.Add(2047, "Reach {0} stacks of the 'Vampirism' power-up. ({1}/{0})");
			missionStrings.Add(2048, "Reach {0} stacks of the 'Ruthlessness' power-up. ({1}/{0})");
			missionStrings.Add(2049, "Reach {0} stacks of the 'Reflect' power-up. ({1}/{0})");
			missionStrings.Add(2050, "Reach {0} stacks of the 'Explosive' power-up. ({1}/{0})");
			missionStrings.Add(2051, "Reach {0} stacks of the 'Dextery' power-up. ({1}/{0})");
			missionStrings.Add(2052, "Reach {0} stacks of the 'Vigor' power-up. ({1}/{0})");
			missionStrings.Add(2053, "Reach {0} stacks of the 'Intelligence' power-up. ({1}/{0})");
			missionStrings.Add(2054, "Reach {0} stacks of a single power-up. ({1}/{0})");
			missionStrings.Add(2055, "Push {0} enemies into a hole. ({1}/{0})");
			missionStrings.Add(2056, "Open {0} chests in a single life. ({1}/{0})");
			missionStrings.Add(2057, "Collect a total of {0} keys in a single life. ({1}/{0})");
			missionStrings.Add(2058, "Collect {0} gold pieces. ({1}/{0})");
			// 2059 and 2060 keep dodged and evaded attacks apart. This is the same split as
			// statistics 211 and 212 and as the generic words 300 and 302.
			missionStrings.Add(2059, "Dodge {0} attacks. ({1}/{0})");
			missionStrings.Add(2060, "Evade {0} attacks. ({1}/{0})");
			missionStrings.Add(2061, "Complete {0} floors without taking damage. ({1}/{0})");
			missionStrings.Add(2062, "Kill all enemies in {0} floors without taking damage. ({1}/{0})");
			// Single-floor wordings use the plural description key with a 0 appended, that is,
			// times 10: 2008 becomes 20080 and 2061 becomes 20610. Ten descriptions have one:
			// 2008, 2009, 2010, 2011, 2015, 2019, 2020, 2021, 2061 and 2062; the rest have only
			// the counted form.
			missionStrings.Add(20080, "Kill all enemies in a floor. ({1}/{0})");
			missionStrings.Add(20090, "Complete a floor without killing a single enemy. ({1}/{0})");
			missionStrings.Add(20100, "Complete a floor without eating a sandwich. ({1}/{0})");
			missionStrings.Add(20110, "Complete a floor without picking up power-ups. ({1}/{0})");
			missionStrings.Add(20150, "Complete a floor without using 'Dodge'. ({1}/{0})");
			missionStrings.Add(20190, "Complete a lava floor. ({1}/{0})");
			missionStrings.Add(20200, "Complete a dungeon floor. ({1}/{0})");
			missionStrings.Add(20210, "Complete a junkyard floor. ({1}/{0})");
			missionStrings.Add(20610, "Complete a floor without taking damage. ({1}/{0})");
			missionStrings.Add(20620, "Kill all enemies in a floor without taking damage. ({1}/{0})");

			// Statistics strings / 2XX = Strings for the Statistics
			missionStrings.Add(200, "[4cd3c8]Total time played:[-] {0}");
			missionStrings.Add(201, "[4cd3c8]Times leveled up:[-] {0}");
			missionStrings.Add(202, "[4cd3c8]Times defeated:[-] {0}");
			missionStrings.Add(203, "[4cd3c8]Total damage taken:[-] {0}");
			missionStrings.Add(204, "[4cd3c8]Total gold collected:[-] {0}");
			missionStrings.Add(205, "[4cd3c8]Total keys collected:[-] {0}");
			missionStrings.Add(206, "[4cd3c8]Maximum keys in one crawl:[-] {0}");
			missionStrings.Add(207, "[4cd3c8]Total chests opened:[-] {0}");
			missionStrings.Add(208, "[4cd3c8]Maximum chests in one crawl:[-] {0}");
			missionStrings.Add(209, "[4cd3c8]Total sandwiches ate:[-] {0}");
			missionStrings.Add(210, "[4cd3c8]Total dodges used:[-] {0}");
			missionStrings.Add(211, "[4cd3c8]Number of attacks dodged:[-] {0}");
			missionStrings.Add(212, "[4cd3c8]Number of attacks evaded:[-] {0}");
			// 213 to 217 follow sword keys 100 to 104 (key plus 113). 218 counts runs with no
			// ranged weapon, and 219 to 223 follow ranged keys 200 to 204 (key plus 19).
			missionStrings.Add(213, "[4cd3c8]Crawls with the Scarlet Sword:[-] {0}");
			missionStrings.Add(214, "[4cd3c8]Crawls with the Root Sword:[-] {0}");
			missionStrings.Add(215, "[4cd3c8]Crawls with the Grass Sword:[-] {0}");
			missionStrings.Add(216, "[4cd3c8]Crawls with the Demon Blood Sword:[-] {0}");
			missionStrings.Add(217, "[4cd3c8]Crawls with the Living Shark Sword:[-] {0}");
			missionStrings.Add(218, "[4cd3c8]Crawls without a ranged weapon:[-] {0}");
			missionStrings.Add(219, "[4cd3c8]Crawls with the Throwing Knives:[-] {0}");
			missionStrings.Add(220, "[4cd3c8]Crawls with the Taser:[-] {0}");
			missionStrings.Add(221, "[4cd3c8]Crawls with the Crossbow:[-] {0}");
			missionStrings.Add(222, "[4cd3c8]Crawls with the Ball Blam Burglerber:[-] {0}");
			missionStrings.Add(223, "[4cd3c8]Crawls with the Goblin Bazooca:[-] {0}");
			// 224 counts runs with no active skill, and 225 to 230 follow the active skill keys in
			// ascending order.
			missionStrings.Add(224, "[4cd3c8]Crawls without a special skill:[-] {0}");
			missionStrings.Add(225, "[4cd3c8]Crawls with the 'Mighty Clap':[-] {0}");
			missionStrings.Add(226, "[4cd3c8]Crawls with the 'Overpowering Blow':[-] {0}");
			missionStrings.Add(227, "[4cd3c8]Crawls with the 'Poisoning Cloud':[-] {0}");
			missionStrings.Add(228, "[4cd3c8]Crawls with the 'Ninja Spirit':[-] {0}");
			missionStrings.Add(229, "[4cd3c8]Crawls with the 'Uncontrollable Rage':[-] {0}");
			missionStrings.Add(230, "[4cd3c8]Crawls with the 'Sword Laser Beam':[-] {0}");
			missionStrings.Add(231, "[4cd3c8]Total power-ups collected:[-] {0}");
			missionStrings.Add(232, "[4cd3c8]Maximum power-ups in 1 crawl:[-] {0}");
			// 233 to 245 list the thirteen power-ups in an order unrelated to keys 100 to 112. 233
			// is the one under key 109 and 234 the one under key 100, so no fixed offset links a
			// statistic to a power-up key.
			missionStrings.Add(233, "[4cd3c8]'Explosive' power-ups collected:[-] {0}");
			missionStrings.Add(234, "[4cd3c8]'Brutality' power-ups collected:[-] {0}");
			missionStrings.Add(235, "[4cd3c8]'Dextery' power-ups collected:[-] {0}");
			missionStrings.Add(236, "[4cd3c8]'Lunar Satellite' power-ups collected:[-] {0}");
			missionStrings.Add(237, "[4cd3c8]'Fury' power-ups collected:[-] {0}");
			missionStrings.Add(238, "[4cd3c8]'Intelligence' power-ups collected:[-] {0}");
			missionStrings.Add(239, "[4cd3c8]'Lightning Strike' power-ups collected:[-] {0}");
			missionStrings.Add(240, "[4cd3c8]'Reflect' power-ups collected:[-] {0}");
			missionStrings.Add(241, "[4cd3c8]'Ruthlessness' power-ups collected:[-] {0}");
			missionStrings.Add(242, "[4cd3c8]'Sprint' power-ups collected:[-] {0}");
			missionStrings.Add(243, "[4cd3c8]'Endurance' power-ups collected:[-] {0}");
			missionStrings.Add(244, "[4cd3c8]'Vampirism' power-ups collected:[-] {0}");
			missionStrings.Add(245, "[4cd3c8]'Vigor' power-ups collected:[-] {0}");
			missionStrings.Add(246, "[4cd3c8]Total monsters defeated:[-] {0}");
			missionStrings.Add(247, "[4cd3c8]Total elite monsters defeated:[-] {0}");
			missionStrings.Add(248, "[4cd3c8]Total mini-boss monsters defeated:[-] {0}");
			// 246 to 248 count monsters overall, elites and mini-bosses. 249 to 256 follow the
			// same enemy order as descriptions 2000 to 2007, an offset of 1751, so 2004 maps to
			// 253.
			missionStrings.Add(249, "[4cd3c8]Total Skeletons defeated:[-] {0}");
			missionStrings.Add(250, "[4cd3c8]Total Thieves defeated:[-] {0}");
			missionStrings.Add(251, "[4cd3c8]Total Knights defeated:[-] {0}");
			missionStrings.Add(252, "[4cd3c8]Total Gladiators defeated:[-] {0}");
			missionStrings.Add(253, "[4cd3c8]Total Amazons defeated:[-] {0}");
			missionStrings.Add(254, "[4cd3c8]Total Mutant Gladiators defeated:[-] {0}");
			missionStrings.Add(255, "[4cd3c8]Total Necromancers defeated:[-] {0}");
			missionStrings.Add(256, "[4cd3c8]Total Tough Skeletons defeated:[-] {0}");
			missionStrings.Add(257, "[4cd3c8]Total bosses killed:[-] {0}");
			missionStrings.Add(258, "[4cd3c8]Gummy defeated:[-] {0}");
			missionStrings.Add(259, "[4cd3c8]Ice King defeated:[-] {0}");
			missionStrings.Add(260, "[4cd3c8]KeeOth defeated:[-] {0}");
			missionStrings.Add(261, "[4cd3c8]Enemies pushed down a hole:[-] {0}");
			// 262 to 268 count floors. 263 and 264 correspond to missions 2008 and 2009. 265 to
			// 267 list Dungeon, Junkyard and Fire Kingdom floors, while missions 2019 to 2021 run
			// lava, dungeon, junkyard.
			missionStrings.Add(262, "[4cd3c8]Total floors beaten:[-] {0}");
			missionStrings.Add(263, "[4cd3c8]Total floors 100% cleared:[-] {0}");
			missionStrings.Add(264, "[4cd3c8]Total floors 0% cleared:[-] {0}");
			missionStrings.Add(265, "[4cd3c8]Total Dungeon floors beaten:[-] {0}");
			missionStrings.Add(266, "[4cd3c8]Total Junkyard floors beaten:[-] {0}");
			missionStrings.Add(267, "[4cd3c8]Total Fire Kingdom floors beaten:[-] {0}");
			// Last English entry. After it the English branch ends; the "es" test that follows
			// fails, so the method returns with only English text loaded.
			missionStrings.Add(268, "[4cd3c8]Maximum floors beaten in 1 crawl:[-] {0}");
		}

		else if(lang == "ptbr")
		{
			// Talent Strings
			talentStrings.Add(1, "Durão");
			// The Portuguese branch adds the same keys to the same tables as the English one,
			// table by table. A key added to one branch and not here leaves this table without it
			// while "ptbr" is selected. Tree names 1 to 3 and tab 4 reappear as literal text in
			// tutorial keys 121 and 130 of this branch.
			talentStrings.Add(2, "Estranho");
			talentStrings.Add(3, "Insano");
			talentStrings.Add(4, "Roupas");
			talentStrings.Add(101, "[4cd3c8]Habilidade:[-] [b]{0}[/b]");
			talentStrings.Add(102, "[4cd3c8]Custo:[-] [b][ebb800]{0}[-][/b]");
			talentStrings.Add(103, "No Máximo");
			talentStrings.Add(104, "Comprar");
			talentStrings.Add(105, "Melhorar");
			// The 106/1060 singular-plural pair keeps the same keys and slot as in English, so
			// choosing between them needs no language-specific key.
			talentStrings.Add(106, "[b][4cd3c8]{0}[-][/b] ponto de habilidade");
			talentStrings.Add(1060, "[b][4cd3c8]{0}[-][/b] pontos de habilidade");
			talentStrings.Add(107, "[b][ebb800]{0}[-][/b]");
			talentStrings.Add(108, "Bloqueado");
			talentStrings.Add(109, "Você tem:");
			talentStrings.Add(110, "Nada selecionado");
			talentStrings.Add(111, "Vamos lá cara, você precisa selecionar alguma coisa para eu te mostrar a descrição!");
			talentStrings.Add(112, "Sem seleção");
			talentStrings.Add(113, "");
			talentStrings.Add(114, "(Total atual: [4cd3c8]{0}%[-])");
			talentStrings.Add(115, "Pobre criança...");
			talentStrings.Add(116, "Parece que você não tem ouro necessário em seus bolsos. Que triste...");
			talentStrings.Add(117, "Não tem habilidade suficiente!");
			talentStrings.Add(118, "Eu sei que você é muito talentoso, mas... não o suficiente para aprender isso agora. Você deve subir de nível para aprender esta incrível habilidade.");
			talentStrings.Add(119, "Poder Máximo!!");
			talentStrings.Add(120, "Cara, não há nada novo para aprender sobre esta habilidade, ela já está no máximo!");
			talentStrings.Add(121, "Resetar esta árvore de habilidades?");
			// The refund percentage is written out again here as separate fixed text, so it must
			// be edited on its own when the English figure is.
			talentStrings.Add(122, "Se você confirmar, você receberá de volta 50% do ouro gasto com as habilidades nessa árvore, mas você vai ter que gastar o ouro novamente para comprar novas habilidades! Essa ação não pode ser desfeita!");
			talentStrings.Add(123, "[4cd3c8]Armadura:[-] [b]{0}[/b]");
			talentStrings.Add(124, "[4cd3c8]Requisição:[-] [b]{0}[-][/b]");
			talentStrings.Add(125, "Nv.");
			// 126 and 127 are the same bare opening codes as in English, with nothing translated.
			talentStrings.Add(126, "[cf0000]");
			talentStrings.Add(127, "[ebb800]");
			talentStrings.Add(128, "Equipar");			
			talentStrings.Add(129, "Equipado");
			
			// Skill Strings 10XXX = Name / 11XXX = Description
			talentStrings.Add(10001, "+ Armadura");
			// The six names without a leading "+ " keep their keys here. Mission descriptions 2035
			// to 2040 and statistics 225 to 230 of this branch quote these Portuguese names
			// verbatim, so a renamed skill needs all three places changed.
			talentStrings.Add(10002, "+ Vida");
			talentStrings.Add(10003, "+ Evasão");
			talentStrings.Add(10004, "+ Dureza");
			talentStrings.Add(10005, "Aplauso Poderoso");
			talentStrings.Add(10006, "+ Crítico");
			talentStrings.Add(10007, "+ Crítico");
			talentStrings.Add(10008, "+ Evasão");
			talentStrings.Add(10009, "+ Vida");
			talentStrings.Add(10010, "+ Poder de Ataque");
			talentStrings.Add(10011, "+ Armadura");
			talentStrings.Add(10012, "+ Dureza");
			talentStrings.Add(10013, "+ Poder de Ataque");
			talentStrings.Add(10014, "+ Armadura");
			talentStrings.Add(10015, "+ Evasão");
			talentStrings.Add(10016, "Golpe Avassalador");
			talentStrings.Add(10017, "+ Dureza");
			talentStrings.Add(10018, "+ Vida");
			talentStrings.Add(10019, "+ Suga Vida");
			talentStrings.Add(10020, "+ Poder de Ataque");
			talentStrings.Add(10021, "+ Evasão");
			talentStrings.Add(10022, "+ Vida");
			talentStrings.Add(10023, "Nuvem Envenenante");
			talentStrings.Add(10024, "+ Aptidão");
			talentStrings.Add(10025, "+ Crítico");
			talentStrings.Add(10026, "+ Evasão");
			talentStrings.Add(10027, "+ Vida");
			talentStrings.Add(10028, "+ Aptidão");
			talentStrings.Add(10029, "+ Crítico");
			talentStrings.Add(10030, "+ Suga Vida");
			talentStrings.Add(10031, "+ Vida");
			talentStrings.Add(10032, "+ Evasão");
			talentStrings.Add(10033, "+ Poder de Ataque");
			talentStrings.Add(10034, "+ Suga Vida");
			talentStrings.Add(10035, "Espírito Ninja");
			talentStrings.Add(10036, "+ Aptidão");
			talentStrings.Add(10037, "+ Poder de Ataque");
			talentStrings.Add(10038, "+ Crítico");
			talentStrings.Add(10039, "+ Ataque Ágil");
			talentStrings.Add(10040, "+ Desenvoltura");
			talentStrings.Add(10041, "Raiva Incontrolável");
			talentStrings.Add(10042, "+ Vida");
			talentStrings.Add(10043, "+ Vida");
			talentStrings.Add(10044, "+ Poder de Ataque");
			talentStrings.Add(10045, "+ Crítico");
			talentStrings.Add(10046, "+ Movimento");
			talentStrings.Add(10047, "+ Ataque Ágil");
			talentStrings.Add(10048, "+ Desenvoltura");
			talentStrings.Add(10049, "+ Crítico");
			talentStrings.Add(10050, "+ Ataque Ágil");
			talentStrings.Add(10051, "+ Movimento");
			talentStrings.Add(10052, "+ Desenvoltura");
			talentStrings.Add(10053, "+ Poder de Ataque");
			talentStrings.Add(10054, "Laser da Espada");
			// Portuguese passive descriptions keep {0} before a literal % and {1} at the end, so
			// the same two arguments fit all three languages.
			talentStrings.Add(11001, "Reduz o dano recebido em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11002, "Aumenta os pontos de vida em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11003, "Aumenta a chance de desviar em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11004, "Reflete [4cd3c8]{0}%[-] do dano recebido por nível de habilidade. {1}");
			talentStrings.Add(11005, "A batida de palma mais poderosa de todas. É, literalmente, atordoadora!");
			talentStrings.Add(11006, "Aumenta a chance de ataque crítico em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11007, "Aumenta a chance de ataque crítico em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11008, "Aumenta a chance de desviar em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11009, "Aumenta os pontos de vida em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11010, "Aumenta o dano causado em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11011, "Reduz o dano recebido em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11012, "Reflete [4cd3c8]{0}%[-] do dano recebido por nível de habilidade. {1}");
			talentStrings.Add(11013, "Aumenta o dano causado em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11014, "Reduz o dano recebido em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11015, "Aumenta a chance de desviar em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11016, "Eu ainda me pergunto como bater no chão pode causar dano nos inimigos mas... é isso aí!");
			talentStrings.Add(11017, "Reflete [4cd3c8]{0}%[-] do dano recebido por nível de habilidade. {1}");
			talentStrings.Add(11018, "Aumenta os pontos de vida em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11019, "Faz com que os ataques retornem [4cd3c8]{0}%[-] do dano causado como vida para você, por nível de habilidade. {1}");
			talentStrings.Add(11020, "Aumenta o dano causado em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11021, "Aumenta a chance de desviar em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11022, "Aumenta os pontos de vida em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11023, "Houve um tempo em que todos os humanos eram capazes de produzir pequenas quantidades de gases venenosos, mas Finn eleva essa habilidade para um outro nível!");
			talentStrings.Add(11024, "Aumenta a eficácia dos power-ups em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11025, "Aumenta a chance de ataque crítico em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11026, "Aumenta a chance de desviar em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11027, "Aumenta os pontos de vida em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11028, "Aumenta a eficácia dos power-ups em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11029, "Aumenta a chance de ataque crítico em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11030, "Faz com que os ataques retornem [4cd3c8]{0}%[-] do dano causado como vida para você, por nível de habilidade. {1}");
			talentStrings.Add(11031, "Aumenta os pontos de vida em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11032, "Aumenta a chance de desviar em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11033, "Aumenta o dano causado em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11034, "Faz com que os ataques retornem [4cd3c8]{0}%[-] do dano causado como vida para você, por nível de habilidade. {1}");
			// 11035 is one of the active-skill descriptions and, like the others of its kind, has
			// no slot.
			talentStrings.Add(11035, "Isso deveria ser conhecido como Espírito Ninja ou Ninja Espirita? De toda forma, ao se tornar um Espírito Ninja Espírita, você fica invisível e ainda pode golpear inimigos!");
			talentStrings.Add(11036, "Aumenta a eficácia dos power-ups em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11037, "Aumenta o dano causado em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11038, "Aumenta a chance de ataque crítico em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11039, "Aumenta a velocidade de ataque em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11040, "Aumenta a munição que cai dos monstros em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11041, "Você já ficou tão bravo que decidiu sair girando, batendo sua espada em qualquer coisa por perto?");
			talentStrings.Add(11042, "Aumenta os pontos de vida em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11043, "Aumenta os pontos de vida em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11044, "Aumenta o dano causado em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11045, "Aumenta a chance de ataque crítico em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11046, "Aumenta a velocidade de movimento em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11047, "Aumenta a velocidade de ataque em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11048, "Aumenta a munição que cai dos monstros em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11049, "Aumenta a chance de ataque crítico em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11050, "Aumenta a velocidade de ataque em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11051, "Aumenta a velocidade de movimento em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11052, "Aumenta a munição que cai dos monstros em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11053, "Aumenta o dano causado em [4cd3c8]{0}%[-] por nível de habilidade. {1}");
			talentStrings.Add(11054, "Quando você usa essa habilidade você até sente que seu nível de poder supera os 9000. Com certeza.");

			// Outfit Strings 5XX = Name / 6XX = Description
			talentStrings.Add(500, "Equipamento do Finn");
			// Outfits again pair 500 to 503 with 600 to 603.
			talentStrings.Add(501, "Armadura de Couro");
			talentStrings.Add(502, "Ladino Real");
			talentStrings.Add(503, "Rei da Pilhagem");
			talentStrings.Add(600, "Pode não proteger muito, mas é tão confortável que você sente como se não estivesse vestindo nada...");
			talentStrings.Add(601, "Você pode pensar que o Finn pegou essa armadura para proteção... mas ele só acha ela legal.");
			talentStrings.Add(602, "Finalmente você pode parar de arranhar os joelhos, manter seus braços aquecidos e também usar uma coroa para ficar FABULOSO!");
			talentStrings.Add(603, "Um verdadeiro troféu de todas as suas aventuras ... agora você finalmente vai sentir que seu nível de poder é MAIS QUE 9000!!!");
			
			// Pause Menu Strings
			pauseStrings.Add(1, "Pausado");
			// Pause keys 1 to 26 keep the English meanings one for one.
			pauseStrings.Add(2, "Musica");
			pauseStrings.Add(3, "Efeitos Sonoros");
			pauseStrings.Add(4, "Tela Cheia");
			pauseStrings.Add(5, "Controles");
			pauseStrings.Add(6, "Menu");
			pauseStrings.Add(7, "Resumir");
			pauseStrings.Add(8, "Ligado");
			pauseStrings.Add(9, "Desligado");
			pauseStrings.Add(10, "Missões");
			pauseStrings.Add(11, "Voltar");
			pauseStrings.Add(12, "Movimento");
			pauseStrings.Add(13, "Mirar");
			pauseStrings.Add(14, "Atacar");
			pauseStrings.Add(15, "Trocar de Arma");
			pauseStrings.Add(16, "Ação");
			pauseStrings.Add(17, "Habilidade");
			pauseStrings.Add(18, "Sanduíche");
			pauseStrings.Add(19, "Rolar");
			pauseStrings.Add(20, "Opções");
			pauseStrings.Add(21, "Trocar de Slot");
			pauseStrings.Add(22, "Retornar ao Menu?");
			pauseStrings.Add(23, "Tem certeza que quer voltar para o menu principal? O ouro, experiência e munição que você ganhou nesta masmorra estão salvos, no entanto, o progresso será perdido.");
			pauseStrings.Add(24, "Mapa");
			pauseStrings.Add(25, "Créditos");
			pauseStrings.Add(26, "Ver Introdução");
			
			// Slot Strings
			slotStrings.Add(1, "Slot");
			// Key 3 keeps its closing colon and space, so joined text stays separated as in
			// English.
			slotStrings.Add(2, "Selecione este slot para criar um novo jogo desde o início");
			slotStrings.Add(3, "Masmorra mais profunda alcançada: ");
			slotStrings.Add(4, "Não pode deletar!");
			slotStrings.Add(5, "Esse slot ainda não existe, bobinho! Você deve primeiro criar alguma coisa para depois excluí-la!");
			slotStrings.Add(6, "Você tem certeza?!");
			slotStrings.Add(7, "Se você confirmar esta ação, todo o seu progresso neste slot será perdido! Para sempre!!1!");


			// Shop Strings
			shopStrings.Add(1, "[b][ebb800]{0}[-][/b]");
			// Shop key 1 is identical to English because it holds only tags and a slot; key 4
			// differs only in its label word.
			shopStrings.Add(2, "Nenhum item selecionado");
			shopStrings.Add(3, "Selecione um item para ver sua descrição aqui!");
			shopStrings.Add(4, "[4cd3c8]Custo:[-] [b][ebb800]{0}[-][/b]");
			shopStrings.Add(5, "[4cd3c8]Dano:[-] {0}");
			shopStrings.Add(6, "[4cd3c8]Recarga:[-] {0}");
			shopStrings.Add(7, "[4cd3c8]Munição Máxima:[-] {0}");
			shopStrings.Add(8, "[4cd3c8]Quantidade:[-] {0}");
			shopStrings.Add(9, "[4cd3c8]Munição Atual:[-] {0}");
			shopStrings.Add(10, "Você tem [4cd3c8]{0}[-] sanduíches");
			shopStrings.Add(11, "[4cd3c8]Efeito:[-] Restaura 50% de sua vida total");
			shopStrings.Add(12, "Comprar");
			shopStrings.Add(13, "Equipar");
			shopStrings.Add(14, "Equipado");
			shopStrings.Add(15, "Cheio");

			// Item Strings XXX = Name / 10XXX = Description
			itemStrings.Add(1, "Sanduíche do Jake");
			// Item keys repeat the English layout, and 100 keeps the English name. Mission 2025
			// and statistic 213 of this branch write it inside their own wording ("Espada
			// Scarlet", "espada Scarlet"), so the three must be kept in step by hand.
			itemStrings.Add(100, "Scarlet");
			itemStrings.Add(101, "Espada de Raiz");
			itemStrings.Add(102, "Espada de Grama");
			itemStrings.Add(103, "Espada do Sangue do Demônio");
			itemStrings.Add(104, "Espada do Tubarão Vivo");
			itemStrings.Add(200, "Facas de Arremesso");
			itemStrings.Add(201, "Bastão de Choque");
			itemStrings.Add(202, "Besta");
			itemStrings.Add(203, "Blam Bola Burglerber");
			itemStrings.Add(204, "Bazuca de Goblin");
			itemStrings.Add(300, "Facas de Arremesso Extra");
			itemStrings.Add(301, "Células de energia");
			itemStrings.Add(302, "Flechas");
			itemStrings.Add(303, "Bolas de aço");
			itemStrings.Add(304, "Servos Goblins");
			itemStrings.Add(10001, "Já ouviu falar do mais delicioso Sanduíche do Jake? É estupidamente delicioso e ainda cura machucados! E o Jake é tão legal que ele vai fazer um para você! Você sabe, por apenas algumas moedas...");
			itemStrings.Add(10100, "Suja, amassada, sem graça, velha... mas, ao mesmo tempo, tão nostálgica...");
			itemStrings.Add(10101, "Um pouco desconfortável segurar com esses espinhos, mas é ainda mais desconfortável estar do outro lado dessa espada.");
			itemStrings.Add(10102, "Já sentiu a irritante dor de se cotar com papel? Agora imagine como deve ser chato ser cortado pela Espada de Grama...");
			// The gold figures in 10103 and 10300 are repeated here as fixed text.
			itemStrings.Add(10103, "Há muito tempo, foi envolta em correntes e pedra para proteger o mundo de seus poderes demoníacos... e agora... Ele está disponível para você por apenas 6000 peças de ouro!");
			itemStrings.Add(10104, "O que poderia ser mais incrível do que ter um tubarão vivo, encaixado em um cabo, para ser usado como uma espada contra os seus inimigos? Vou te dizer o que ... NADA!");
			itemStrings.Add(10200, "Matar os inimigos à distância, esculpir madeira, passar manteiga no pão, essa arma pode fazer tudo! Mas não, você não pode usá-la para apunhalar seus inimigos.");
			itemStrings.Add(10201, "Capaz de arremessar uma enorme, lenta bola de energia, você pode acertar vários inimigos ao mesmo tempo diminuindo drasticamente a velocidade deles.");
			itemStrings.Add(10202, "As flechas dessa maravilhosa arma perfuram todos os inimigos em um linha reta. Equipe-a, pegue alguns poderes e BAM... Me entendem, né?");
			itemStrings.Add(10203, "Podem não parecer muito ameaçadoras no começo, mas um pequeno segredo é que essas são, na verdade, bolas de aço.");
			itemStrings.Add(10204, "Como todos conhecem, nas leis dos Goblins é proibido disparar mísseis com uma bazuca... é por isso que de bom grado eles vão servir como munição para você.");
			itemStrings.Add(10300, "Você já se perguntou por que comprar a arma, que é uma faca de arremesso, custa 800 peças de ouro, e comprar um pacote de 20 facas de arremesso custa só 50?");
			itemStrings.Add(10301, "Lembre-se de trocar as baterias do seu Bastão de Choque regurlamente durante a exploração de uma masmorra. Se você não fizer isso, ele vai se tornar uma bengala chique.");
			itemStrings.Add(10302, "Se você for carregar isso em sua mochila, cuidado com as pontas, elas podem furar toda a sua amada mochila");
			itemStrings.Add(10303, "Só por carregá-las com você, as pessoas terão mais admiração e respeito com você. É uma das suas propriedades mágicas.");
			itemStrings.Add(10304, "Não se sinta mal por eles. Eles realmente estão muito felizes por estarem te ajudando a obedecer a lei.");

			// Lucky Chest Strings
			powerUpStrings.Add(0, "Selecione Um!");
			// Power-Up Names 1XX = Name
			powerUpStrings.Add(100, "Brutalidade");
			// Power-up names again occupy 100 to 112, and descriptions 2041 to 2053 of this branch
			// quote each one in key order.
			powerUpStrings.Add(101, "Lua de Batalha");
			powerUpStrings.Add(102, "Arrancada");
			powerUpStrings.Add(103, "Golpe de Luz");
			powerUpStrings.Add(104, "Fúria");
			powerUpStrings.Add(105, "Resistência");
			powerUpStrings.Add(106, "Vampirismo");
			powerUpStrings.Add(107, "Crueldade");
			powerUpStrings.Add(108, "Refletir");
			powerUpStrings.Add(109, "Explosivo");
			powerUpStrings.Add(110, "Destreza");
			powerUpStrings.Add(111, "Vigor");
			powerUpStrings.Add(112, "Inteligência");
			// Power-Up Descriptions 11XX = Description
			powerUpStrings.Add(1100, "Aumenta todo o dano causado em [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1101, "Cria [4cd3c8]{0}[-] Luas de Batalha que orbitam em torno do personagem e causam [4cd3c8]{1}[-] de dano ao entrar em contato com um inimigo.");
			// 1101 plural and 11010 singular keep their English roles and the same two slots.
			powerUpStrings.Add(11010, "Cria [4cd3c8]{0}[-] Lua de Batalha que orbita em torno do personagem e causa [4cd3c8]{1}[-] de dano ao entrar em contato com um inimigo.");
			powerUpStrings.Add(1102, "Aumenta sua velocidade de movimento em [4cd3c8]{0}%[-].");
			// 1103 keeps its three slots in the same roles: chance, damage, then enemy count. The
			// same three arguments therefore produce the Portuguese sentence.
			powerUpStrings.Add(1103, "[4cd3c8]{0}%[-] de chance de causar [4cd3c8]{1}[-] de dano em [4cd3c8]{2}[-] inimigos próximos, por ataque");
			powerUpStrings.Add(1104, "Aumenta a velociadade de ataque em [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1105, "Reduz o dano recebido em [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1106, "Ganhe [4cd3c8]{0}%[-] de todo o dano causado como vida");
			powerUpStrings.Add(1107, "Aumente sua chance de causar um dano crítico em [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1108, "Reflete [4cd3c8]{0}%[-]  de todo o dano tomado para o inimigo.");
			powerUpStrings.Add(1109, "Ganhe [4cd3c8]{0}%[-] de chance de seu ataque explodir, causando [4cd3c8]{1}[-] de dano em uma grande área.");
			powerUpStrings.Add(1110, "Aumente sua chance de escapar completamente dos ataques em [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1111, "Aumente sua quantidade máxima de vida em [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1112, "Aumente seu ganho de experiência em [4cd3c8]{0}%[-].");
			// Power-Up Trailing Text 21XX = Description
			powerUpStrings.Add(2100, " O percentual é afetado pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2101, " O dano causado é afetado pela sua aptidão e poder de ataque. Pode ser acumulado.");
			powerUpStrings.Add(2102, " O percentual é afetado pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2103, " O dano causado é afetado por sua aptidão e poder de ataque, e a área de efeito também é afetada pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2104, " O percentual é afetado pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2105, " O percentual é afetado pela sua aptidão. Pode ser acumulado até [4cd3c8]40%[-] de redução de dano.");
			powerUpStrings.Add(2106, " O percentual é afetado pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2107, " O percentual é afetado pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2108, " O percentual é afetado pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2109, " O dano causado é afetado por sua aptidão e poder de ataque, e a porcentagem também é afetada pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2110, " A porcentagem é afetada por sua aptidão. Pode ser acumulado até [4cd3c8]40%[-] de chance extra de escapar dos ataques.");
			powerUpStrings.Add(2111, " O percentual é afetado pela sua aptidão. Pode ser acumulado.");
			powerUpStrings.Add(2112, " O percentual é afetado pela sua aptidão. Pode ser acumulado.");

			// Game Over Strings
			gameOverStrings.Add(0, "Aii! Até eu senti essa! Chega aí parceiro, você vai se sentir melhor");
			// Game-over pairs 0/1 and 100/101 mirror English.
			gameOverStrings.Add(1, "Poooo cara você tava quase no próximo nível!");
			gameOverStrings.Add(100, "Vamo lá Finn, eu já vi você fazendo melhor que isso!");
			gameOverStrings.Add(101, "Bom, pelo menos você vai poder gastar seu ouro pra ficar mais forte!");

			// Intro Strings
			introStrings.Add(1, "Agora não Finn...");
			// Intro keys 1 to 6 follow the English order line for line.
			introStrings.Add(2, "Mais tarde Finn... tô ocupado...");
			introStrings.Add(3, "...minha querida Lady Íris...");
			introStrings.Add(4, "......");
			introStrings.Add(5, "Há, eu já sei o que fazer!");
			introStrings.Add(6, "Olha Finn! É a poderosa...");

			// Generic Strings
			genericStrings.Add(1000, "Ok");
			// Generic keys repeat the English groups, and 100 keeps its single {0}.
			genericStrings.Add(1001, "");
			genericStrings.Add(1002, "Ouro");
			genericStrings.Add(1003, "Subiu de Nível!");
			genericStrings.Add(1004, "Porta Destrancada!");
			genericStrings.Add(1005, "Já que você matou brutalmente todos deste nível da dungeon e ainda não tem uma chave, a porta para o próximo nível foi automagicamente destrancada!");
			genericStrings.Add(1006, "Pular");
			genericStrings.Add(1007, "Próximo");
			genericStrings.Add(1, "Habilidades");
			genericStrings.Add(2, "Loja");
			genericStrings.Add(3, "Missões");
			genericStrings.Add(4, "Lista de Poderes");
			genericStrings.Add(5, "Andar Inicial:");
			genericStrings.Add(6, "Clique nas setas para começar em um andar diferente");
			genericStrings.Add(100, "Andar da masmorra: [4cd3c8]{0}[-]");
			genericStrings.Add(101, "Habilidade ainda não está pronta");
			genericStrings.Add(102, "Arma ainda não está pronta");
			genericStrings.Add(103, "Sem munição");
			genericStrings.Add(104, "Não é possível comer outro sanduíche agora");
			genericStrings.Add(105, "Sem sanduíches");
			genericStrings.Add(106, "Vida já está completa!");
			genericStrings.Add(200, "Mudar Idioma");
			genericStrings.Add(201, "Tem certeza que deseja trocar o idioma do jogo?");
			// 300 to 314 keep the same order, so the offset of 5 between an effect and its
			// resisted form holds here too.
			genericStrings.Add (300, "Desviado");
			genericStrings.Add (301, "Refletido");
			genericStrings.Add (302, "Esquivado");
			genericStrings.Add (303, "Bloqueado");
			genericStrings.Add (304, "Absorvido");
			genericStrings.Add (305, "Amedrontado");
			genericStrings.Add (306, "Acorrentado");
			genericStrings.Add (307, "Desacelerado");
			genericStrings.Add (308, "Silenciado");
			genericStrings.Add (309, "Atordoado");
			genericStrings.Add (310, "Resisted Fear");
			genericStrings.Add (311, "Resisted Chains");
			genericStrings.Add (312, "Resisted Slow");
			genericStrings.Add (313, "Resisted Silence");
			genericStrings.Add (314, "Resisted Stun");

			// Tutorial Strings
			tutorialStrings.Add(10000, "Selecionar");
			// Tutorial blocks keep the English numbering, so a given key is the same step of the
			// same conversation in every language.
			tutorialStrings.Add(0, "E aí Finn, beleza? Essa é mesmo a primeira vez que você está usando a Pedra Masmorra?");
			tutorialStrings.Add(1, "Sim, primeira vez!");
			tutorialStrings.Add(2, "Não, eu uso ela toda hora!");
			tutorialStrings.Add(3, "Aí sim garoto! Eu dei ela pra você esperando que você usasse mesmo! Mas me diz, você já sabe como tudo funciona por aqui ou precisa de uma ajuda?");
			tutorialStrings.Add(4, "Bom, você poderia me ajudar a relembrar…");
			tutorialStrings.Add(5, "Relaxa, eu sou PRÓ!");
			// Key names in 6 and the later lines match the English ones; only the surrounding
			// words are translated.
			tutorialStrings.Add(6, "Então vamos começar com o básico! Você pode se mover usando as setas no teclado ou 'W', 'A', 'S' e 'D'!");
			tutorialStrings.Add(7, "Beleza bro!");
			tutorialStrings.Add(8, "Boa cara! Continua indo, você precisa achar a porta para o próximo andar!");
			tutorialStrings.Add(9, "Cuidado com os buracos! Se você cair, você vai ser jogado pra fora da masmorra, e ai você vai ter que começar tudo de novo!");
			tutorialStrings.Add(10, "Eita, Esqueletos! Ok Finn, hora de quebrar o pau! Mire seus ataques usando o mouse e ataque apertando o botão esquerdo do mouse!");
			tutorialStrings.Add(11, "Boa! A porta tá aberta!");
			tutorialStrings.Add(12, "Hmm pra que lado a gente deveria ir? Melhor abrir o mapa, você só precisa apertar 'M'!");
			tutorialStrings.Add(13, "Ouviu isso?");
			tutorialStrings.Add(14, "Um monte de Esqueletos!! Finn, você pode desviar dos ataques deles apertando a 'Barra de Espaço'!");
			tutorialStrings.Add(15, "Boa cara! Vamo lá Finn, você tá quase lá!");
			tutorialStrings.Add(16, "Outra porta! Parece que você consegue abrir essa Finn, é só chegar perto e pressionar 'E'!");
			tutorialStrings.Add(17, "Um baú! Eu ouvi dizer que todos os baús na Pedra Masmorra contém tesouros E novos poderes! Abre logo!");
			// 18 repeats the five-sandwich limit as text.
			tutorialStrings.Add(18, "Era uma armadilha! Finn, você devia comer um sanduíche pra recuperar sua vida, é só apertar '1', mas lembre-se que você só tem 5 sanduíches!");
			tutorialStrings.Add(19, "Boa! Agora a porta está aberta!");
			tutorialStrings.Add(20, "Finn, meu sentido de cachorro tá formigando!");
			tutorialStrings.Add(21, "Olha o tamanho daquele Esqueleto! Cuidado Finn, não deixa ele te acertar, e come um sanduíche se precisar!");
			tutorialStrings.Add(22, "Muito bom Finn! Meu herói! E olha, a porta pro próximo andar! Abrir esta porta custa uma chave, então lembre-se de sempre ter uma com você!");
			tutorialStrings.Add(23, "Bom Finn, vou fazer um sanduíche pra mim!");
			tutorialStrings.Add(24, "Mas… e agora?");
			tutorialStrings.Add(25, "Agora é com você! Eu quero saber quão fundo você consegue chegar na masmorra!");
			tutorialStrings.Add(26, "E se eu for derrotado?");
			tutorialStrings.Add(27, "Relaxa! Se você for derrotado você volta pro mundo real, e ai pode recomeçar a masmorra a partir do andar onde parou!");
			tutorialStrings.Add(28, "Ah, entendi!");
			tutorialStrings.Add(29, "Até mais Finn, boa sorte!");
			tutorialStrings.Add(30, "Valeu!");
			tutorialStrings.Add(31, "Beleza então! Vou te mandar direto pro próximo andar e depois ir fazer um sanduíche! Boa sorte!");
			tutorialStrings.Add(100, "E aí Finn! Eu já te disse que sou praticamente um ninja quando se fala em habilidades na Pedra Masmorra?");
			tutorialStrings.Add(101, "Só um milhão de vezes…");
			tutorialStrings.Add(102, "Não! Eu não sabia disso!");
			tutorialStrings.Add(103, "Ha-ha-ha… eu ia te oferecer umas dicas de como desbloquear novas habilidades mas não tenho certeza se você merece mais…");
			tutorialStrings.Add(104, "Dicas? Eu poderia usar umas dicas…");
			tutorialStrings.Add(105, "Eu não preciso de 'dicas', eu já sou um mestre!");
			tutorialStrings.Add(106, "É mesmo? Bom, então boa sorte pra descobrir como funciona a tela de Habilidades!");
			tutorialStrings.Add(107, "Calma cara! Por que que você não me guia por ela, só pra eu ter certeza que você sabe do que está falando?");
			tutorialStrings.Add(108, "Relaxa cara, eu já sei como ela funciona!");
			tutorialStrings.Add(109, "No final das contas, você quer que eu te mostre a tela de Habilidades ou não?");
			tutorialStrings.Add(110, "Sim, por favor!");
			tutorialStrings.Add(111, "Não, obrigado, eu já sei como ela funciona!");
			tutorialStrings.Add(112, "Beleza amigo, que seja do seu jeito!");
			tutorialStrings.Add(113, "É sério cara! Se você quiser eu posso te mostrar como funciona a tela de Habilidades, que você acha?");
			tutorialStrings.Add(114, "Claro cara, seria demais!");
			tutorialStrings.Add(115, "Obrigado cara, mas eu já sei como ela funciona!");
			tutorialStrings.Add(116, "Beleza Finn, vamos começar do começo! Clique no botão 'Habilidades'!");
			tutorialStrings.Add(117, "Essa é a tela de Habilidades! Aqui você pode aprender novas habilidades passivas e ativas, além de trocar sua roupa por algo mais da hora!");
			tutorialStrings.Add(118, "Legal! E quando que eu posso aprender novas Habilidades?");
			tutorialStrings.Add(119, "Toda vez que você passar de nível você ganha um ponto de habilidade. Cada habilidade custa 1 ponto de habilidade e algumas peças de ouro.");
			tutorialStrings.Add(120, "Matemático!! E a gente ta esperando o que? Eu tenho ouro, tenho pontos de habilidade, me mostra como ficar mais poderoso!");
			tutorialStrings.Add(121, "Claro! Primeiro você precisa escolher qual árvore de habilidades você quer, Durão, Estranho ou Insano.");
			tutorialStrings.Add(122, "Entendi, e o que são essas habilidades que aparecem diferentes das outras?");
			tutorialStrings.Add(123, "Essas são habilidades ativas! Uma vez que você desbloquear e equipar uma delas, você poderá usá-la durante o jogo apertando o 'Botão Direito' do mouse!");
			tutorialStrings.Add(124, "Legal! Hora de aprender umas novas habilidades!");
			// 125 repeats the 5-point tier rule, worded in terms of columns.
			tutorialStrings.Add(125, "Só mais uma coisa! A cada 5 pontos de habilidade gastos em uma árvore, habilidades mais poderosas são desbloqueadas, então pra pegar habilidades na segunda coluna, você precisa antes pegar 5 habilidades na primeira coluna!");
			tutorialStrings.Add(126, "Valeu! Agora me deixa gastar meus pontos!");
			tutorialStrings.Add(127, "Claro! Vou esperar enquanto você gasta seus pontos.");
			tutorialStrings.Add(128, "Ah eu consigo ver nos seus olhos que você já está mais poderoso! Só tem mais uma coisa que eu quero te mostrar!");
			tutorialStrings.Add(129, "E o que seria, mortal?");
			tutorialStrings.Add(130, "Suas roupas! Clique em 'Roupas' para ver as diferentes armaduras que você poderá usar.");
			// 131 to 133 repeat level 15 in three places.
			tutorialStrings.Add(131, "Uma nova armadura é desbloqueada passando alguns níveis, então lembre-se de voltar aqui quando chegar no nível 15 para usar a segunda roupa!");
			tutorialStrings.Add(132, "Nível 15?? Mas tá muito longe!");
			tutorialStrings.Add(133, "Que nada, você pega nível 15 rapidinho! Bom, hora de outro sanduíche Finn, se você ainda precisar de ajuda com as habilidades… procura na internet!");
			tutorialStrings.Add(134, "O que, sério???? Jake??");
			tutorialStrings.Add(135, "Nossa… bom, agora é comigo!");
			tutorialStrings.Add(200, "E aí Finn, sabe aquelas esferas verdes que você viu na Pedra Masmorra, os poderes?");
			tutorialStrings.Add(201, "Sim, eu adoro aquelas coisas brilhantes!");
			tutorialStrings.Add(202, "Hmm não tenho certeza se eu lembro…");
			tutorialStrings.Add(203, "Sério? Eu achei que você não esqueceria sobre elas! Se você quiser, eu posso refrescar sua memória e te mostrar a tela de Poderes enquanto isso!");
			tutorialStrings.Add(204, "Claro, parece bom!");
			tutorialStrings.Add(205, "Hmmm não obrigado, eu prefiro me virar…");
			tutorialStrings.Add(206, "Tem certeza? Porque se sim eu preciso voltar pra minha querida Lady Íris!");
			tutorialStrings.Add(207, "Sim, tudo bem, eu vou ver essa tela eu mesmo.");
			tutorialStrings.Add(208, "Bom, se você puder me falar um pouco sobre eles, seria ótimo!");
			tutorialStrings.Add(209, "Ok então Finn! Falo com você depois!");
			tutorialStrings.Add(210, "Quer saber um pouco mais sobre eles?");
			tutorialStrings.Add(211, "Claro, mas o que tem pra saber sobre eles?");
			tutorialStrings.Add(212, "Vou te mostrar! Mas primeiro, clique no botão 'Lista de Poderes'!");
			tutorialStrings.Add(213, "Aqui você pode encontrar uma lista de todos os poderes (conhecidos como coisas verdes brilhantes) que você pode pegar enquanto joga, e um pequeno texto descrevendo como eles funcionam, basta clicar em um!");
			tutorialStrings.Add(214, "Legal! E como que eu uso esses poderes?");
			tutorialStrings.Add(215, "É bem simples! Enquanto você estiver na Pedra Masmorra, cada vez que você ver uma das coisas verdes brilhantes no chão basta andar sobre ela, e os poderes serão seus!");
			tutorialStrings.Add(216, "E é só isso?");
			tutorialStrings.Add(217, "Sim! Toda vez que você coleta um poder, você ou vai receber um novo poder passivo OU melhorar um que você já possua!");
			tutorialStrings.Add(218, "Legal! E onde que eu posso pegar esses poderes? Eu vi alguns mas eu não tenho certeza!");
			tutorialStrings.Add(219, "Todos os baús na Pedra Masmorra dão um poder. Todo inimigo que você eliminar também tem uma chance de dar um, quanto mais poderoso o inimigo, maior a chance!");
			tutorialStrings.Add(220, "Legal! Agora eu preciso pegar todos!");
			tutorialStrings.Add(221, "Não é tão fácil quanto parece! Se você for derrotado na Pedra Calabouço, todos os poderes coletados são perdidos! É por isso que é importante tentar sobreviver o máximo de tempo possível!");
			tutorialStrings.Add(222, "Sério?? Bom, é melhor eu estocar sanduíches antes da minha próxima tentativa!");
			tutorialStrings.Add(223, "É, nunca entre na Pedra Masmorra sem alguns sanduíches! Eles são seus amigos! E por falar em sanduíche…");
			tutorialStrings.Add(224, "Deixa eu adivinhar, você vai fazer um pra você?");
			tutorialStrings.Add(225, "Garoto esperto! Falo com você mais tarde Finn!");
			tutorialStrings.Add(226, "Valeu amigo, até mais!");
			tutorialStrings.Add(300, "E aí Finn! Você sabia que a Pedra Masmorra vem equipada com uma loja?");
			tutorialStrings.Add(301, "Claro! Tenho guardado um monte de ouro pra usar nela!");
			tutorialStrings.Add(302, "Sério?? Então tem outro uso pro ouro além de comprar habilidades?");
			tutorialStrings.Add(303, "Ah é? Você pelo menos sabe o que a loja vende? Quer que eu te mostre como ela é amigo?");
			tutorialStrings.Add(304, "Não, obrigado! Eu já sei como é a loja!");
			tutorialStrings.Add(305, "Claro, por que não?");
			tutorialStrings.Add(306, "Sim!! Quer que eu te mostre como é a loja amigo?");
			tutorialStrings.Add(307, "Beleza cara, primeiro clica no botão 'Loja' no menu!");
			tutorialStrings.Add(308, "Como você pode ver aqui você pode comprar todo tipo de coisa desde armas até sanduíches até Tubarões Espada até Bazuca de Goblins!");
			tutorialStrings.Add(309, "Tubarões Espada e Bazucas de Goblin? Fica quieto e pega meu dinheiro!");
			tutorialStrings.Add(310, "Beleza cara, boas compras!");
			tutorialStrings.Add(311, "Calma rapaz, você ainda não tem o dinheiro pra isso! Você precisa ir melhorando seu equipamento aos poucos!");
			tutorialStrings.Add(312, "Ahhh mas eu queria um Tubarão Espada!");
			tutorialStrings.Add(313, "Ta tudo bem Finn, você vai ter um quando for mais rico! Agora, como você pode ver você pode comprar 4 tipos de coisas.");
			tutorialStrings.Add(314, "… e elas são…?");
			tutorialStrings.Add(315, "… Espadas, que aumentam consideravelmente seus ataques básicos…");
			tutorialStrings.Add(316, "Hm… o que mais?");
			tutorialStrings.Add(317, "… armas de longo alcance, que permitem que você cause dano de longe…");
			tutorialStrings.Add(318, "Legal… e o que mais?");
			tutorialStrings.Add(319, "… munição, porque não da pra usar uma arma de longo alcance sem isso…");
			tutorialStrings.Add(320, "Mas eu tenho que comprar munição toda hora?");
			tutorialStrings.Add(321, "Não! A parte engraçada é que depois que você compra e equipa uma arma de longo alcance, os inimigos começam a dar munição para a arma que está equipada!");
			tutorialStrings.Add(322, "Uau isso é bom! E é só isso?");
			tutorialStrings.Add(323, "Não… ainda não… eu deixei o melhor pro final… você também pode comprar mais do mundialmente famoso SANDUÍCHE DELICIOSO DO JAKE!");
			tutorialStrings.Add(324, "Sério??? Como que seus sanduíches podem fazer parte da Pedra Masmorra?");
			tutorialStrings.Add(325, "Bom, você sabe… um cachorro precisa ganhar a vida!");
			tutorialStrings.Add(326, "E você tá me cobrando por seus sanduíches?");
			tutorialStrings.Add(327, "Claro! Você é meu melhor amigo, precisa me ajudar!");
			tutorialStrings.Add(328, "……… claro…");
			tutorialStrings.Add(329, "Valeu cara, eu sabia que você ia entender! Preciso ir, a Lady Íris está esperando por mim!");
			tutorialStrings.Add(330, "Beleza, finalmente vou gastar o ouro que conquistei!");
			tutorialStrings.Add(331, "Até mais Finn, boas compras!");

			// Tutorial Strings
			tutorialStrings.Add(400, "E aí Finn! Você viu isso?");
			// The mission conversation again starts at 400.
			tutorialStrings.Add(401, "O que??");
			tutorialStrings.Add(402, "Aqueles quadrados que apareceram no canto de baixo direito da tela!");
			tutorialStrings.Add(403, "Ah, você quer dizer as missões?");
			tutorialStrings.Add(404, "Vi, o que é aquilo?");
			tutorialStrings.Add(405, "Sim! Eu achei que você não sabia o que aquilo era! Você precisa de ajuda pra entender a tela de Missões?");
			tutorialStrings.Add(406, "Não, obrigado! Eu já sei como ela funciona!");
			tutorialStrings.Add(407, "Pode ser, por que não?");
			tutorialStrings.Add(408, "São novas missões!! Agora as coisas começam a ficar interessantes Finn! Você sabe o que são missões?");
			tutorialStrings.Add(409, "Ah sim, missões, claro que eu sei o que são!");
			tutorialStrings.Add(410, "Na verdade não… pelo menos não aqui na Pedra Masmorra. Como elas funcionam por aqui?");
			tutorialStrings.Add(411, "Bom, agora que você desbloqueou elas, quer uma ajuda pra entender a tela de missões?");
			tutorialStrings.Add(412, "É realmente simples, você vai ver! Mas primeiro, clica no botão 'Missões' no menu!");
			tutorialStrings.Add(413, "Ah, então tá! Vou lá fazer um sanduíche pra mim e pra Lady Íris, falo com você mais tarde!");
			// 414 repeats the limit of 3 active missions.
			tutorialStrings.Add(414, "Aqui você pode ver todas suas missões ativas, e você só pode ter 3 missões ativas por vez!");
			tutorialStrings.Add(415, "Hmm, mas como que eu pego missões em primeiro lugar?");
			tutorialStrings.Add(416, "Não se preocupe com isso. Os sistemas avançados da Pedra Masmorra detectam sempre que você completa uma missão, e automaticamente te dão uma nova!");
			tutorialStrings.Add(417, "Matemático! Eu vou receber missões novas pra sempre?");
			tutorialStrings.Add(418, "Sim e não. Quando você completar todas as missões que a Pedra Masmorra te der, ela vai recomeçar as missões, só que na segunda vez elas são bem mais difíceis!");
			tutorialStrings.Add(419, "Entendi! E por que que eu deveria me importar com missões?");
			tutorialStrings.Add(420, "Bom, primeiro de tudo você devia se importar porque elas são demais! Se isso não for motivo suficiente pra você, elas também te dão recompensas, que você pode ver na descrição das missões!");
			tutorialStrings.Add(421, "Ahh agora sim eu vi vantagem!");
			tutorialStrings.Add(422, "Você deveria se focar em completar as missões a maior parte do tempo, é a maneira mais rápida de se tornar um mestre da Pedra Masmorra!");
			tutorialStrings.Add(423, "Vou tentar! Mas toda vez que eu quiser ver minhas missões ativas eu preciso voltar aqui?");
			tutorialStrings.Add(424, "Não! Você pode ver suas missões ativas pausando o jogo, se estiver no meio de uma masmorra.");
			tutorialStrings.Add(425, "Bom saber! Bom, vou lá completar essas missões!");
			tutorialStrings.Add(426, "Calma aí rapazinho! Tem mais uma coisa que eu quero te mostrar: Estatísticas!");
			tutorialStrings.Add(427, "Estatísticas? Bleh, parece chato!");
			tutorialStrings.Add(428, "Chato?? Elas são demais! Aqui, clique no botão 'Estatísticas' e eu vou te mostrar!");
			tutorialStrings.Add(429, "A Pedra Masmorra armazena todos os seus passos enquanto joga, e aqui você pode ver tudo que você já fez usando ela!");
			tutorialStrings.Add(430, "Tudo? Tipo o que?");
			tutorialStrings.Add(431, "Bom, eu vou deixar você explorar a lista por conta própria, mas alguns exemplos seriam quanto tempo de jogo você tem, quantos inimigos você eliminou, quantos poderes coletou, e muito mais!");
			tutorialStrings.Add(432, "Uau, isso é realmente legal!");
			tutorialStrings.Add(433, "Agora sim é a hora de completar essas missões e melhorar essas estatísticas! A adorável Lady Íris tá esperando por mim Finn, falo com você mais tarde!");
			tutorialStrings.Add(434, "Valeu cara, até mais!");
			// Mission Strings
			// New Mission Window
			missionStrings.Add(1, "+ {0} peças de ouro");
			// Unlike the other two branches, these three carry no tags, but the slots match: 1 and
			// 2 take one amount, and 3 takes experience in {0} and gold in {1}.
			missionStrings.Add(2, "+ {0} experiência");
			missionStrings.Add(3, "Recompensas: + {0} Experiência, + {1} Peças de Ouro");
			missionStrings.Add(4, "Nenhuma nova missão disponível!");

			// Mission Window
			missionStrings.Add(5, "Missões");
			// 5 to 11 mirror the English window texts.
			missionStrings.Add(6, "Estatísticas");
			missionStrings.Add(7, "Este recurso ainda não está desbloqueado!");
			missionStrings.Add(8, "Nova Missão!");
			missionStrings.Add(9, "Missão Completa!");
			missionStrings.Add(10, "Todas missões completadas!");
			missionStrings.Add(11, "Você completou todas as missões do jogo, INCRÍVEL! Mas você é capaz de fazer tudo de novo, com missões ainda mais difíceis? Vamos descobrir!");
			
			// Mission Texts / 1XX = Strings for the Mission headers
			missionStrings.Add(100, "Geral");
			// Headers 100 to 104 keep the same five categories.
			missionStrings.Add(101, "Personagem");
			missionStrings.Add(102, "Poderes");
			missionStrings.Add(103, "Monstros");
			missionStrings.Add(104, "Masmorras");

			// Mission Titles / 1XXX = Strings for the Mission Titles
			missionStrings.Add(1000, "Matador de Esqueletos");
			// Titles run from 1000 to 1062 with the same gap at 1024.
			missionStrings.Add(1001, "Feitor de Justiça");
			missionStrings.Add(1002, "Pesadelo dos Cavaleiros");
			missionStrings.Add(1003, "Maximus Meridius");
			missionStrings.Add(1004, "Conquistador");
			missionStrings.Add(1005, "Marine de Ooo");
			missionStrings.Add(1006, "Servo de Anubis");
			missionStrings.Add(1007, "Chefe dos Esqueletos");
			missionStrings.Add(1008, "Limpador de Masmorras");
			missionStrings.Add(1009, "Feitor de Paz");
			missionStrings.Add(1010, "Perdendo Peso");
			missionStrings.Add(1011, "Impotente");
			missionStrings.Add(1012, "Super Poderes");
			missionStrings.Add(1013, "Poder Esmagador");
			missionStrings.Add(1014, "Poder Balanceado");
			missionStrings.Add(1015, "Confiante");
			missionStrings.Add(1016, "Desgraça do Gummy");
			missionStrings.Add(1017, "Fim do Rei Gelado");
			missionStrings.Add(1018, "Destino de KeeOth");
			missionStrings.Add(1019, "Andando na Lava");
			missionStrings.Add(1020, "Guarda de Masmorra");
			missionStrings.Add(1021, "Lixeiro");
			missionStrings.Add(1022, "Como um Chefe!");
			missionStrings.Add(1023, "Explorador das Profundesas");

			// 1025 continues after the skipped 1024, as in English.
			missionStrings.Add(1025, "Boa e velha Espada");
			missionStrings.Add(1026, "Mãos sangrentas");
			missionStrings.Add(1027, "O Botânico");
			missionStrings.Add(1028, "Invocador Maligno");
			missionStrings.Add(1029, "Mestre Pescador");
			missionStrings.Add(1030, "O Malabarista");
			missionStrings.Add(1031, "Pacificador");
			// Rare items
			missionStrings.Add(1032, "Han Velsing");
			missionStrings.Add(1033, "O Duque");
			missionStrings.Add(1034, "Rei dos Goblins");
			// Skills
			missionStrings.Add(1035, "Clap, Clap, Clap…");
			// 1035 to 1040 sit next to skill descriptions 2035 to 2040 by the usual offset of
			// 1000.
			missionStrings.Add(1036, "O Venenoso");
			missionStrings.Add(1037, "Homem Louco");
			missionStrings.Add(1038, "Esmagador");
			missionStrings.Add(1039, "Bruce Lee-Roy");
			missionStrings.Add(1040, "Estou lançando meu laser!!");
			missionStrings.Add(1041, "Mim esmaga, você morre!");
			missionStrings.Add(1042, "Houston, nós temos um problema");
			missionStrings.Add(1043, "O Maratonista");
			missionStrings.Add(1044, "Invocador de Raios");
			missionStrings.Add(1045, "Furiosamente Furioso");
			missionStrings.Add(1046, "Analgésico");
			missionStrings.Add(1047, "Último Vampiro");
			missionStrings.Add(1048, "Garoto Mau");
			missionStrings.Add(1049, "Contra Ataque");
			missionStrings.Add(1050, "Pavio Curto");
			missionStrings.Add(1051, "Ambidestro");
			missionStrings.Add(1052, "Energético");
			missionStrings.Add(1053, "Estudioso");
			missionStrings.Add(1054, "Surto de Poder");
			missionStrings.Add(1055, "Estratégia Desonesta");
			missionStrings.Add(1056, "Colecionador de Tesouros");
			missionStrings.Add(1057, "Chaveiro");
			missionStrings.Add(1058, "Bilionário");
			missionStrings.Add(1059, "Escorregadio");
			missionStrings.Add(1060, "Guerreiro das Sombras");
			missionStrings.Add(1061, "Intocável");
			missionStrings.Add(1062, "Mestre da Pedra Masmorra");

			// Mission Descriptions / 2XXX = Strings for the Mission descriptions
			missionStrings.Add(2000, "Mate {0} Esqueletos Fracos. ({1}/{0})");
			// Every Portuguese description also ends in "({1}/{0})", so target and progress go
			// into the same slots.
			missionStrings.Add(2001, "Traga justiça para {0} Ladrões. ({1}/{0})");
			missionStrings.Add(2002, "Remova o título de {0} Cavaleiros. ({1}/{0})");
			missionStrings.Add(2003, "Derrote {0} Gladiadores. ({1}/{0})");
			missionStrings.Add(2004, "Mate {0} Amazonas. ({1}/{0})");
			missionStrings.Add(2005, "Limpe a terra de {0} Mutantes. ({1}/{0})");
			missionStrings.Add(2006, "Mande {0} Necromantes para o submundo. ({1}/{0})");
			missionStrings.Add(2007, "Destrua {0} Esqueletos Durões. ({1}/{0})");
			missionStrings.Add(2008, "Mate todos os inimigos em {0} andares. ({1}/{0})");
			missionStrings.Add(2009, "Complete {0} andares sem matar nenhum inimigo. ({1}/{0})");
			missionStrings.Add(2010, "Complete {0} andares sem comer nenhum sanduíche. ({1}/{0})");
			missionStrings.Add(2011, "Complete {0} andares sem pegar nenhum poder. ({1}/{0})");
			missionStrings.Add(2012, "Colete {0} poderes. ({1}/{0})");
			missionStrings.Add(2013, "Colete {0} poderes em uma só vida. ({1}/{0})");
			missionStrings.Add(2014, "Colete {0} de cada poder em uma só vida. ({1}/{0})");
			missionStrings.Add(2015, "Complete {0} andares sem usar esquiva. ({1}/{0})");
			missionStrings.Add(2016, "Derrote o Gummy. ({1}/{0})");
			missionStrings.Add(2017, "Derrote o Rei Gelado. ({1}/{0})");
			missionStrings.Add(2018, "Derrote o KeeOth. ({1}/{0})");
			missionStrings.Add(2019, "Complete {0} andares de lava. ({1}/{0})");
			missionStrings.Add(2020, "Complete {0} andares de masmorra. ({1}/{0})");
			missionStrings.Add(2021, "Complete {0} andares de lixão. ({1}/{0})");
			missionStrings.Add(2022, "Derrote Gummy, Rei Gelado e KeeOth em uma só vida. ({1}/{0})");
			missionStrings.Add(2023, "Complete {0} andares em uma só vida. ({1}/{0})");
			// 2025 to 2034 follow item keys 100 to 104 and 200 to 204, as in English.
			missionStrings.Add(2025, "Jogue uma partida usando a Espada Scarlet. ({1}/{0})");
			missionStrings.Add(2026, "Jogue uma partida usando a Espada de Raiz. ({1}/{0})");
			missionStrings.Add(2027, "Jogue uma partida usando a Espada de Grama. ({1}/{0})");
			missionStrings.Add(2028, "Jogue uma partida usando a Espada do Sangue do Demônio. ({1}/{0})");
			missionStrings.Add(2029, "Jogue uma partida usando a Espada do Tubarão Vivo. ({1}/{0})");
			missionStrings.Add(2030, "Jogue uma partida usando as Facas de Arremesso. ({1}/{0})");
			missionStrings.Add(2031, "Jogue uma partida usando o Bastão de Choque. ({1}/{0})");
			missionStrings.Add(2032, "Jogue uma partida usando a Besta. ({1}/{0})");
			missionStrings.Add(2033, "Jogue uma partida usando a Blam Bola Burglerber. ({1}/{0})");
			missionStrings.Add(2034, "Jogue uma partida usando a Bazuca de Goblin. ({1}/{0})");
			missionStrings.Add(2035, "Jogue uma partida com a habilidade 'Aplauso Poderoso'. ({1}/{0})");
			missionStrings.Add(2036, "Jogue uma partida com a habilidade 'Nuvem Envenenante'. ({1}/{0})");
			missionStrings.Add(2037, "Jogue uma partida com a habilidade 'Raiva Incontrolável'. ({1}/{0})");
			missionStrings.Add(2038, "Jogue uma partida com a habilidade 'Golpe Avassalador'. ({1}/{0})");
			missionStrings.Add(2039, "Jogue uma partida com a habilidade 'Espírito Ninja'. ({1}/{0})");
			missionStrings.Add(2040, "Jogue uma partida com a habilidade 'Laser da Espada'. ({1}/{0})");
			// 2041 to 2053 follow power-up keys 100 to 112 by the same offset of 1941.
			missionStrings.Add(2041, "Acumule {0} poderes do tipo 'Brutalidade'. ({1}/{0})");
			missionStrings.Add(2042, "Acumule {0} poderes do tipo 'Lua de Batalha'. ({1}/{0})");
			missionStrings.Add(2043, "Acumule {0} poderes do tipo 'Arrancada'. ({1}/{0})");
			missionStrings.Add(2044, "Acumule {0} poderes do tipo 'Golpe de Luz'. ({1}/{0})");
			missionStrings.Add(2045, "Acumule {0} poderes do tipo 'Fúria'. ({1}/{0})");
			missionStrings.Add(2046, "Acumule {0} poderes do tipo 'Resistência'. ({1}/{0})");
			missionStrings.Add(2047, "Acumule {0} poderes do tipo 'Vampirismo'. ({1}/{0})");
			missionStrings.Add(2048, "Acumule {0} poderes do tipo 'Crueldade'. ({1}/{0})");
			missionStrings.Add(2049, "Acumule {0} poderes do tipo 'Refletir'. ({1}/{0})");
			missionStrings.Add(2050, "Acumule {0} poderes do tipo 'Explosivo'. ({1}/{0})");
			missionStrings.Add(2051, "Acumule {0} poderes do tipo 'Destreza'. ({1}/{0})");
			missionStrings.Add(2052, "Acumule {0} poderes do tipo 'Vigor'. ({1}/{0})");
			missionStrings.Add(2053, "Acumule {0} poderes do tipo 'Inteligência'. ({1}/{0})");
			missionStrings.Add(2054, "Acumule {0} poderes de um tipo só. ({1}/{0})");
			missionStrings.Add(2055, "Empurre {0} inimigos para um buraco. ({1}/{0})");
			missionStrings.Add(2056, "Abra {0} baús em uma só vida. ({1}/{0})");
			missionStrings.Add(2057, "Colete {0} chaves em uma só vida. ({1}/{0})");
			missionStrings.Add(2058, "Colete {0} peças de ouro. ({1}/{0})");
			missionStrings.Add(2059, "Esquive de {0} ataques. ({1}/{0})");
			missionStrings.Add(2060, "Evada {0} ataques. ({1}/{0})");
			missionStrings.Add(2061, "Complete {0} andares sem tomar dano. ({1}/{0})");
			missionStrings.Add(2062, "Mate todos os inimigos em {0} andares sem tomar dano. ({1}/{0})");
			// The ten single-floor forms use the same times-10 keys.
			missionStrings.Add(20080, "Mate todos os inimigos em um andar. ({1}/{0})");
			missionStrings.Add(20090, "Complete um andar sem matar nenhum inimigo. ({1}/{0})");
			missionStrings.Add(20100, "Complete um andar sem comer nenhum sanduíche. ({1}/{0})");
			missionStrings.Add(20110, "Complete um andar sem pegar nenhum poder. ({1}/{0})");
			missionStrings.Add(20150, "Complete um andar sem se esquivar. ({1}/{0})");
			missionStrings.Add(20190, "Complete um andar de lava. ({1}/{0})");
			missionStrings.Add(20200, "Complete um andar de masmorra. ({1}/{0})");
			missionStrings.Add(20210, "Complete um andar de lixão. ({1}/{0})");
			missionStrings.Add(20610, "Complete um andar sem tomar dano. ({1}/{0})");
			missionStrings.Add(20620, "Mata todos os inimigos de um andar sem tomar dano. ({1}/{0})");

			// Statistics strings / 2XX = Strings for the Statistics
			missionStrings.Add(200, "[4cd3c8]Tempo total de jogo:[-] {0}");
			// Statistics 200 to 268 keep the English order and each has a single {0}.
			missionStrings.Add(201, "[4cd3c8]Vezes que passou de nível:[-] {0}");
			missionStrings.Add(202, "[4cd3c8]Vezes que foi derrotado:[-] {0}");
			missionStrings.Add(203, "[4cd3c8]Total de dano tomado:[-] {0}");
			missionStrings.Add(204, "[4cd3c8]Total de ouro coletado:[-] {0}");
			missionStrings.Add(205, "[4cd3c8]Total de chaves coletadas:[-] {0}");
			missionStrings.Add(206, "[4cd3c8]Máximo de chaves em uma vida:[-] {0}");
			missionStrings.Add(207, "[4cd3c8]Total de baús abertos:[-] {0}");
			missionStrings.Add(208, "[4cd3c8]Máximo de baús abertos em uma vida:[-] {0}");
			missionStrings.Add(209, "[4cd3c8]Total de sanduíches consumidos:[-] {0}");
			missionStrings.Add(210, "[4cd3c8]Total de esquivas usadas:[-] {0}");
			missionStrings.Add(211, "[4cd3c8]Número de ataques esquivados:[-] {0}");
			missionStrings.Add(212, "[4cd3c8]Número de ataques evadidos:[-] {0}");
			missionStrings.Add(213, "[4cd3c8]Partidas com a espada Scarlet:[-] {0}");
			missionStrings.Add(214, "[4cd3c8]Partidas com a Espada de Raiz:[-] {0}");
			missionStrings.Add(215, "[4cd3c8]Partidas com a Espada de Grama:[-] {0}");
			missionStrings.Add(216, "[4cd3c8]Partidas com a Espada do Sangue do Demônio:[-] {0}");
			missionStrings.Add(217, "[4cd3c8]Partidas com a Espada do Tubarão Vivo:[-] {0}");
			missionStrings.Add(218, "[4cd3c8]Partidas sem uma arma de longo alcance:[-] {0}");
			missionStrings.Add(219, "[4cd3c8]Partidas com as Facas de Arremesso:[-] {0}");
			missionStrings.Add(220, "[4cd3c8]Partidas com o Bastão de Choque:[-] {0}");
			missionStrings.Add(221, "[4cd3c8]Partidas com a Besta:[-] {0}");
			missionStrings.Add(222, "[4cd3c8]Partidas com a Blam Bola Burglerber:[-] {0}");
			missionStrings.Add(223, "[4cd3c8]Partidas com a Bazuca de Goblin:[-] {0}");
			missionStrings.Add(224, "[4cd3c8]Partidas sem habilidade especial:[-] {0}");
			missionStrings.Add(225, "[4cd3c8]Partidas com o 'Aplauso Poderoso':[-] {0}");
			missionStrings.Add(226, "[4cd3c8]Partidas com o 'Golpe Avassalador':[-] {0}");
			missionStrings.Add(227, "[4cd3c8]Partidas com a 'Nuvem Envenenante':[-] {0}");
			missionStrings.Add(228, "[4cd3c8]Partidas com o 'Espírito Ninja':[-] {0}");
			missionStrings.Add(229, "[4cd3c8]Partidas com a 'Raiva Incontrolável':[-] {0}");
			missionStrings.Add(230, "[4cd3c8]Partidas com o 'Laser da Espada':[-] {0}");
			missionStrings.Add(231, "[4cd3c8]Total de poderes coletados:[-] {0}");
			missionStrings.Add(232, "[4cd3c8]Máximo de poderes coletados em uma vida:[-] {0}");
			// 233 to 245 keep the English order, not power-up key order.
			missionStrings.Add(233, "[4cd3c8]Poder 'Explosivo' coletado:[-] {0}");
			missionStrings.Add(234, "[4cd3c8]Poder 'Brutalidade' coletado:[-] {0}");
			missionStrings.Add(235, "[4cd3c8]Poder 'Destreza' coletado:[-] {0}");
			missionStrings.Add(236, "[4cd3c8]Poder 'Satélite Lunar' coletado:[-] {0}");
			missionStrings.Add(237, "[4cd3c8]Poder 'Fúria' coletado:[-] {0}");
			missionStrings.Add(238, "[4cd3c8]Poder 'Inteligência' coletado:[-] {0}");
			missionStrings.Add(239, "[4cd3c8]Poder 'Golpe de Luz' coletado:[-] {0}");
			missionStrings.Add(240, "[4cd3c8]Poder 'Refletir' coletado:[-] {0}");
			missionStrings.Add(241, "[4cd3c8]Poder 'Crueldade' coletado:[-] {0}");
			missionStrings.Add(242, "[4cd3c8]Poder 'Arrancada' coletado:[-] {0}");
			missionStrings.Add(243, "[4cd3c8]Poder 'Resistência' coletado:[-] {0}");
			missionStrings.Add(244, "[4cd3c8]Poder 'Vampirismo' coletado:[-] {0}");
			missionStrings.Add(245, "[4cd3c8]Poder 'Vigor' coletado:[-] {0}");
			missionStrings.Add(246, "[4cd3c8]Total de monstros eliminados:[-] {0}");
			missionStrings.Add(247, "[4cd3c8]Total de monstros de elite eliminados:[-] {0}");
			missionStrings.Add(248, "[4cd3c8]Total de monstros mini-chefes eliminados:[-] {0}");
			missionStrings.Add(249, "[4cd3c8]Total de Esqueletos eliminados:[-] {0}");
			missionStrings.Add(250, "[4cd3c8]Total de Ladrões eliminados:[-] {0}");
			missionStrings.Add(251, "[4cd3c8]Total de Cavaleiros eliminados:[-] {0}");
			missionStrings.Add(252, "[4cd3c8]Total de Gladiadores eliminados:[-] {0}");
			missionStrings.Add(253, "[4cd3c8]Total de Amazonas eliminados:[-] {0}");
			missionStrings.Add(254, "[4cd3c8]Total de Gladiadores Mutantes eliminados:[-] {0}");
			missionStrings.Add(255, "[4cd3c8]Total de Necromantes eliminados:[-] {0}");
			missionStrings.Add(256, "[4cd3c8]Total de Esqueletos Durões eliminados:[-] {0}");
			missionStrings.Add(257, "[4cd3c8]Total de chefes eliminados:[-] {0}");
			missionStrings.Add(258, "[4cd3c8]Gummy derrotado:[-] {0}");
			missionStrings.Add(259, "[4cd3c8]Rei Gelado derrotado:[-] {0}");
			missionStrings.Add(260, "[4cd3c8]KeeOth derrotado:[-] {0}");
			missionStrings.Add(261, "[4cd3c8]Inimigos empurrados em um buraco:[-] {0}");
			missionStrings.Add(262, "[4cd3c8]Total de andares vencidos:[-] {0}");
			missionStrings.Add(263, "[4cd3c8]Total de andares 100% limpos de monstros:[-] {0}");
			missionStrings.Add(264, "[4cd3c8]Total de andares 0% limpos de monstros:[-] {0}");
			missionStrings.Add(265, "[4cd3c8]Total de andares de Masmorra vencidos:[-] {0}");
			missionStrings.Add(266, "[4cd3c8]Total de andares de Lixão vencidos:[-] {0}");
			// 265 to 267 keep the Dungeon, Junkyard and Fire Kingdom order of the English
			// statistics.
			missionStrings.Add(267, "[4cd3c8]Total de andares nos Reinos de Fogo vencidos:[-] {0}");
			missionStrings.Add(268, "[4cd3c8]Máximo de andares conquistados em uma vida:[-] {0}");
		}
		
		// This test is a separate if rather than part of the chain above. When lang is "en" or
		// "ptbr" it is still evaluated and fails, and when it is "es" both earlier tests have
		// already failed.
		if(lang == "es")
		{
			// Talent Strings
			talentStrings.Add(1, "Duro");
			// Spanish tree names 1 to 3 and tab 4 are quoted in tutorial keys 121 and 130 of this
			// branch.
			talentStrings.Add(2, "Extraño");
			talentStrings.Add(3, "Demente");
			talentStrings.Add(4, "Trajes");
			talentStrings.Add(101, "[4cd3c8]Habilidad:[-] [b]{0}[/b]");
			// 102 and shop key 4 both use "Valor" here, so the two cost labels still read alike.
			talentStrings.Add(102, "[4cd3c8]Valor:[-] [b][ebb800]{0}[-][/b]");
			talentStrings.Add(103, "Máximo");
			talentStrings.Add(104, "Comprar");
			talentStrings.Add(105, "Mejorar");
			// The 106/1060 singular-plural pair keeps its keys and slot.
			talentStrings.Add(106, "[b][4cd3c8]{0}[-][/b] punto de habilidad");
			talentStrings.Add(1060, "[b][4cd3c8]{0}[-][/b] puntos de habilidad");
			talentStrings.Add(107, "[b][ebb800]{0}[-][/b]");
			talentStrings.Add(108, "Bloqueado");
			talentStrings.Add(109, "Tienes:");
			talentStrings.Add(110, "Nada seleccionado");
			talentStrings.Add(111, "Vamos, viejo, ¡debes seleccionar algo para mí así te muestro su descripción!");
			talentStrings.Add(112, "Ninguna selección");
			talentStrings.Add(113, "");
			talentStrings.Add(114, "(Total actual: [4cd3c8]{0}%[-])");
			talentStrings.Add(115, "Pobre niño......");
			talentStrings.Add(116, "Parece que no tienes la cantidad de oro necesaria en tus bolsillos. Qué triste.");
			talentStrings.Add(117, "¡Sin las habilidades suficientes!");
			talentStrings.Add(118, "Sé que eres muy talentoso, pero... no lo suficiente para aprender esto ahora mismo. Debes subir de nivel para aprender esta increíble habilidad.");
			talentStrings.Add(119, "¡Máximo poder!");
			talentStrings.Add(120, "No hay nada nuevo para aprender sobre esta habilidad, amigo. ¡Ya alcanzaste el máximo!");
			talentStrings.Add(121, "¿Reiniciar estas habilidades de árbol?");
			// The 50% refund is again fixed text, separate from the other branches.
			talentStrings.Add(122, "Si confirmas, recuperarás el 50% del oro gastado en las habilidades de este árbol. ¡Pero tendrás que volver a gastar oro para comprar nuevas habilidades! ¡Esta acción no puede deshacerse!");
			talentStrings.Add(123, "[4cd3c8]Armadura:[-] [b]{0}[/b]");
			talentStrings.Add(124, "[4cd3c8]Requisito:[-] [b]{0}[-][/b]");
			talentStrings.Add(125, "Nv.");
			// 126 and 127 are the same bare opening codes as in the other branches.
			talentStrings.Add(126, "[cf0000]");
			talentStrings.Add(127, "[ebb800]");
			talentStrings.Add(128, "Equipar");
			talentStrings.Add(129, "Equipado");
			
			// Skill Strings 10XXX = Name / 11XXX = Description
			talentStrings.Add(10001, "+ Armadura");
			// The six names without a leading "+ " keep their keys. Mission descriptions 2035 to
			// 2040 and statistics 225 to 230 of this branch quote them verbatim.
			talentStrings.Add(10002, "+ Salud");
			talentStrings.Add(10003, "+ Evasiva");
			talentStrings.Add(10004, "+ Dureza");
			talentStrings.Add(10005, "Aplauso Poderoso");
			talentStrings.Add(10006, "+ Crítico");
			talentStrings.Add(10007, "+ Crítico");
			talentStrings.Add(10008, "+ Evasiva");
			talentStrings.Add(10009, "+ Salud");
			talentStrings.Add(10010, "+ Poder de Ataque");
			talentStrings.Add(10011, "+ Armadura");
			talentStrings.Add(10012, "+ Dureza");
			talentStrings.Add(10013, "+ Poder de Ataque");
			talentStrings.Add(10014, "+ Armadura");
			talentStrings.Add(10015, "+ Evasiva");
			talentStrings.Add(10016, "Golpe Superpoderoso");
			talentStrings.Add(10017, "+ Dureza");
			talentStrings.Add(10018, "+ Salud");
			talentStrings.Add(10019, "+ Chupa Vida");
			talentStrings.Add(10020, "+ Poder de Ataque");
			talentStrings.Add(10021, "+ Evasiva");
			talentStrings.Add(10022, "+ Salud");
			talentStrings.Add(10023, "Nube Venenosa");
			talentStrings.Add(10024, "+ Aptitud");
			talentStrings.Add(10025, "+ Crítico");
			talentStrings.Add(10026, "+ Evasiva");
			talentStrings.Add(10027, "+ Salud");
			talentStrings.Add(10028, "+ Aptitud");
			talentStrings.Add(10029, "+ Crítico");
			talentStrings.Add(10030, "+ Chupa Vida");
			talentStrings.Add(10031, "+ Salud");
			talentStrings.Add(10032, "+ Evasiva");
			talentStrings.Add(10033, "+ Poder de Ataque");
			talentStrings.Add(10034, "+ Chupa Vida");
			talentStrings.Add(10035, "Espíritu Ninja");
			talentStrings.Add(10036, "+ Aptitud");
			talentStrings.Add(10037, "+ Poder de Ataque");
			talentStrings.Add(10038, "+ Crítico");
			talentStrings.Add(10039, "+ Ataque Ágil");
			talentStrings.Add(10040, "+ Ingenio");
			talentStrings.Add(10041, "Ira Incontrolable");
			talentStrings.Add(10042, "+ Salud");
			talentStrings.Add(10043, "+ Salud");
			talentStrings.Add(10044, "+ Poder de Ataque");
			talentStrings.Add(10045, "+ Crítico");
			talentStrings.Add(10046, "+ Movimiento");
			talentStrings.Add(10047, "+ Ataque Ágil");
			talentStrings.Add(10048, "+ Ingenio");
			talentStrings.Add(10049, "+ Crítico");
			talentStrings.Add(10050, "+ Ataque Ágil");
			talentStrings.Add(10051, "+ Movimiento");
			talentStrings.Add(10052, "+ Ingenio");
			talentStrings.Add(10053, "+ Poder de Ataque");
			talentStrings.Add(10054, "Láser de Espada");
			talentStrings.Add(11001, "Reduce el daño recibido en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11002, "Aumenta puntos de salud en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11003, "Aumenta la posibilidad de esquivar en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11004, "Refleja [4cd3c8]{0}%[-] del daño recibido por nivel de habilidad. {1}");
			talentStrings.Add(11005, "El aplauso más poderoso de todos. ¡Es arrollador… literalmente!");
			// Some Spanish descriptions put {0}% right after the verb, yet {0} is still the amount
			// and {1} still ends the text, so argument order is unchanged.
			talentStrings.Add(11006, "Aumenta [4cd3c8]{0}%[-] la posibilidad de lanzar un golpe critico por nivel de habilidad. {1}");
			talentStrings.Add(11007, "Aumenta [4cd3c8]{0}%[-] la posibilidad de lanzar un golpe critico por nivel de habilidad. {1}");
			talentStrings.Add(11008, "Aumenta la posibilidad de esquivar en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11009, "Aumenta puntos de salud en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11010, "Aumenta [4cd3c8]{0}%[-] el daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11011, "Reduce el daño recibido en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11012, "Refleja [4cd3c8]{0}%[-] del daño recibido por nivel de habilidad. {1}");
			talentStrings.Add(11013, "Aumenta [4cd3c8]{0}%[-] el daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11014, "Reduce el daño recibido en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11015, "Aumenta la posibilidad de esquivar en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11016, "Todavía me pregunto cómo es posible que golpear el suelo provoque daño a tus enemigos, ¡pero… es así!");
			talentStrings.Add(11017, "Refleja [4cd3c8]{0}%[-] del daño recibido por nivel de habilidad. {1}");
			talentStrings.Add(11018, "Aumenta puntos de salud en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11019, "Permite que los ataques devuelvan, en forma de salud, [4cd3c8]{0}%[-] del daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11020, "Aumenta [4cd3c8]{0}%[-] el daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11021, "Aumenta la posibilidad de esquivar en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11022, "Aumenta puntos de salud en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11023, "Hubo un tiempo en que todos los humanos eran capaces de producir pequeñas cantidades de gases venenosos. ¡Pero Finn lo lleva hasta un nivel totalmente diferente!");
			talentStrings.Add(11024, "Aumenta [4cd3c8]{0}%[-] la efectividad de los poderes por nivel de habilidad. {1}");
			talentStrings.Add(11025, "Aumenta [4cd3c8]{0}%[-] la posibilidad de lanzar un golpe critico por nivel de habilidad. {1}");
			talentStrings.Add(11026, "Aumenta la posibilidad de esquivar en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11027, "Aumenta puntos de salud en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11028, "Aumenta [4cd3c8]{0}%[-] la efectividad de los poderes por nivel de habilidad. {1}");
			talentStrings.Add(11029, "Aumenta [4cd3c8]{0}%[-] la posibilidad de lanzar un golpe critico por nivel de habilidad. {1}");
			talentStrings.Add(11030, "Permite que los ataques devuelvan, en forma de salud, [4cd3c8]{0}%[-] del daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11031, "Aumenta puntos de salud en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11032, "Aumenta la posibilidad de esquivar en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11033, "Aumenta [4cd3c8]{0}%[-] el daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11034, "Permite que los ataques devuelvan, en forma de salud, [4cd3c8]{0}%[-] del daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11035, "¿Esto debe llamarse Espíritu Ninja o Ninja Espíritu? De todas formas, al convertirte en un ninja con espíritu ninja, te vuelves invisible, ¡pero puedes seguir golpeando a los monstruos! ");
			talentStrings.Add(11036, "Aumenta [4cd3c8]{0}%[-] la efectividad de los poderes por nivel de habilidad. {1}");
			talentStrings.Add(11037, "Aumenta [4cd3c8]{0}%[-] el daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11038, "Aumenta [4cd3c8]{0}%[-] la posibilidad de lanzar un golpe critico por nivel de habilidad. {1}");
			talentStrings.Add(11039, "Aumenta [4cd3c8]{0}%[-] la velocidad de ataque por nivel de habilidad. {1}");
			talentStrings.Add(11040, "Aumenta [4cd3c8]{0}%[-] la munición lanzada por los monstruos por nivel de habilidad. {1}");
			talentStrings.Add(11041, "¿Alguna vez te volviste tan enojado que caminaste dando vueltas, blandiendo tu espada contra todo lo que encontrabas a tu paso?");
			talentStrings.Add(11042, "Aumenta puntos de salud en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11043, "Aumenta puntos de salud en [4cd3c8]{0}%[-] por nivel de habilidad. {1}");
			talentStrings.Add(11044, "Aumenta [4cd3c8]{0}%[-] el daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11045, "Aumenta [4cd3c8]{0}%[-] la posibilidad de lanzar un golpe critico por nivel de habilidad. {1}");
			talentStrings.Add(11046, "Aumenta [4cd3c8]{0}%[-] la velocidad de movimiento por nivel de habilidad. {1}");
			talentStrings.Add(11047, "Aumenta [4cd3c8]{0}%[-] la velocidad de ataque por nivel de habilidad. {1}");
			talentStrings.Add(11048, "Aumenta [4cd3c8]{0}%[-] la munición lanzada por los monstruos por nivel de habilidad. {1}");
			talentStrings.Add(11049, "Aumenta [4cd3c8]{0}%[-] la posibilidad de lanzar un golpe critico por nivel de habilidad. {1}");
			talentStrings.Add(11050, "Aumenta [4cd3c8]{0}%[-] la velocidad de ataque por nivel de habilidad. {1}");
			talentStrings.Add(11051, "Aumenta [4cd3c8]{0}%[-] la velocidad de movimiento por nivel de habilidad. {1}");
			talentStrings.Add(11052, "Aumenta [4cd3c8]{0}%[-] la munición lanzada por los monstruos por nivel de habilidad. {1}");
			talentStrings.Add(11053, "Aumenta [4cd3c8]{0}%[-] el daño provocado por nivel de habilidad. {1}");
			talentStrings.Add(11054, "Cuando uses esta habilidad, sentirás como si tu nivel de poder superara los 9000. Sin dudas.");
			
			// Outfit Strings 5XX = Name / 6XX = Description
			talentStrings.Add(500, "Atuendo de Finn");
			// Outfits pair 500 to 503 with 600 to 603.
			talentStrings.Add(501, "Armadura de Cuero");
			talentStrings.Add(502, "Canalla de la Realeza");
			talentStrings.Add(503, "Rey del Botín");
			talentStrings.Add(600, "Puede que no proteja mucho, pero es tan cómodo como si no tuvieras nada puesto…");
			talentStrings.Add(601, "Tal vez creas que Finn eligió esta armadura por su protección… pero él solo pensó que se veía genial.");
			talentStrings.Add(602, "Por fin puedes dejar de rascarte las rodillas, mantener tus brazos abrigados ¡y también usar una corona para verte FABULOSO!");
			talentStrings.Add(603, "Un verdadero trofeo por todas tus aventuras... ¡¡¡Por fin sentirás que tu nivel de poder SUPERA LOS 9000!!!");
			
			// Pause Menu Strings
			pauseStrings.Add(1, "En pausa");
			// Pause keys 1 to 26 match the other branches one for one.
			pauseStrings.Add(2, "Música");
			pauseStrings.Add(3, "Efectos de sonido");
			pauseStrings.Add(4, "Pantalla completa");
			pauseStrings.Add(5, "Controles");
			pauseStrings.Add(6, "Menú");
			pauseStrings.Add(7, "Reanudar");
			pauseStrings.Add(8, "Encendido");
			pauseStrings.Add(9, "Apagado");
			pauseStrings.Add(10, "Misiones");
			pauseStrings.Add(11, "Volver");
			pauseStrings.Add(12, "Movimiento");
			pauseStrings.Add(13, "Apuntar");
			pauseStrings.Add(14, "Atacar");
			pauseStrings.Add(15, "Cambiar de arma");
			pauseStrings.Add(16, "Acción");
			pauseStrings.Add(17, "Habilidad");
			pauseStrings.Add(18, "Sándwich");
			pauseStrings.Add(19, "Rodar");
			pauseStrings.Add(20, "Opciones");
			pauseStrings.Add(21, "Cambiar de espacio");
			pauseStrings.Add(22, "¿Regresar al menú?");
			pauseStrings.Add(23, "¿Estás seguro de que quieres regresar al menú principal? El oro, la experiencia y las municiones ganadas en este calabozo se guardarán, pero el progreso se perderá.");
			pauseStrings.Add(24, "Mapa");
			pauseStrings.Add(25, "Créditos");
			pauseStrings.Add(26, "Mirar Introducción");
			
			// Slot Strings
			slotStrings.Add(1, "Espacio");
			// Key 3 keeps its closing colon and space.
			slotStrings.Add(2, "Selecciona este espacio para crear un nuevo juego desde el principio");
			slotStrings.Add(3, "Mazmorra más profunda alcanzada: ");
			slotStrings.Add(4, "¡No se puede borrar!");
			slotStrings.Add(5, "¡Este espacio todavía no existe, tontito! ¡Primero debes crear algo para borrarlo!");
			slotStrings.Add(6, "¡¿Estás seguro?!");
			slotStrings.Add(7, "¡Si confirmas esta acción, todo tu progreso en este espacio se perderá! ¡¡¡Para siempre!!!");


			// Shop Strings
			shopStrings.Add(1, "[b][ebb800]{0}[-][/b]");
			// Shop key 1 holds only tags and a slot; 4 to 9 keep one {0} each.
			shopStrings.Add(2, "Ningún artículo seleccionado");
			shopStrings.Add(3, "¡Selecciona un artículo para ver su descripción aquí!");
			shopStrings.Add(4, "[4cd3c8]Valor:[-] [b][ebb800]{0}[-][/b]");
			shopStrings.Add(5, "[4cd3c8]Daño:[-] {0}");
			shopStrings.Add(6, "[4cd3c8]Enfriamiento:[-] {0}");
			shopStrings.Add(7, "[4cd3c8]Munición Máxima:[-] {0}");
			shopStrings.Add(8, "[4cd3c8]Cantidad:[-] {0}");
			shopStrings.Add(9, "[4cd3c8]Munición Actual:[-] {0}");
			shopStrings.Add(10, "Ahora tienes [4cd3c8]{0}[-] sándwiches");
			shopStrings.Add(11, "[4cd3c8]Efecto:[-] Restaura 50% de tu salud máxima");
			shopStrings.Add(12, "Comprar");
			shopStrings.Add(13, "Equipar");
			shopStrings.Add(14, "Equipado");
			shopStrings.Add(15, "Lleno");

			// Item Strings XXX = Name / 10XXX = Description
			itemStrings.Add(1, "Sándwich de Jake");
			// Item 100 is translated here, and mission 2025 and statistic 213 of this branch
			// repeat the translated name inside their own wording, so renaming the item means
			// editing all three.
			itemStrings.Add(100, "Escarlata");
			itemStrings.Add(101, "Espada de Raíz");
			itemStrings.Add(102, "Espada de Pasto");
			itemStrings.Add(103, "Espada de Sangre de Demonio");
			itemStrings.Add(104, "Espada de Tiburón Vivo");
			itemStrings.Add(200, "Cuchillos para Lanzar");
			itemStrings.Add(201, "Arma de Electrochoques");
			itemStrings.Add(202, "Ballesta");
			itemStrings.Add(203, "Bola Blam Contra Malvados");
			itemStrings.Add(204, "Duende Bazuca");
			itemStrings.Add(300, "Cuchillos para Lanzar Adicionales");
			itemStrings.Add(301, "Células de Energía");
			itemStrings.Add(302, "Flechas");
			itemStrings.Add(303, "Bolas de Acero");
			itemStrings.Add(304, "Duendes Sirvientes");
			itemStrings.Add(10001, "¿Alguna vez escuchaste hablar del Sándwich más delicioso de Jake? ¡Su sabor es tan delicioso y alucinante que hasta cura las heridas! Y Jake tiene tanta onda que va a prepararte uno. Ya sabes, por unas pocas monedas…");
			itemStrings.Add(10100, "Sucia, abollada, aburrida, vieja… pero al mismo tiempo, tan nostálgica...");
			itemStrings.Add(10101, "Un poco incómoda de llevar con estas espinas puntiagudas, pero más incomodo es estar del otro lado de esta espada.");
			itemStrings.Add(10102, "¿Alguna vez sentiste el dolor de cortarse con papel? Ahora imagina lo molesto que debe ser cortarse con una Espada de Pasto…");
			// The 6000 in 10103 is fixed text here too.
			itemStrings.Add(10103, "Hace mucho tiempo, quedó guardada bajo cadenas y piedras para proteger al mundo de sus diabólicos poderes. Y ahora… ¡está disponible para ti por solo 6000 piezas de oro!");
			itemStrings.Add(10104, "¿Qué puede ser más fabuloso que tener un tiburón vivo sujeto a tu mano para usarlo contra tus enemigos? Te lo diré… ¡NADA!");
			itemStrings.Add(10200, "Matar enemigos a distancia, tallar madera, untar mantequilla en el pan, ¡Puede hacerlo TODO! Pero no, no puedes usarla para apuñalar enemigos.");
			itemStrings.Add(10201, "Cuando lanzas una bola de energía lenta y enorme, puedes golpear a varios enemigos luego de ralentizarlos.");
			itemStrings.Add(10202, "Estas pequeñas flechas perforan enemigos golpeándolos en línea reta. Equípalas, toma algunos poderes y BAM... ¿Me explico?");
			itemStrings.Add(10203, "Pueden no parecer muy amenazantes al principio pero el secretito es que, en realidad, son bolas hechas de acero.");
			itemStrings.Add(10204, "Como todos saben, las leyes de los Duendes prohíben disparar misiles con una bazuca... Es por eso que los Duendes se ofrecen para ser tus municiones.");
			itemStrings.Add(10300, "¿Alguna vez te preguntaste por qué comprar el arma, que es un Cuchillo de Lanzar, cuesta 800 y comprar un paquete de 20 Cuchillos de Lanzar cuesta solo 50?");
			itemStrings.Add(10301, "Recuerda cambiar las baterías del Arma de Electrochoques al principio o mientras caminas agachado por el mazmorra. Si no lo haces, la pistola se convertirá en un bastón elegante.");
			itemStrings.Add(10302, "Si vas a cargar esto en tu mochila, ten cuidado con sus puntas, porque podrían romper tu adorado bolso.");
			itemStrings.Add(10303, "Por el solo hecho de llevarlos contigo, las personas te respetarán y admirarán más. Es una de sus propiedades mágicas.");
			itemStrings.Add(10304, "No te sientas mal por ellos. Están bastante contentos de poder ayudarte a cumplir con la ley.");

			// Lucky Chest Strings
			powerUpStrings.Add(0, "Seleccione Uno!");
			// Power-Up Names 1XX = Name
			powerUpStrings.Add(100, "Brutalidad");
			// Power-up names occupy 100 to 112. Mission descriptions 2041 to 2053 and statistics
			// 233 to 245 of this branch quote these Spanish names, such as 103, as literal text.
			powerUpStrings.Add(101, "Luna de Batalla");
			powerUpStrings.Add(102, "Carrera");
			powerUpStrings.Add(103, "Rayo");
			powerUpStrings.Add(104, "Furia");
			powerUpStrings.Add(105, "Resistencia");
			powerUpStrings.Add(106, "Vampirismo");
			powerUpStrings.Add(107, "Crueldad");
			powerUpStrings.Add(108, "Reflejar");
			powerUpStrings.Add(109, "Explosivo");
			powerUpStrings.Add(110, "Destreza");
			powerUpStrings.Add(111, "Vigor");
			powerUpStrings.Add(112, "Inteligencia");
			// Power-Up Descriptions 11XX = Description
			powerUpStrings.Add(1100, "Aumenta todo el daño provocado en [4cd3c8]{0}%[-].");
			powerUpStrings.Add(1101, "Crea [4cd3c8]{0}[-] Lunas de Batalla que orbitan alrededor del personaje y provocan [4cd3c8]{1}[-] daño al entrar en contacto con un enemigo.");
			// 1101 plural and 11010 singular keep their roles and both slots.
			powerUpStrings.Add(11010, "Crea [4cd3c8]{0}[-] Luna de Batalla que orbita alrededor del personaje y provoca [4cd3c8]{1}[-] daño al entrar en contacto con un enemigo.");
			powerUpStrings.Add(1102, "Aumenta [4cd3c8]{0}%[-] la velocidad de movimiento.");
			// 1103 keeps chance, damage and enemy count in {0}, {1} and {2}.
			powerUpStrings.Add(1103, "[4cd3c8]{0}%[-] de posibilidades de provocar [4cd3c8]{1}[-] daño a un máximo de [4cd3c8]{2}[-] enemigos cercanos por cada ataque.");
			powerUpStrings.Add(1104, "Aumenta [4cd3c8]{0}%[-] la velocidad de ataque.");
			powerUpStrings.Add(1105, "Reduce [4cd3c8]{0}%[-] el daño recibido.");
			powerUpStrings.Add(1106, "Gana, en forma de salud, [4cd3c8]{0}%[-] de todo el daño provocado.");
			powerUpStrings.Add(1107, "Aumenta [4cd3c8]{0}%[-] la posibilidad de lanzar un golpe critico.");
			powerUpStrings.Add(1108, "Refleja hacia el enemigo [4cd3c8]{0}%[-] del daño recibido.");
			powerUpStrings.Add(1109, "Te brinda [4cd3c8]{0}%[-] de posibilidades de hacer que tus ataques sean explosivos, lo cual provoca [4cd3c8]{1}[-] daño en un área extensa.");
			powerUpStrings.Add(1110, "Aumenta [4cd3c8]{0}%[-] tu capacidad de evadir ataques.");
			powerUpStrings.Add(1111, "Aumenta [4cd3c8]{0}%[-] tu salud máxima.");
			powerUpStrings.Add(1112, "Aumenta [4cd3c8]{0}%[-] tu adquisición de experiencia.");
			// Power-Up Trailing Text 21XX = Description
			powerUpStrings.Add(2100, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2101, " El daño provocado se ve afectado por tu Aptitud y Poder de ataque. Se puede acumular.");
			powerUpStrings.Add(2102, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2103, " El daño provocado se ve afectado por tu Aptitud y Poder de ataque, y el área donde se produce también se ve afectada por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2104, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2105, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular hasta [4cd3c8]40%[-] de la reducción de daño.");
			powerUpStrings.Add(2106, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2107, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2108, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2109, " El daño provocado se ve afectado por tu Aptitud y Poder de ataque, y el porcentaje también se ve afectado por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2110, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular hasta [4cd3c8]40%[-] de posibilidad adicional de evadir ataques.");
			powerUpStrings.Add(2111, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular.");
			powerUpStrings.Add(2112, " El porcentaje se ve afectado por tu Aptitud. Se puede acumular.");

			// Game Over Strings
			gameOverStrings.Add(0, "¡Ay! ¡Hasta yo sentí esto! Regresa, amigo, ya te sentirás mejor.");
			// Game-over pairs 0/1 and 100/101 mirror the other branches.
			gameOverStrings.Add(1, "¡Ayy, amigo, casi llegas al siguiente nivel!");
			gameOverStrings.Add(100, "Vamos, Finn, ¡sé que puedes hacerlo mejor!");
			gameOverStrings.Add(101, "Y bueno, ¡al menos puedes gastar tu oro para volverte más poderoso!");

			// Intro Strings
			introStrings.Add(1, "Ahora no, Finn...");
			// Intro keys 1 to 6 follow the same order.
			introStrings.Add(2, "Más tarde, Finn… estoy ocupado…");
			introStrings.Add(3, "… mi querida Arcoíris...");
			introStrings.Add(4, "......");
			introStrings.Add(5, "¡Oye! ¡Ya sé qué hacer!");
			introStrings.Add(6, "¡Mira, Finn! Es la poderosa…");

			// Generic Strings
			genericStrings.Add(1000, "Ok");
			// Generic groups are unchanged, and 100 keeps its single {0}.
			genericStrings.Add(1001, "");
			genericStrings.Add(1002, "Oro");
			genericStrings.Add(1003, "¡Siguiente nivel!");
			genericStrings.Add(1004, "¡Puerta destrabada!");
			genericStrings.Add(1005, "Dado que has asesinado brutalmente a todos en este nivel del calabozo y sigues sin tener llave, ¡la puerta hacia el siguiente nivel se ha desbloqueado automágicamente!");
			genericStrings.Add(1006, "Pasar");
			genericStrings.Add(1007, "Próximo");
			genericStrings.Add(1, "Habilidades");
			genericStrings.Add(2, "Tienda");
			genericStrings.Add(3, "Misiones");
			genericStrings.Add(4, "Lista de Poderes");
			genericStrings.Add(5, "Piso inicial:");
			genericStrings.Add(6, "Haz clic en los botones de flechas para comenzar en un piso diferente");
			genericStrings.Add(100, "Piso de Mazmorra: [4cd3c8]{0}[-]");
			genericStrings.Add(101, "Esta habilidad no está lista aún");
			genericStrings.Add(102, "Esta arma no está lista aún");
			genericStrings.Add(103, "No hay suficientes municiones");
			genericStrings.Add(104, "No se puede comer otro sándwich ahora");
			genericStrings.Add(105, "Se acabaron los sándwiches");
			genericStrings.Add(106, "¡La salud ya está llena!");
			genericStrings.Add(200, "Cambiar idioma");
			genericStrings.Add(201, "¿Estás seguro de que quieres cambiar el idioma del juego?");
			// 300 to 314 keep the effect-to-resisted offset of 5.
			genericStrings.Add (300, "Esquivado");
			genericStrings.Add (301, "Reflejado");
			genericStrings.Add (302, "Evadido");
			genericStrings.Add (303, "Bloqueado");
			genericStrings.Add (304, "Absorbido");
			genericStrings.Add (305, "Temido");
			genericStrings.Add (306, "Encadenado");
			genericStrings.Add (307, "Ralentizado");
			genericStrings.Add (308, "Silenciado");
			genericStrings.Add (309, "Aturdido");
			genericStrings.Add (310, "Resisted Fear");
			genericStrings.Add (311, "Resisted Chains");
			genericStrings.Add (312, "Resisted Slow");
			genericStrings.Add (313, "Resisted Silence");
			genericStrings.Add (314, "Resisted Stun");

			// Tutorial Strings
			tutorialStrings.Add(10000, "Seleccione");
			// Tutorial blocks keep the shared numbering by hundreds.
			tutorialStrings.Add(0, "Hola, Finn, ¿qué tal? ¿De verdad es la primera vez que usas la Piedra Mazmorra?");
			tutorialStrings.Add(1, "¡Sí, la primera vez!");
			tutorialStrings.Add(2, "¡No, la uso todo el tiempo!");
			tutorialStrings.Add(3, "¡Ese es mi chico! ¡Te la di porque esperaba que la usaras! Pero dime, ¿ya sabes cómo funcionan las cosas por aquí o necesitas ayuda?");
			tutorialStrings.Add(4, "Bueno, podrías ayudarme a recordar...");
			tutorialStrings.Add(5, "Relájate, ¡soy un profesional!");
			// Control keys in 6 and later lines are literal text here as well.
			tutorialStrings.Add(6, "¡Entonces comencemos con lo básico! Puedes moverte usando las teclas de flechas de tu teclado, o 'W', 'A', 'S' y 'D'.");
			tutorialStrings.Add(7, "¡De acuerdo, hermano!");
			tutorialStrings.Add(8, "¡Así es, amigo! ¡Sigue así, tienes que encontrar la puerta que lleva al siguiente piso!");
			tutorialStrings.Add(9, "¡Ten cuidado con los agujeros! Si tropiezas, saldrás disparado de la mazmorra ¡y tendrás que empezar todo de nuevo!");
			tutorialStrings.Add(10, "¡Guau! ¡Esqueletos! Bien, Finn... ¡Es hora de patear traseros! Usa el mouse para dirigir tus ataques y presiona el botón izquierdo del mouse para atacar.");
			tutorialStrings.Add(11, "¡Fabuloso! ¡La puerta está abierta!");
			tutorialStrings.Add(12, "Mmm, ¿qué camino seguimos? Será mejor abrir el mapa, ¡solo tienes que presionar 'M'!");
			tutorialStrings.Add(13, "¿Oíste eso?");
			tutorialStrings.Add(14, "¡Un montón de esqueletos! Finn, puedes esquivar sus ataques si presionas la barra espaciadora! ");
			tutorialStrings.Add(15, "¡Bien, amigo! Vamos, Finn, ¡ya casi llegas al piso siguiente!");
			tutorialStrings.Add(16, "¡Otra puerta! Parece que esta se puede abrir, Finn. ¡Solo acércate y presiona 'E'!");
			tutorialStrings.Add(17, "¡Un cofre! Oí que todos los cofres de la Piedra Mazmorra dejan caer tesoros y NUEVOS poderes. ¡Ábrelo!");
			// 18 repeats the five-sandwich limit.
			tutorialStrings.Add(18, "¡Era una trampa! Finn, debes comer un sándwich para recuperar tu salud. Simplemente debes presionar '1', ¡pero recuerda que solo tienes 5 sándwiches!");
			tutorialStrings.Add(19, "¡Listo! ¡Ahora la puerta está abierta!");
			tutorialStrings.Add(20, "Finn, ¡siento un hormigueo en mi sentido canino!");
			tutorialStrings.Add(21, "¡Mira el tamaño de ese esqueleto! ¡Cuidado, Finn, no dejes que te pegue y cómete tu sándwich si lo necesitas!");
			tutorialStrings.Add(22, "¡Bien hecho, Finn! ¡Mi héroe! ¡Y mira, la puerta al piso siguiente! Para abrir esta puerta debes gastar una llave, ¡recuerda siempre tener una encima!");
			tutorialStrings.Add(23, "¡Bueno, Finn, voy a prepararme un sándwich!");
			tutorialStrings.Add(24, "Pero... ¿ahora qué?");
			tutorialStrings.Add(25, "¡Ahora depende de ti! ¡Quiero saber qué tan profundo puedes ir en el mazmorra!");
			tutorialStrings.Add(26, "¿Y si me derrotan?");
			tutorialStrings.Add(27, "¡Relájate! Si te derrotan, regresas al mundo real y luego puedes retomar la mazmorra desde el último piso que alcanzaste.");
			tutorialStrings.Add(28, "¡Ah, entiendo!");
			tutorialStrings.Add(29, "¡Nos vemos, Finn! ¡Buena suerte!");
			tutorialStrings.Add(30, "¡Gracias!");
			tutorialStrings.Add(31, "¡Perfecto! Te enviaré directo al piso siguiente y luego iré a prepararme un sándwich. ¡Buena suerte!");
			tutorialStrings.Add(100, "¡Oye, Finn! ¿Te dije que soy algo así como un ninja cuando hablamos de habilidades con la Piedra Mazmorra?");
			tutorialStrings.Add(101, "Solo un millón de veces...");
			tutorialStrings.Add(102, "¡No! ¡No lo sabía!");
			tutorialStrings.Add(103, "Ja, ja, ja... Estaba por ofrecerte algunas pistas para desbloquear nuevas habilidades, pero no estoy seguro de que te las merezcas...");
			tutorialStrings.Add(104, "¿Pistas? No me vendrían mal...");
			tutorialStrings.Add(105, "No necesito 'pistas', ¡ya soy un experto!");
			tutorialStrings.Add(106, "¿De verdad? Bueno, entonces buena suerte para tratar de entender la ventana de Habilidades!");
			tutorialStrings.Add(107, "¡Aguarda, amigo! ¿Por qué no me acompañas? Solo para que sepa que tú lo sabes.");
			tutorialStrings.Add(108, "Relájate, amigo. ¡Ya conozco el camino!");
			tutorialStrings.Add(109, "Entonces, ¿quieres mostrarme cómo funciona la ventana de Habilidades o no?");
			tutorialStrings.Add(110, "¡Sí, por favor!");
			tutorialStrings.Add(111, "No, gracias. ¡Ya conozco el camino!");
			tutorialStrings.Add(112, "Muy bien, chico. ¡Como quieras!");
			tutorialStrings.Add(113, "¡Es verdad, amigo! Si quieres, puedo mostrarte cómo funciona la ventana de Habilidades, ¿qué te parece?");
			tutorialStrings.Add(114, "¡Claro, eso sería fabuloso, amigo!");
			tutorialStrings.Add(115, "Gracias, amigo, ¡pero ya conozco el camino!");
			tutorialStrings.Add(116, "De acuerdo, Finn, ¡comencemos por el principio! Haz clic en el botón de 'Habilidades'.");
			tutorialStrings.Add(117, "¡Esta es la ventana de Habilidades! Aquí aprendes nuevas destrezas pasivas y activas, ¡y también es el sitio donde puedes cambiarte el traje y ponerte algo más fresco!");
			tutorialStrings.Add(118, "¡Genial! ¿Y cuándo puedo aprender nuevas habilidades?");
			tutorialStrings.Add(119, "Cada vez que pasas de nivel, ganas un punto de habilidad. Cada habilidad cuesta 1 punto de habilidad y algunas piezas de oro.");
			tutorialStrings.Add(120, "Genial, ¿y qué esperamos? Tengo dinero, tengo puntos de habilidad, ¡muéstrame cómo volverme más poderoso!");
			tutorialStrings.Add(121, "¡Claro! Primero tienes que seleccionar qué árbol de habilidad quieres: Duro, Extraño o Demente.");
			tutorialStrings.Add(122, "De acuerdo, ¿y qué son esas habilidades que lucen distintas a las demás?");
			tutorialStrings.Add(123, "¡Esas son habilidades ACTIVAS! Una vez que desbloqueas y equipas una de esas, podrás usarla durante el juego al presionar el botón derecho del mouse.");
			tutorialStrings.Add(124, "¡Súper! ¡Es hora de aprender nuevas habilidades!");
			// 125 repeats the 5-point tier rule with the same tier-1 to tier-2 example.
			tutorialStrings.Add(125, "¡Una última cosa que deberías saber! Cada 5 puntos de habilidad gastados en un árbol de habilidades, se desbloquean más habilidades poderosas, de modo que para obtener habilidades Duro del nivel 2, por ejemplo, tienes que comprar 5 habilidades Duro del nivel 1 antes.");
			tutorialStrings.Add(126, "¡Gracias! ¡Ahora déjame gastar mis puntos!");
			tutorialStrings.Add(127, "¡Claro! Voy a esperar mientras te gastas todos tus puntos de habilidad.");
			tutorialStrings.Add(128, "¡Ah, puedo ver en tus ojos que ya eres más poderoso! ¡Hay una cosa más de la que quiero hablarte!");
			tutorialStrings.Add(129, "¿De qué se trata, mortal?");
			tutorialStrings.Add(130, "¡De tus trajes! Haz clic en 'Trajes' para conocer las distintas armaduras que puedes conseguir cuando tengas el poder suficiente.");
			// 131 to 133 repeat level 15.
			tutorialStrings.Add(131, "Cada unos cuantos niveles, se desbloquea un traje nuevo. ¡Recuerda regresar para buscar el segundo traje cuando alcances el nivel 15!");
			tutorialStrings.Add(132, "¿¿Nivel 15?? ¡Pero eso está demasiado lejos!");
			tutorialStrings.Add(133, "¡Nah, llegarás al nivel 15 en un minuto! Bueno, llegó la hora de otro sándwich, Finn. Si necesitas ayuda con las habilidades... ¡busca en Internet!");
			tutorialStrings.Add(134, "¿Qué, de verdad? ¿Jake?");
			tutorialStrings.Add(135, "Vaya... Y bueno, ¡ahora estoy por mi cuenta!");
			tutorialStrings.Add(200, "Oye, Finn, ¿recuerdas esas esferas verdes que viste en la Piedra Mazmorra, los poderes?");
			tutorialStrings.Add(201, "¡Sí, me encantan esas cosas brillantes!");
			tutorialStrings.Add(202, "Mmm, no estoy seguro de recordarlo...");
			tutorialStrings.Add(203, "¿De verdad? ¡No pensé que te olvidarías de eso! Si quieres, puedo refrescarte la memoria y mostrarte la ventana de poder mientras tanto.");
			tutorialStrings.Add(204, "¡Claro, suena bien!");
			tutorialStrings.Add(205, "Mmm, no, gracias. Preferiría echarle un vistazo por mí mismo...");
			tutorialStrings.Add(206, "¿Estás seguro? ¡Porque si lo estás, debo regresar a mi querida Arcoíris!");
			tutorialStrings.Add(207, "Sí, estoy bien. Voy a mirar la ventana yo mismo.");
			tutorialStrings.Add(208, "¡Pues sería genial si pudieras contarme un poco más!");
			tutorialStrings.Add(209, "¡De acuerdo, Finn! ¡Hablamos luego!");
			tutorialStrings.Add(210, "¿Quieres saber un poco más sobre ellas?");
			tutorialStrings.Add(211, "Claro, ¿pero qué tengo que saber?");
			tutorialStrings.Add(212, "¡Te mostraré! ¡Pero antes, haz clic en el botón de 'Lista de Poderes'!");
			tutorialStrings.Add(213, "Aquí encontrarás una lista de todos los poderes (también conocidos como cosas verdes y brillantes) que puedes conseguir mientras juegas y un texto breve que explica cómo funcionan. ¡Solo debes hacer clic sobre uno!");
			tutorialStrings.Add(214, "¡Genial! ¿Y cómo uso estos poderes?");
			tutorialStrings.Add(215, "¡Es simple! Mientras estás en la Piedra Mazmorra, cada vez que veas una de las cositas verdes y brillantes en el suelo, ¡simplemente písala y sus poderes serán tuyos!");
			tutorialStrings.Add(216, "¿Y eso es todo?");
			tutorialStrings.Add(217, "¡Sí! Cada vez que recoges un poder, consigues un nuevo poder pasivo O aumentas el efecto de un poder que ya tienes.");
			tutorialStrings.Add(218, "¡Genial! ¿Y dónde puedo conseguir esos poderes? ¡He visto algunos, pero no estoy seguro!");
			tutorialStrings.Add(219, "Todos los cofres de la Piedra Mazmorra dejan caer un poder. Cada enemigo que eliminas también tiene una posibilidad de dejar caer uno, y cuanto más poderoso es el enemigo, ¡mayor es esa posibilidad!");
			tutorialStrings.Add(220, "¡Genial! ¡Ahora debo atraparlos a todos!");
			tutorialStrings.Add(221, "¡No es tan simple como parece! Si te derrotan en la Piedra Mazmorra, ¡todos los poderes que recogiste se pierden! Por eso es importante tratar de sobrevivir lo máximo posible.");
			tutorialStrings.Add(222, "¿¿De verdad?? ¡Bueno, será mejor que almacene sándwiches antes de mi próximo intento!");
			tutorialStrings.Add(223, "¡Así es, nunca entres a la Piedra Mazmorra sin un par de sándwiches! ¡Son tus amigos! Y hablando de sándwiches...!");
			tutorialStrings.Add(224, "Déjame adivinar, ¿te vas a preparar uno?");
			tutorialStrings.Add(225, "¡Qué listo eres! ¡Hablamos luego, Finn!");
			tutorialStrings.Add(226, "¡Gracias, amigo! Nos vemos.");
			tutorialStrings.Add(300, "¡Oye, Finn! ¿Sabías que en la Piedra Mazmorra puedes encontrar una Tienda?");
			tutorialStrings.Add(301, "¡Por supuesto! ¡He estado ahorrando mucho oro para gastarlo ahí!");
			tutorialStrings.Add(302, "¿¿De verdad?? ¿Entonces el oro tiene otro uso además de servir para comprar habilidades?");
			tutorialStrings.Add(303, "¿Ah, sí? ¿Y tienes idea de qué se vende en la tienda? ¿Quieres que te lleve para que la veas, amigo?");
			tutorialStrings.Add(304, "¡No, gracias! ¡Conozco el camino a la tienda!");
			tutorialStrings.Add(305, "Claro, ¿por qué no?");
			tutorialStrings.Add(306, "¡¡Sí!! ¿Quieres que te lleve para que veas la tienda, amigo?");
			tutorialStrings.Add(307, "De acuerdo, amigo. ¡Primero, haz clic en el botón de 'Tienda' en el menú!");
			tutorialStrings.Add(308, "Como verás, aquí puedes comprar toda clase de cosas, ¡desde armas hasta sándwiches, Espadas de Tiburón y Duendes Bazuca!");
			tutorialStrings.Add(309, "¿¿Espadas de Tiburón y Duendes Bazuca?? ¡No hables más y llévate mi dinero!");
			tutorialStrings.Add(310, "¡De acuerdo, amigo! ¡Que tengas buenas compras!");
			tutorialStrings.Add(311, "¡Tranquilo, amigo! ¡Todavía no tienes dinero para eso! ¡Tienes que llegar más alto para alcanzar esas bellezas!");
			tutorialStrings.Add(312, "¡Ay, no, yo quería una Espada de Tiburón!");
			tutorialStrings.Add(313, "No hay problema, Finn, la tendrás cuando seas más rico. Ahora, como verás, puedes comprar 4 clases de cosas.");
			tutorialStrings.Add(314, "¿Y cuáles son...?");
			tutorialStrings.Add(315, "Espadas, que aumentan el daño básico que provocas por ataque en... mucho...");
			tutorialStrings.Add(316, "Mmm... ¿y qué más?");
			tutorialStrings.Add(317, "Armas con mira, que te permiten provocar daños a la distancia...");
			tutorialStrings.Add(318, "¡Qué bien! ¿Qué más?");
			tutorialStrings.Add(319, "Municiones, porque no puedes disparar un arma con mira sin municiones...");
			tutorialStrings.Add(320, "¿Pero tengo municiones todo el tiempo?");
			tutorialStrings.Add(321, "¡No! La parte divertida es que luego de comprar y equipar un arma con mira, ¡los enemigos comienzan a dejar caer municiones para el arma que portas!");
			tutorialStrings.Add(322, "¡Guau! ¡Buenísimo! ¿Y eso es todo?");
			tutorialStrings.Add(323, "No... todavía no. Dejé lo mejor para el final: ¡también puedes comprar más del mundialmente conocido INCREÍBLE SÁNDWICH DE JAKE!");
			tutorialStrings.Add(324, "¿¿¿De verdad??? ¿De qué manera tus sándwiches forman parte de la Piedra Mazmorra?");
			tutorialStrings.Add(325, "Bueno, ya sabes... ¡un perro tiene que ganarse la vida!");
			tutorialStrings.Add(326, "¿Y me vas a cobrar por tus sándwiches?");
			tutorialStrings.Add(327, "¡Por supuesto! ¡Eres mi mejor amigo, tienes que ayudarme!");
			tutorialStrings.Add(328, "... Claro...");
			tutorialStrings.Add(329, "¡Gracias, amigo, sabía que entenderías! Debo irme, ¡Arcoíris me espera!");
			tutorialStrings.Add(330, "De acuerdo, ¡por fin voy a gastar mi oro bien ganado!");
			tutorialStrings.Add(331, "¡Nos vemos, Finn! ¡Que tengas buenas compras!");

			// Tutorial Strings
			tutorialStrings.Add(400, "¡Oye, Finn! ¿Viste eso?");
			// The mission conversation again starts at 400.
			tutorialStrings.Add(401, "¿¿Qué cosa??");
			tutorialStrings.Add(402, "¡Esos cuadrados que aparecieron en el extremo derecho de la pantalla!");
			tutorialStrings.Add(403, "¡Ah! ¿Te refieres a las misiones?");
			tutorialStrings.Add(404, "Sí, ¿qué son?");
			tutorialStrings.Add(405, "¡Sí! ¡Pensé que no sabías qué eran! ¿Necesitas ayuda para entender cómo funciona la ventana de Misiones?");
			tutorialStrings.Add(406, "¡No, gracias! ¡Ya sé cómo funciona!");
			tutorialStrings.Add(407, "Claro, ¿por qué no?");
			tutorialStrings.Add(408, "¡Esas son misiones nuevas! ¡Ahora las cosas se ponen interesantes, Finn! ");
			tutorialStrings.Add(409, "Ah, sí, misiones, ¡claro que sé lo que son!");
			tutorialStrings.Add(410, "En realdad, no... al menos no en la Piedra Mazmorra. ¿Cómo funcionan aquí?");
			tutorialStrings.Add(411, "Entonces, ahora que las desbloqueaste, ¿quieres ayuda para darle un vistazo a la ventana de Misiones?");
			tutorialStrings.Add(412, "Es muy simple, ¡te contaré todo! ¡Pero antes, haz clic en el botón de 'Misiones' del menú!");
			tutorialStrings.Add(413, "¡Ah, de acuerdo! Me voy a preparar un sándwich para Arcoíris y para mí, ¡hablamos luego!");
			// 414 repeats the limit of 3 active missions.
			tutorialStrings.Add(414, "¡Aquí puedes ver todas tus misiones activas y solo puedes tener 3 misiones activas a la vez!");
			tutorialStrings.Add(415, "Mmm, ¿pero cómo obtengo las misiones?");
			tutorialStrings.Add(416, "No te preocupes por eso. Los sistemas avanzados de la Piedra Mazmorra detectan el momento en que completas una misión ¡y automáticamente te dan una nueva!");
			tutorialStrings.Add(417, "¡Súper! ¿Entonces me dan nuevas misiones para siempre?");
			tutorialStrings.Add(418, "Sí y no. Cuando completas todas las misiones de Piedra Mazmorra, el juego vuelve a comenzar y te da todas las misiones otra vez, ¡pero esta vez son mucho más difíciles!");
			tutorialStrings.Add(419, "¡Entiendo! ¿Y por qué son importantes por las misiones?");
			tutorialStrings.Add(420, "Bueno, ¡antes que nada deberían importarte porque son fantásticas! Pero si eso no es suficiente para ti, también te dan recompensas, ¡como puedes ver en su descripción!");
			tutorialStrings.Add(421, "¡Ah, ahora se pone interesante!");
			tutorialStrings.Add(422, "La mayor parte del tiempo, deberías concentrarte en completar las misiones. ¡Es el modo más rápido de convertirse en un experto en la Piedra Mazmorra!");
			tutorialStrings.Add(423, "¡Lo intentaré! ¿Pero tengo que venir aquí cada vez que quiero buscar mis misiones?");
			tutorialStrings.Add(424, "¡No! Si estás en mitad de una mazmorra, también puedes poner en pausa el juego para revisar tus misiones actualmente activas.");
			tutorialStrings.Add(425, "¡Es bueno saberlo! ¡Bien, me voy a completar esas misiones!");
			tutorialStrings.Add(426, "¡No tan rápido, jovencito! Hay algo más de lo que quiero hablarte antes: ¡Estadísticas!");
			tutorialStrings.Add(427, "¿Estadísticas? ¡Buu, suena aburrido!");
			tutorialStrings.Add(428, "¿¿¿Aburrido??? ¡Son geniales! ¡Ven, haz clic en el botón de 'Estadísticas' y te mostraré!");
			tutorialStrings.Add(429, "La Piedra Mazmorra registra cada uno de tus pasos mientras caminas agachado, ¡y aquí es donde puedes ver todo lo que has hecho mientras la usabas!");
			tutorialStrings.Add(430, "¿Todo? ¿Cómo qué?");
			tutorialStrings.Add(431, "Bueno, te dejaré mirar la lista por ti mismo, pero algunos ejemplos incluyen cuánto tiempo jugaste, cuántos enemigos eliminaste, cuántos poderes recogiste ¡y mucho más!");
			tutorialStrings.Add(432, "¡Guau, eso es verdaderamente genial!");
			tutorialStrings.Add(433, "¡Llegó la hora de que completes esas misiones y mejores estas estadísticas! La adorable Arcoíris me está esperando. ¡Hablamos luego!");
			tutorialStrings.Add(434, "¡Gracias, amigo! Nos vemos.");
			
			// Mission Strings
			// New Mission Window
			missionStrings.Add(1, "+ [ebb800]{0}[-] piezas de oro");
			// Like English, these carry tags. 3 takes experience in {0} and gold in {1}.
			missionStrings.Add(2, "+ [4cd3c8]{0}[-] experiencia");
			missionStrings.Add(3, "[dddb93]Recompensas:[-] + [4cd3c8]{0}[-] Experiencia, + [ebb800]{1}[-] Piezas de oro");
			missionStrings.Add(4, "¡No hay misiones nuevas para ti esta vez!");
			
			// Mission Window
			missionStrings.Add(5, "Misiones");
			// 5 to 11 are the window texts, with no slots.
			missionStrings.Add(6, "Estadísticas");
			missionStrings.Add(7, "¡Esta característica todavía no está desbloqueada!");
			missionStrings.Add(8, "¡Nueva misión!");
			missionStrings.Add(9, "¡Misión terminada!");
			missionStrings.Add(10, "¡Todas las misiones están terminadas!");
			missionStrings.Add(11, "Has terminado todas las misiones del juego, ¡FELICITACIONES! ¿Pero eres capaz de hacer todo otra vez, con misiones todavía más difíciles? ¡Pronto lo sabremos!");
			
			// Mission Texts / 1XX = Strings for the Mission headers
			missionStrings.Add(100, "General");
			// Headers 100 to 104 keep the five categories.
			missionStrings.Add(101, "Personaje");
			missionStrings.Add(102, "Poderes");
			missionStrings.Add(103, "Monstruos");
			missionStrings.Add(104, "Mazmorras");
			
			// Mission Titles / 1XXX = Strings for the Mission Titles
			missionStrings.Add(1000, "Conquistador de Esqueletos");
			// Titles 1000 to 1062 keep the gap at 1024.
			missionStrings.Add(1001, "Justiciero");
			missionStrings.Add(1002, "Caballero de las Pesadillas");
			missionStrings.Add(1003, "Meridius Máximo");
			missionStrings.Add(1004, "Conquistador");
			missionStrings.Add(1005, "Marino Ooo");
			missionStrings.Add(1006, "Sirviente Anubis");
			missionStrings.Add(1007, "Jefe Supremo de los Esqueletos");
			missionStrings.Add(1008, "Barrendero de Mazmorras");
			missionStrings.Add(1009, "Pacificador");
			missionStrings.Add(1010, "Perdiendo Peso");
			missionStrings.Add(1011, "Falta Poder");
			missionStrings.Add(1012, "Súper Poderes");
			missionStrings.Add(1013, "Poder Abrumador");
			missionStrings.Add(1014, "Poder Equilibrado");
			missionStrings.Add(1015, "Con Paso Seguro");
			missionStrings.Add(1016, "Muerte de Gummy");
			missionStrings.Add(1017, "Final del Rey Helado");
			missionStrings.Add(1018, "Maldición de KeeOth");
			missionStrings.Add(1019, "Caminante de Lava");
			missionStrings.Add(1020, "Alcalde de la mazmorra");
			missionStrings.Add(1021, "Hombre de la Basura");
			missionStrings.Add(1022, "¡Como un experto!");
			missionStrings.Add(1023, "Explorador de las Profundidades");

			// 1025 follows the skipped 1024.
			missionStrings.Add(1025, "Espada Entrañable");
			missionStrings.Add(1026, "Manos Sangrantes");
			missionStrings.Add(1027, "El Botánico");
			missionStrings.Add(1028, "Invocador Maligno");
			missionStrings.Add(1029, "Pescador Experto");
			missionStrings.Add(1030, "El Malabarista");
			missionStrings.Add(1031, "Mediador");
			// Rare items
			missionStrings.Add(1032, "Han Velsing");
			missionStrings.Add(1033, "El Duque");
			missionStrings.Add(1034, "Rey Goblin");
			// Skills
			missionStrings.Add(1035, "Clap, Clap, Clap...");
			// Skill and power-up mission titles 1035 to 1054 pair with descriptions 2035 to 2054.
			missionStrings.Add(1036, "El Venenoso");
			missionStrings.Add(1037, "Hombre Demente");
			missionStrings.Add(1038, "Triturador");
			missionStrings.Add(1039, "Bruce Lee-Roy");
			missionStrings.Add(1040, "¡Estoy disparando mi láser!");
			missionStrings.Add(1041, "¡Yo destrozo, tú mueres!");
			missionStrings.Add(1042, "Houston, tenemos un problema");
			missionStrings.Add(1043, "El Maratonista");
			missionStrings.Add(1044, "Invocador de Rayos");
			missionStrings.Add(1045, "Furiosamente Furioso");
			missionStrings.Add(1046, "Analgésico");
			missionStrings.Add(1047, "Último Vampiro");
			missionStrings.Add(1048, "Chico Malo");
			missionStrings.Add(1049, "Contragolpe");
			missionStrings.Add(1050, "Irascible");
			missionStrings.Add(1051, "Ambidiestro");
			missionStrings.Add(1052, "Energético");
			missionStrings.Add(1053, "Erudito");
			missionStrings.Add(1054, "Arrebato de Poder");
			missionStrings.Add(1055, "Estrategia Barata");
			missionStrings.Add(1056, "Acaparador de Tesoros");
			missionStrings.Add(1057, "Cerrajero");
			missionStrings.Add(1058, "Millonario");
			missionStrings.Add(1059, "Resbaladizo");
			missionStrings.Add(1060, "Guerrero de la Sombra");
			missionStrings.Add(1061, "Intocable");
			missionStrings.Add(1062, "Amo de la Piedra Mazmorra");

			// Mission Descriptions / 2XXX = Strings for the Mission descriptions
			missionStrings.Add(2000, "Derrota a {0} Esqueletos Débiles. ({1}/{0})");
			// Spanish descriptions also end in "({1}/{0})".
			missionStrings.Add(2001, "Haz justicia para {0} Ladrones. ({1}/{0})");
			missionStrings.Add(2002, "Róbales sus títulos a {0} Caballeros. ({1}/{0})");
			missionStrings.Add(2003, "Derrota a {0} Gladiadores. ({1}/{0})");
			missionStrings.Add(2004, "Elimina a {0} Amazonas. ({1}/{0})");
			missionStrings.Add(2005, "Despeja la tierra de {0} Mutantes. ({1}/{0})");
			missionStrings.Add(2006, "Envía a {0} Nigromantes al bajo mundo. ({1}/{0})");
			missionStrings.Add(2007, "Destruye a {0} Esqueletos Duros. ({1}/{0})");
			missionStrings.Add(2008, "Elimina a todos los enemigos en {0} pisos. ({1}/{0})");
			missionStrings.Add(2009, "Completa {0} pisos sin eliminar a un solo enemigo. ({1}/{0})");
			missionStrings.Add(2010, "Completa {0} pisos sin comer un solo sándwich. ({1}/{0})");
			missionStrings.Add(2011, "Completa {0} pisos sin recoger poderes. ({1}/{0})");
			missionStrings.Add(2012, "Recoge {0} poderes. ({1}/{0})");
			missionStrings.Add(2013, "Recoge {0} poderes en una sola vida. ({1}/{0})");
			missionStrings.Add(2014, "Recoge {0} de cada poder en una única vida. ({1}/{0})");
			missionStrings.Add(2015, "Completa {0} pisos sin usar el 'Esquivar'. ({1}/{0})");
			missionStrings.Add(2016, "Derrota a Gummy. ({1}/{0})");
			missionStrings.Add(2017, "Derrota al Rey Helado. ({1}/{0})");
			missionStrings.Add(2018, "Derrota a KeeOth. ({1}/{0})");
			missionStrings.Add(2019, "Completa {0} pisos de lava. ({1}/{0})");
			missionStrings.Add(2020, "Completa {0} pisos de mazmorra. ({1}/{0})");
			missionStrings.Add(2021, "Completa {0} pisos de basurero. ({1}/{0})");
			missionStrings.Add(2022, "Derrota a Gummy, Rey Helado y KeeOth en una sola vida. ({1}/{0})");
			missionStrings.Add(2023, "Completa {0} pisos en una sola vida. ({1}/{0})");
			// 2025 to 2034 follow the item key order.
			missionStrings.Add(2025, "Juega una vez usando la Espada Escarlata. ({1}/{0})");
			missionStrings.Add(2026, "Juega una vez usando la Espada de Raíz. ({1}/{0})");
			missionStrings.Add(2027, "Juega una vez usando la Espada de Pasto. ({1}/{0})");
			missionStrings.Add(2028, "Juega una vez usando la Espada de Sangre de Demonio. ({1}/{0})");
			missionStrings.Add(2029, "Juega una vez usando la Espada de Tiburón Vivo. ({1}/{0})");
			missionStrings.Add(2030, "Juega una vez usando los Cuchillos para Lanzar. ({1}/{0})");
			missionStrings.Add(2031, "Juega una vez usando el Arma de Electrochoques. ({1}/{0})");
			missionStrings.Add(2032, "Juega una vez usando la Ballesta. ({1}/{0})");
			missionStrings.Add(2033, "Juega una vez usando la Bola Blam Contra Malvados. ({1}/{0})");
			missionStrings.Add(2034, "Juega una vez usando el Duende Bazuca. ({1}/{0})");
			missionStrings.Add(2035, "Juega una vez usando la habilidad de 'Aplauso Poderoso'. ({1}/{0})");
			missionStrings.Add(2036, "Juega una vez usando la habilidad de 'Nube Venenosa'. ({1}/{0})");
			missionStrings.Add(2037, "Juega una vez usando la habilidad de 'Ira Incontrolable'. ({1}/{0})");
			missionStrings.Add(2038, "Juega una vez usando la habilidad de 'Golpe Superpoderoso'. ({1}/{0})");
			missionStrings.Add(2039, "Juega una vez usando la habilidad de 'Espíritu Ninja'. ({1}/{0})");
			missionStrings.Add(2040, "Juega una vez usando la habilidad de 'Láser de Espada'. ({1}/{0})");
			// 2041 to 2053 follow power-up keys 100 to 112 by the offset of 1941.
			missionStrings.Add(2041, "Alcanza {0} acumulaciones del poder de 'Brutalidad'. ({1}/{0})");
			missionStrings.Add(2042, "Alcanza {0} acumulaciones del poder de 'Luna de Batalla'. ({1}/{0})");
			missionStrings.Add(2043, "Alcanza {0} acumulaciones del poder de 'Carrera'. ({1}/{0})");
			missionStrings.Add(2044, "Alcanza {0} acumulaciones del poder de 'Rayo'. ({1}/{0})");
			missionStrings.Add(2045, "Alcanza {0} acumulaciones del poder de 'Furia'. ({1}/{0})");
			missionStrings.Add(2046, "Alcanza {0} acumulaciones del poder de 'Resistencia'. ({1}/{0})");
			missionStrings.Add(2047, "Alcanza {0} acumulaciones del poder de 'Vampirismo'. ({1}/{0})");
			missionStrings.Add(2048, "Alcanza {0} acumulaciones del poder de 'Crueldad'. ({1}/{0})");
			missionStrings.Add(2049, "Alcanza {0} acumulaciones del poder de 'Reflejar'. ({1}/{0})");
			missionStrings.Add(2050, "Alcanza {0} acumulaciones del poder de 'Explosivo'. ({1}/{0})");
			missionStrings.Add(2051, "Alcanza {0} acumulaciones del poder de 'Destreza'. ({1}/{0})");
			missionStrings.Add(2052, "Alcanza {0} acumulaciones del poder de 'Vigor'. ({1}/{0})");
			missionStrings.Add(2053, "Alcanza {0} acumulaciones del poder de 'Inteligencia'. ({1}/{0})");
			missionStrings.Add(2054, "Alcanza {0} acumulaciones de un único poder. ({1}/{0})");
			missionStrings.Add(2055, "Empuja a {0} enemigos por un agujero. ({1}/{0})");
			missionStrings.Add(2056, "Abre {0} cofres en una sola vida. ({1}/{0})");
			missionStrings.Add(2057, "Recoge un total de {0} llaves en una sola vida. ({1}/{0})");
			missionStrings.Add(2058, "Recoge {0} piezas de oro. ({1}/{0})");
			missionStrings.Add(2059, "Esquiva {0} ataques. ({1}/{0})");
			missionStrings.Add(2060, "Evade {0} ataques. ({1}/{0})");
			missionStrings.Add(2061, "Completa {0} pisos sin recibir daño. ({1}/{0})");
			missionStrings.Add(2062, "Elimina a todos los enemigos en {0} pisos sin recibir daño. ({1}/{0})");
			// The ten single-floor forms use the same times-10 keys.
			missionStrings.Add(20080, "Elimina a todos los enemigos de un piso. ({1}/{0})");
			missionStrings.Add(20090, "Completa un piso sin eliminar a un solo enemigo. ({1}/{0})");
			missionStrings.Add(20100, "Completa un piso sin comer un sándwich. ({1}/{0})");
			missionStrings.Add(20110, "Completa un piso sin recoger poderes. ({1}/{0})");
			missionStrings.Add(20150, "Completa un piso sin usar el 'Regate'. ({1}/{0})");
			missionStrings.Add(20190, "Completa un piso de lava. ({1}/{0})");
			missionStrings.Add(20200, "Completa un piso de mazmorra. ({1}/{0})");
			missionStrings.Add(20210, "Completa un piso de basurero. ({1}/{0})");
			missionStrings.Add(20610, "Completa un piso sin recibir daños. ({1}/{0})");
			missionStrings.Add(20620, "Elimina a todos los enemigos de un piso sin recibir daños. ({1}/{0})");

			// Statistics strings / 2XX = Strings for the Statistics
			missionStrings.Add(200, "[4cd3c8]Total de tiempo de juego:[-] {0}");
			// Statistics 200 to 268 keep the shared order, each with one {0}.
			missionStrings.Add(201, "[4cd3c8]Paso de nivel:[-] {0}");
			missionStrings.Add(202, "[4cd3c8]Derrotas:[-] {0}");
			missionStrings.Add(203, "[4cd3c8]Total de daño recibido:[-] {0}");
			missionStrings.Add(204, "[4cd3c8]Total de oro recolectado:[-] {0}");
			missionStrings.Add(205, "[4cd3c8]Total de llaves recolectadas:[-] {0}");
			missionStrings.Add(206, "[4cd3c8]Máximo de llaves en una partida:[-] {0}");
			missionStrings.Add(207, "[4cd3c8]Total de cofres abiertos:[-] {0}");
			missionStrings.Add(208, "[4cd3c8]Máximo de cofres abiertos en una partida:[-] {0}");
			missionStrings.Add(209, "[4cd3c8]Total de sándwiches comidos:[-] {0}");
			missionStrings.Add(210, "[4cd3c8]Total de regates usados:[-] {0}");
			missionStrings.Add(211, "[4cd3c8]Número de ataques esquivados:[-] {0}");
			missionStrings.Add(212, "[4cd3c8]Número de ataques evadidos:[-] {0}");
			missionStrings.Add(213, "[4cd3c8]Partidas con la Espada Escarlata:[-] {0}");
			missionStrings.Add(214, "[4cd3c8]Partidas con la Espada de Raíz:[-] {0}");
			missionStrings.Add(215, "[4cd3c8]Partidas con la Espada de Pasto:[-] {0}");
			missionStrings.Add(216, "[4cd3c8]Partidas con la Espada de Sangre de Demonio:[-] {0}");
			missionStrings.Add(217, "[4cd3c8]Partidas con la Espada de Tiburón Vivo:[-] {0}");
			missionStrings.Add(218, "[4cd3c8]Partidas sin un arma con mira: [-] {0}");
			missionStrings.Add(219, "[4cd3c8]Partidas con los Cuchillos para Lanzar:[-] {0}");
			missionStrings.Add(220, "[4cd3c8]Partidas con el Arma de Electrochoques:[-] {0}");
			missionStrings.Add(221, "[4cd3c8]Partidas con la Ballesta:[-] {0}");
			missionStrings.Add(222, "[4cd3c8]Partidas con la Bola Blam Contra Malvados:[-] {0}");
			missionStrings.Add(223, "[4cd3c8]Partidas con el Duende Bazuca:[-] {0}");
			missionStrings.Add(224, "[4cd3c8]Partidas sin una habilidad especial:[-] {0}");
			missionStrings.Add(225, "[4cd3c8]Partidas con el 'Aplauso Poderoso':[-] {0}");
			missionStrings.Add(226, "[4cd3c8]Partidas con el 'Golpe Superpoderoso':[-] {0}");
			missionStrings.Add(227, "[4cd3c8]Partidas con la 'Nube Venenosa':[-] {0}");
			missionStrings.Add(228, "[4cd3c8]Partidas con el 'Espíritu Ninja':[-] {0}");
			missionStrings.Add(229, "[4cd3c8]Partidas con la 'Ira Incontrolable':[-] {0}");
			missionStrings.Add(230, "[4cd3c8]Partidas con la 'Láser de Espada':[-] {0}");
			missionStrings.Add(231, "[4cd3c8]Total de poderes recolectados:[-] {0}");
			missionStrings.Add(232, "[4cd3c8]Máximo de poderes en una partida:[-] {0}");
			// 233 to 245 keep the same non-key order as the other branches, here without quotes
			// around the names.
			missionStrings.Add(233, "[4cd3c8]Poderes de Explosivo recolectados:[-] {0}");
			missionStrings.Add(234, "[4cd3c8]Poderes de Brutalidad recolectados:[-] {0}");
			missionStrings.Add(235, "[4cd3c8]Poderes de Destreza recolectados:[-] {0}");
			missionStrings.Add(236, "[4cd3c8]Poderes de Satélite lunar recolectados:[-] {0}");
			missionStrings.Add(237, "[4cd3c8]Poderes de Furia recolectados:[-] {0}");
			missionStrings.Add(238, "[4cd3c8]Poderes de Inteligencia recolectados:[-] {0}");
			missionStrings.Add(239, "[4cd3c8]Poderes de Rayo recolectado:[-] {0}");
			missionStrings.Add(240, "[4cd3c8]Poderes de Reflejar recolectados:[-] {0}");
			missionStrings.Add(241, "[4cd3c8]Poderes de Crueldad recolectados:[-] {0}");
			missionStrings.Add(242, "[4cd3c8]Poderes de Carrera recolectados:[-] {0}");
			missionStrings.Add(243, "[4cd3c8]Poderes de Resistencia recolectados:[-] {0}");
			missionStrings.Add(244, "[4cd3c8]Poderes de Vampirismo recolectados:[-] {0}");
			missionStrings.Add(245, "[4cd3c8]Poderes de Vigor recolectados:[-] {0}");
			missionStrings.Add(246, "[4cd3c8]Total de monstruos eliminados:[-] {0}");
			missionStrings.Add(247, "[4cd3c8]Total de monstruos de elite eliminados:[-] {0}");
			missionStrings.Add(248, "[4cd3c8]Total de monstruos mini-jefe eliminados:[-] {0}");
			missionStrings.Add(249, "[4cd3c8]Total de Esqueletos eliminados:[-] {0}");
			missionStrings.Add(250, "[4cd3c8]Total de Ladrones eliminados:[-] {0}");
			missionStrings.Add(251, "[4cd3c8]Total de Caballeros eliminados:[-] {0}");
			missionStrings.Add(252, "[4cd3c8]Total de Gladiadores eliminados:[-] {0}");
			missionStrings.Add(253, "[4cd3c8]Total de Amazonas eliminadas:[-] {0}");
			missionStrings.Add(254, "[4cd3c8]Total de Gladiadores mutantes eliminados:[-] {0}");
			missionStrings.Add(255, "[4cd3c8]Total de Nigromantes eliminados:[-] {0}");
			missionStrings.Add(256, "[4cd3c8]Total de Esqueletos duros eliminados:[-] {0}");
			missionStrings.Add(257, "[4cd3c8]Total de jefes eliminados:[-] {0}");
			// 258 to 260 match boss descriptions 2016 to 2018 by the offset of 1758.
			missionStrings.Add(258, "[4cd3c8]Gummy vencidos:[-] {0}");
			missionStrings.Add(259, "[4cd3c8]Rey Helado vencidos:[-] {0}");
			missionStrings.Add(260, "[4cd3c8]KeeOth vencidos:[-] {0}");
			missionStrings.Add(261, "[4cd3c8]Enemigos empujados por un hueco:[-] {0}");
			missionStrings.Add(262, "[4cd3c8]Total de pisos superados:[-] {0}");
			missionStrings.Add(263, "[4cd3c8]Total de pisos despejados en 100%:[-] {0}");
			missionStrings.Add(264, "[4cd3c8]Total de pisos despejados en 0%:[-] {0}");
			missionStrings.Add(265, "[4cd3c8]Total de pisos de Mazmorra superados:[-] {0}");
			missionStrings.Add(266, "[4cd3c8]Total de pisos de Basurero superados:[-] {0}");
			missionStrings.Add(267, "[4cd3c8]Total de pisos de Reino de fuego superados:[-] {0}");
			// Last Spanish entry. After it the method returns with every table filled for "es".
			missionStrings.Add(268, "[4cd3c8]Máximo de pisos superados en una partida:[-] {0}");
		}
	}
}
