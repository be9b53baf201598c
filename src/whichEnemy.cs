using UnityEngine;


/// <summary>
/// Twenty enemy kinds valued 0 to 19 by order, so inserting a member shifts every later value.
/// </summary>
public enum whichEnemy
{
	Warrior,
	Turtle,
	Cyclop1,
	Cyclop2,
	DwarfWarrior,
	DwarfEngineer,
	DwarfArcher,
	Goblin,
	Wizard,
	Bartek,
	Spider,
	Mummy1,
	Mummy2,
	Mummy3,
    StrachNaWroble,
    Rover,
    enemyX,
    enemyXX,
    enemyXXX,
    enemyXXXX
}
