/*
 * A MonoBehaviour with no members; attaching it adds no behavior.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class progInter : MonoBehaviour
{
}
