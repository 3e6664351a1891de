/*
 * Component holding the item entries that itemListManager searches by name.
 */
using System.Collections.Generic;
using UnityEngine;

public class itemList : MonoBehaviour
{

    public List<item> items;
}
