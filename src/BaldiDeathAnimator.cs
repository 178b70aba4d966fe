/*
 * Inherits all its behavior from DeathAnimator and adds no members.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class BaldiDeathAnimator : DeathAnimator
{
}
