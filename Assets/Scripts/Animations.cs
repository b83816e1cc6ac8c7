/*
 * Names three animation states; by C# defaults Mid is 0, Up 1, Down 2.
 */
using UnityEngine;

public enum Animations {
	Mid,
	Up,
	Down,
};
