using UnityEngine;

/// <summary>
/// Four route choices, Route1 to Route4, valued 0 to 3.
/// </summary>
public enum whichRoute
{
	Route1,
	Route2,
	Route3,
	Route4
}
