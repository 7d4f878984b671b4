/*
 * Holds static game state shared across scenes, and reads and writes progress saved in
 * PlayerPrefs. level_information turns the current level number in _level_n into three parallel AI
 * slots (fighter, grade, chance) plus a scene name. get_levels_fighters fills a caller's
 * three-slot array, either from the _fighters array when _challenge is set or from the
 * "levels_fighters" string, which packs two-digit numbers six characters per level. game_win
 * writes a '1' into the "levels" string at the index given by _level_n, and get_grade and the exp
 * accessors read or write other PlayerPrefs keys. _level_n must be set before calling
 * level_information, get_levels_fighters or game_win, since each of them indexes by it.
 */
using UnityEngine;

public static class game_common
{
	/// <summary>
	/// A single static shared by every scene; no method in this class reads or writes it.
	/// </summary>
	public static float _Gui_fade_speed = 1.5f ;
	
	/// <summary>
	/// The one level selector for this class. It picks the switch case in level_information, the
	/// six-character offset (_level_n - 1) * 6 in get_levels_fighters, and the character index in
	/// game_win. It starts at 1, and only values 1 through 90 match a level_information case.
	/// </summary>
	public static int _level_n = 1 ;
	/// <summary>
	/// No method in this class reads or writes this counter, so it keeps whatever other code stores
	/// in it.
	/// </summary>
	public static int _use_exp = 0 ;
	
	/// <summary>
	/// _ai_fighters, _ai_grades and _ai_chances are parallel arrays: index i in each describes the
	/// same slot, for slots 0 to 2. Each case of level_information overwrites all nine entries. For
	/// an unmatched level they keep their previous values, which are zeros if level_information has
	/// never matched a case.
	/// </summary>
	public static int[] _ai_fighters = new int[3] ;
	public static int[] _ai_grades = new int[3] ;
	public static float[] _ai_chances = new float[3] ;
	/// <summary>
	/// Loads the AI setup and scene name for _level_n from a hard-coded table of levels 1 to 90,
	/// one case per level. Every case writes all three slots of each array and then _scene, so
	/// after a matched call nothing from the previous level remains. Any other level, including 0
	/// and negative values, hits the empty default and leaves all four outputs untouched. If no
	/// case has ever matched, _scene stays string.Empty.
	/// </summary>
	public static void level_information()
	{
		// Across all cases the fighter values lie between 1 and 16, the grades between 1 and 5,
		// and every chance is 10.0f. The scene names run from "scene1" to "scene10".
		switch(_level_n)
		{
			case 1 :
			{
				// Level 1 as an example: the slots get fighters 14, 1 and 4, each with grade 1 and
				// chance 10.0f, and _scene becomes "scene5". A later level may reuse the same
				// scene name, as level 4 does.
				_ai_fighters[0] = 14 ;
				_ai_fighters[1] = 1 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 1 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 2 :
			{
				_ai_fighters[0] = 6 ;
				_ai_fighters[1] = 12 ;
				_ai_fighters[2] = 13 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 1 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene7" ;
			}
			break ;
			case 3 :
			{
				_ai_fighters[0] = 5 ;
				_ai_fighters[1] = 10 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 1 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 4 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 8 ;
				_ai_fighters[2] = 14 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 1 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 5 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 12 ;
				_ai_fighters[2] = 2 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 1 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 6 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 7 ;
				// Level 6 is the first level where any slot has grade 2. Here it is slot 0, while
				// slots 1 and 2 stay at 1.
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 1 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 7 :
			{
				_ai_fighters[0] = 3 ;
				_ai_fighters[1] = 8 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 1 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 8 :
			{
				_ai_fighters[0] = 9 ;
				_ai_fighters[1] = 10 ;
				_ai_fighters[2] = 14 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene6" ;
			}
			break ;
			case 9 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 16 ;
				_ai_fighters[2] = 2 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 10 :
			{
				_ai_fighters[0] = 16 ;
				_ai_fighters[1] = 13 ;
				_ai_fighters[2] = 1 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 11 :
			{
				_ai_fighters[0] = 9 ;
				_ai_fighters[1] = 7 ;
				_ai_fighters[2] = 11 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 12 :
			{
				_ai_fighters[0] = 2 ;
				_ai_fighters[1] = 1 ;
				_ai_fighters[2] = 15 ;
				_ai_grades[0] = 1 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 13 :
			{
				_ai_fighters[0] = 9 ;
				_ai_fighters[1] = 16 ;
				_ai_fighters[2] = 15 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 14 :
			{
				_ai_fighters[0] = 6 ;
				_ai_fighters[1] = 14 ;
				_ai_fighters[2] = 11 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 1 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 15 :
			{
				_ai_fighters[0] = 5 ;
				_ai_fighters[1] = 10 ;
				_ai_fighters[2] = 2 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 16 :
			{
				_ai_fighters[0] = 1 ;
				_ai_fighters[1] = 14 ;
				_ai_fighters[2] = 5 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 17 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 16 ;
				// A fighter value may appear in more than one slot of a level. Here slots 0 and 2
				// both get 10, and level 37 puts 11 in all three slots.
				_ai_fighters[2] = 10 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene7" ;
			}
			break ;
			case 18 :
			{
				_ai_fighters[0] = 14 ;
				_ai_fighters[1] = 7 ;
				_ai_fighters[2] = 10 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene9" ;
			}
			break ;
			case 19 :
			{
				_ai_fighters[0] = 15 ;
				_ai_fighters[1] = 1 ;
				_ai_fighters[2] = 5 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 20 :
			{
				_ai_fighters[0] = 15 ;
				_ai_fighters[1] = 7 ;
				_ai_fighters[2] = 11 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 21 :
			{
				_ai_fighters[0] = 9 ;
				_ai_fighters[1] = 8 ;
				_ai_fighters[2] = 16 ;
				// Level 21 is the first level with a grade 3 in any slot.
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 22 :
			{
				_ai_fighters[0] = 16 ;
				_ai_fighters[1] = 4 ;
				_ai_fighters[2] = 5 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 23 :
			{
				_ai_fighters[0] = 8 ;
				_ai_fighters[1] = 5 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene1" ;
			}
			break ;
			case 24 :
			{
				_ai_fighters[0] = 3 ;
				_ai_fighters[1] = 3 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 25 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 26 :
			{
				_ai_fighters[0] = 6 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 8 ;
				_ai_grades[0] = 2 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 27 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 9 ;
				_ai_fighters[2] = 15 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 2 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 28 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 10 ;
				_ai_fighters[2] = 14 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 29 :
			{
				_ai_fighters[0] = 2 ;
				_ai_fighters[1] = 2 ;
				_ai_fighters[2] = 6 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 2 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 30 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 1 ;
				_ai_fighters[2] = 16 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 31 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 13 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 32 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 13 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 33 :
			{
				_ai_fighters[0] = 1 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 14 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 34 :
			{
				_ai_fighters[0] = 9 ;
				_ai_fighters[1] = 3 ;
				_ai_fighters[2] = 3 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 35 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 8 ;
				_ai_fighters[2] = 5 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 36 :
			{
				_ai_fighters[0] = 2 ;
				_ai_fighters[1] = 1 ;
				_ai_fighters[2] = 1 ;
				// Level 36 is the first level with a grade 4 in any slot. Slots 1 and 2 keep grade
				// 3.
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 37 :
			{
				_ai_fighters[0] = 11 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 11 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene1" ;
			}
			break ;
			case 38 :
			{
				_ai_fighters[0] = 12 ;
				_ai_fighters[1] = 10 ;
				_ai_fighters[2] = 15 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 39 :
			{
				_ai_fighters[0] = 6 ;
				_ai_fighters[1] = 16 ;
				_ai_fighters[2] = 15 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 40 :
			{
				_ai_fighters[0] = 16 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 15 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 41 :
			{
				_ai_fighters[0] = 3 ;
				_ai_fighters[1] = 2 ;
				_ai_fighters[2] = 12 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 3 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 42 :
			{
				_ai_fighters[0] = 11 ;
				_ai_fighters[1] = 14 ;
				_ai_fighters[2] = 6 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene6" ;
			}
			break ;
			case 43 :
			{
				_ai_fighters[0] = 5 ;
				_ai_fighters[1] = 14 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 3 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene7" ;
			}
			break ;
			case 44 :
			{
				_ai_fighters[0] = 7 ;
				_ai_fighters[1] = 3 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 3 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene6" ;
			}
			break ;
			case 45 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 2 ;
				_ai_fighters[2] = 2 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 46 :
			{
				_ai_fighters[0] = 15 ;
				_ai_fighters[1] = 13 ;
				_ai_fighters[2] = 13 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene6" ;
			}
			break ;
			case 47 :
			{
				_ai_fighters[0] = 13 ;
				_ai_fighters[1] = 1 ;
				_ai_fighters[2] = 2 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene6" ;
			}
			break ;
			case 48 :
			{
				_ai_fighters[0] = 14 ;
				_ai_fighters[1] = 12 ;
				_ai_fighters[2] = 8 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 49 :
			{
				_ai_fighters[0] = 12 ;
				_ai_fighters[1] = 13 ;
				_ai_fighters[2] = 8 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 50 :
			{
				_ai_fighters[0] = 3 ;
				_ai_fighters[1] = 3 ;
				_ai_fighters[2] = 11 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene9" ;
			}
			break ;
			case 51 :
			{
				_ai_fighters[0] = 3 ;
				_ai_fighters[1] = 4 ;
				_ai_fighters[2] = 5 ;
				// Level 51 is the first level with a grade 5 in any slot.
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene6" ;
			}
			break ;
			case 52 :
			{
				_ai_fighters[0] = 1 ;
				_ai_fighters[1] = 6 ;
				_ai_fighters[2] = 12 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene9" ;
			}
			break ;
			case 53 :
			{
				_ai_fighters[0] = 2 ;
				_ai_fighters[1] = 4 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene7" ;
			}
			break ;
			case 54 :
			{
				_ai_fighters[0] = 8 ;
				_ai_fighters[1] = 7 ;
				_ai_fighters[2] = 7 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene9" ;
			}
			break ;
			case 55 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 2 ;
				_ai_fighters[2] = 12 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 56 :
			{
				_ai_fighters[0] = 1 ;
				_ai_fighters[1] = 9 ;
				_ai_fighters[2] = 11 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 57 :
			{
				_ai_fighters[0] = 14 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 14 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 4 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 58 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 2 ;
				_ai_grades[0] = 4 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 59 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 7 ;
				_ai_fighters[2] = 10 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 4 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 60 :
			{
				_ai_fighters[0] = 1 ;
				_ai_fighters[1] = 3 ;
				_ai_fighters[2] = 13 ;
				// From level 60 through level 90 every slot of every level has grade 5. Only the
				// fighter values and the scene change between those cases.
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene1" ;
			}
			break ;
			case 61 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 8 ;
				_ai_fighters[2] = 1 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 62 :
			{
				_ai_fighters[0] = 1 ;
				_ai_fighters[1] = 14 ;
				_ai_fighters[2] = 6 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 63 :
			{
				_ai_fighters[0] = 11 ;
				_ai_fighters[1] = 15 ;
				_ai_fighters[2] = 14 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 64 :
			{
				_ai_fighters[0] = 11 ;
				_ai_fighters[1] = 16 ;
				_ai_fighters[2] = 15 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 65 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 6 ;
				_ai_fighters[2] = 5 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 66 :
			{
				_ai_fighters[0] = 9 ;
				_ai_fighters[1] = 1 ;
				_ai_fighters[2] = 15 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene7" ;
			}
			break ;
			case 67 :
			{
				_ai_fighters[0] = 14 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 7 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 68 :
			{
				_ai_fighters[0] = 1 ;
				_ai_fighters[1] = 8 ;
				_ai_fighters[2] = 12 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 69 :
			{
				_ai_fighters[0] = 2 ;
				_ai_fighters[1] = 16 ;
				_ai_fighters[2] = 9 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 70 :
			{
				_ai_fighters[0] = 9 ;
				_ai_fighters[1] = 4 ;
				_ai_fighters[2] = 16 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 71 :
			{
				_ai_fighters[0] = 7 ;
				_ai_fighters[1] = 13 ;
				_ai_fighters[2] = 11 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene9" ;
			}
			break ;
			case 72 :
			{
				_ai_fighters[0] = 3 ;
				_ai_fighters[1] = 13 ;
				_ai_fighters[2] = 8 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene6" ;
			}
			break ;
			case 73 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 12 ;
				_ai_fighters[2] = 9 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 74 :
			{
				_ai_fighters[0] = 7 ;
				_ai_fighters[1] = 4 ;
				_ai_fighters[2] = 14 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 75 :
			{
				_ai_fighters[0] = 5 ;
				_ai_fighters[1] = 5 ;
				_ai_fighters[2] = 11 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene7" ;
			}
			break ;
			case 76 :
			{
				_ai_fighters[0] = 14 ;
				_ai_fighters[1] = 4 ;
				_ai_fighters[2] = 2 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 77 :
			{
				_ai_fighters[0] = 2 ;
				_ai_fighters[1] = 7 ;
				_ai_fighters[2] = 4 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 78 :
			{
				_ai_fighters[0] = 2 ;
				_ai_fighters[1] = 5 ;
				_ai_fighters[2] = 7 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene10" ;
			}
			break ;
			case 79 :
			{
				_ai_fighters[0] = 15 ;
				_ai_fighters[1] = 1 ;
				_ai_fighters[2] = 6 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene1" ;
			}
			break ;
			case 80 :
			{
				_ai_fighters[0] = 10 ;
				_ai_fighters[1] = 4 ;
				_ai_fighters[2] = 14 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 81 :
			{
				_ai_fighters[0] = 5 ;
				_ai_fighters[1] = 7 ;
				_ai_fighters[2] = 9 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene4" ;
			}
			break ;
			case 82 :
			{
				_ai_fighters[0] = 2 ;
				_ai_fighters[1] = 3 ;
				_ai_fighters[2] = 5 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene1" ;
			}
			break ;
			case 83 :
			{
				_ai_fighters[0] = 14 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 6 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene8" ;
			}
			break ;
			case 84 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 9 ;
				_ai_fighters[2] = 8 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene1" ;
			}
			break ;
			case 85 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 15 ;
				_ai_fighters[2] = 12 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene3" ;
			}
			break ;
			case 86 :
			{
				_ai_fighters[0] = 5 ;
				_ai_fighters[1] = 5 ;
				_ai_fighters[2] = 16 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 87 :
			{
				_ai_fighters[0] = 4 ;
				_ai_fighters[1] = 14 ;
				_ai_fighters[2] = 12 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene2" ;
			}
			break ;
			case 88 :
			{
				_ai_fighters[0] = 11 ;
				_ai_fighters[1] = 11 ;
				_ai_fighters[2] = 12 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene6" ;
			}
			break ;
			case 89 :
			{
				_ai_fighters[0] = 3 ;
				_ai_fighters[1] = 6 ;
				_ai_fighters[2] = 5 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene5" ;
			}
			break ;
			case 90 :
			{
				// Level 90 is the last case. It matches the < 90 guard in game_win, which writes
				// nothing once _level_n reaches 90.
				_ai_fighters[0] = 15 ;
				_ai_fighters[1] = 6 ;
				_ai_fighters[2] = 2 ;
				_ai_grades[0] = 5 ;
				_ai_grades[1] = 5 ;
				_ai_grades[2] = 5 ;
				_ai_chances[0] = 10.0f ;
				_ai_chances[1] = 10.0f ;
				_ai_chances[2] = 10.0f ;
				_scene = "scene7" ;
			}
			break ;
			// Unmatched levels fall here and change nothing, so the arrays and _scene keep the
			// data of the last matched level.
			default:
			{}
			break ;
		}
	}
	/// <summary>
	/// No method in this class reads or writes this value.
	/// </summary>
	public static int _levels_n = 0 ;
	/// <summary>
	/// Writes exactly elements 0, 1 and 2 of the caller's array, so that array must hold at least
	/// three elements. A shorter array throws IndexOutOfRangeException. The method fills the
	/// caller's array in place and returns nothing.
	/// </summary>
	public static void get_levels_fighters(int[] f_fighters)
	{
		// In challenge mode _fighters slots 3, 4 and 5 are copied in order, and neither _level_n
		// nor PlayerPrefs is consulted. Slots 0 to 2 of _fighters are not read here.
		if(_challenge)
		{
			f_fighters[0] = _fighters[3] ;
			f_fighters[1] = _fighters[4] ;
			f_fighters[2] = _fighters[5] ;
		}
		else
		{
			// The "levels_fighters" string is read again on each call.
			string l_temp_str = PlayerPrefs.GetString("levels_fighters") ;
			
			// Each level owns six consecutive characters, holding three two-digit decimal fields.
			// Level 1 starts at offset 0. Level 3 starts at (3 - 1) * 6 = 12 and uses characters
			// 12-13, 14-15 and 16-17. The string needs at least _level_n * 6 characters. A shorter
			// string, or a _level_n of 0 or less (which gives a negative offset), throws
			// IndexOutOfRangeException.
			int l_str_n = (_level_n - 1)*6 ;
			
			// Joins two characters into one field before parsing. For example, "0" and "7" give
			// "07", which int.Parse reads as 7, so a leading zero is allowed. A non-digit
			// character makes int.Parse throw FormatException.
			string l_temp_str1 = l_temp_str[l_str_n].ToString() + l_temp_str[l_str_n + 1].ToString() ;
			f_fighters[0] = int.Parse(l_temp_str1) ;
			
			l_temp_str1 = l_temp_str[l_str_n + 2].ToString() + l_temp_str[l_str_n + 3].ToString() ;
			// The second field sits two characters after the first. For level 3 these are
			// characters 14 and 15.
			f_fighters[1] = int.Parse(l_temp_str1) ;
			
			l_temp_str1 = l_temp_str[l_str_n + 4].ToString() + l_temp_str[l_str_n + 5].ToString() ;
			// The third field ends at offset + 5, which is the last character of the level's
			// block. For level 3 that is character 17.
			f_fighters[2] = int.Parse(l_temp_str1) ;
		}
	}
	/// <summary>
	/// Treats f_n as a zero-based character index into the "fighters_grades" string, where each
	/// character is one decimal digit, so a grade can only be 0 to 9. For example, with the string
	/// "1230" and f_n = 2, character '3' parses to 3. An f_n outside the string throws
	/// IndexOutOfRangeException, and a non-digit character throws FormatException.
	/// </summary>
	public static int get_grade(int f_n)
	{
		string l_temp_str = PlayerPrefs.GetString("fighters_grades") ;
		return(int.Parse(l_temp_str[f_n].ToString())) ;
	}
	/// <summary>
	/// Set by each matched case of level_information. It stays string.Empty until a case matches.
	/// </summary>
	public static string _scene = string.Empty ;
	/// <summary>
	/// No method in this class reads or writes this value.
	/// </summary>
	public static int _return_flag = 1 ;
	public static int _language = 1 ;
	/// <summary>
	/// A shared multiplier that starts at 1.0f. No method in this class uses it.
	/// </summary>
	public static float _difficulty = 1.0f ;
	/// <summary>
	/// Chooses where get_levels_fighters reads from. When true, it takes _fighters slots 3 to 5;
	/// when false, it reads the saved "levels_fighters" string for _level_n.
	/// </summary>
	public static bool _challenge = false ;
	/// <summary>
	/// Six slots. Only indexes 3, 4 and 5 are read in this class, by get_levels_fighters in
	/// challenge mode, so those three must be filled before that call.
	/// </summary>
	public static int[] _fighters = new int[6] ;
	/// <summary>
	/// Starts playback on the given source. A null argument throws NullReferenceException before
	/// anything plays.
	/// </summary>
	public static void sound_play(AudioSource f_au)
	{
		f_au.Play() ;
	}
	/// <summary>
	/// Reads the "exp" key. PlayerPrefs.GetInt returns 0 when the key has never been set, so a
	/// fresh save reports 0.
	/// </summary>
	public static int get_exp()
	{
		return(PlayerPrefs.GetInt("exp")) ;
	}
	/// <summary>
	/// Replaces the stored value rather than adding to it. To award experience, a caller must call
	/// get_exp, add the amount and pass the sum here.
	/// </summary>
	public static void set_exp(int f_n)
	{
		PlayerPrefs.SetInt("exp",f_n) ;
	}
	/// <summary>
	/// Marks an entry in the "levels" string by setting the character at index _level_n to '1'. For
	/// example, winning with _level_n = 5 writes '1' at index 5, the sixth character. At 90 or
	/// above nothing is written, so indexes up to 89 are the only ones this method touches. The
	/// string must be longer than _level_n, or the array write throws IndexOutOfRangeException.
	/// Winning the same level twice leaves the same string.
	/// </summary>
	public static void game_win()
	{
		if(_level_n < 90)
		{
			string l_temp_str = PlayerPrefs.GetString("levels") ;
			// Strings are immutable, so the method copies the characters to an array, changes the
			// one entry, and builds a new string to save.
			char[] l_characters = l_temp_str.ToCharArray() ;
			l_characters[_level_n] = '1' ;
			l_temp_str = new string(l_characters) ;
			PlayerPrefs.SetString("levels",l_temp_str) ;
		}
	}
	/// <summary>
	/// Starts true. No method in this class changes or reads it.
	/// </summary>
	public static bool _gaming = true ;
}
