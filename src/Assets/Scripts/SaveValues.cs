/*
 * A static day counter shared across scripts, starting at 1.
 */
using UnityEngine;

public static class SaveValues {
	public static int Day = 1;
}
