/*
 * Holds the image used as the spotlight bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class spotLightBar : MonoBehaviour
{
    public Image barImage;

}
