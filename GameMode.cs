/*
 * Lists the two game modes, free and career, as an enum.
 */
using UnityEngine;
public enum GameMode {FreeMode, CareerMode}
