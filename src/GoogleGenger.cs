/*
 * The values run in reverse of declaration order: Female 0, Male 1, Unknown 2.
 */
using UnityEngine;

public enum GoogleGenger  {
	
	Unknown = 2,
	Male = 1,
	Female = 0
	
}
