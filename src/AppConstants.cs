/*
 * Holds shared string keys for a first-run flag and four per-level locked flags, as compile-time
 * constants.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour {

	public const string			IS_FIRST_TIME						= "IS_FIRST_TIME"; // First time flag

	public const string CHECK_LEVEL_1_LOCKED = "LEVEL_1_LOCKED";
	public const string CHECK_LEVEL_2_LOCKED = "LEVEL_2_LOCKED";
	public const string CHECK_LEVEL_3_LOCKED = "LEVEL_3_LOCKED";
	public const string CHECK_LEVEL_4_LOCKED = "LEVEL_4_LOCKED";



}
