/*
 * Keeps the score in one static field that other scripts share.
 */
using UnityEngine;

public class Generate : MonoBehaviour
{
    public static int score;
}
